/*
 * Holds a list of option strings, built either by splitting one comma-separated text or by copying
 * a sequence, and answers lookups against it. Each entry is either a bare name or a "name:value"
 * pair. ContainsOption matches the name part of either form, while GetValue looks only at
 * well-formed pairs and returns the first value that matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリのオプションを扱うクラス
    /// </summary>
    public class AppOptionHelper
    {
        /// <summary>
        /// アプリケーションオプション 
        /// </summary>
        internal List<string> AppOptions { get; private set; } = new List<string>();


        /// <summary>
        /// 文字列から、アプリケーションオプションを生成する
        /// </summary>
        /// <param name="appOptionText">パースするオプション文字列</param>
        public AppOptionHelper(string appOptionText)
        {
            // A null or empty text leaves AppOptions as an empty list rather than null, so both
            // lookup methods can still be called and simply report no match.
            if (string.IsNullOrEmpty(appOptionText))
            {
                return;
            }
            //オプションは，1要素ごとにカンマで区切っている
            var arr = appOptionText.Split(new[] { ',' },System.StringSplitOptions.RemoveEmptyEntries);
            // Empty pieces are dropped but nothing is trimmed: "a,,b:1" yields "a" and "b:1",
            // while "a, b" stores " b", which a lookup for "b" will not match.
            this.AppOptions.AddRange(arr);
        }

        /// <summary>
        /// <see cref="System.Collections.Generic.IEnumerable{string}"/> からアプリケーションオプションを生成する。
        /// </summary>
        /// <param name="appOptions">アプリケーションのオプション</param>
        public AppOptionHelper(IEnumerable<string> appOptions)
        {
            // A null sequence is treated like no options at all.
            if (appOptions == null)
            {
                return;
            }

            this.AppOptions.AddRange(appOptions);
        }

        /// <summary>
        /// 指定されたオプションのを格納しているかを返す。
        /// 指定方法は「"オプション"」のほか、「"オプション:値"」のように書くことも可能。
        /// </summary>
        /// <param name="option">検索するオプション</param>
        /// <returns></returns>
        public bool ContainsOption(string option)
        {
            if (this.AppOptions.Count <= 0)
            {
                return false;
            }

            //オプションに該当するものがあるかを判定
            return this.AppOptions.Any(o =>
            {
                // For "debug:1" the name part is "debug", so ContainsOption("debug") is true;
                // comparison is ordinal and case-sensitive.
                if (o.Contains(":"))
                {
                    //「オプション:値」の形式だった場合
                    return o.Split(new[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries)[0] == option;
                }
                else
                {
                    //「オプション」 の形式だった場合
                    return o == option;
                }
            });
        }

        /// <summary>
        /// 指定したオプションの値を返す。
        /// </summary>
        /// <param name="option">検索するオプション</param>
        /// <returns></returns>
        /// <remarks>
        /// オプションの値がない場合はnullを返す。
        /// 類似したオプションが複数指定された場合は、最初に見つかった値を返す。
        /// </remarks>
        public string GetValue(string option)
        {
            if (this.AppOptions.Count <= 0)
            {
                return null;
            }

            return AppOptions.Select(o =>
            {
                //「オプション」の場合は値を持たないので、対象外とする
                if (!o.Contains(":"))
                {
                    return null;
                }

                //「オプション:値」の場合は、指定されたオプションか確認し、合致していたら値を返す。
                var splited = o.Split(new[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries);
                // Only entries that split into exactly two non-empty parts count: "mode:fast"
                // gives "fast", while "mode:" (one part) and "mode:a:b" (three parts) are skipped,
                // so a value cannot itself contain a colon.
                if ((2 != splited.Length) || (splited[0] != option))
                {
                    return null;
                }
                return splited[1];
            })
            //合致したのは最初のものだけを返す。
            .Where(v => null != v)
            .FirstOrDefault();
        }
    }
}
