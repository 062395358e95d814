using System;
using System.Collections;
using System.Diagnostics;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// CallerID のキーと値を管理するクラスです。
    /// </summary>
    [DebuggerStepThrough]
    public class CallerIdSettings
    {
        #region private fields

        private Hashtable m_KeyValues = new Hashtable();

        #endregion

        #region Methods

        /// <summary>
        /// 文字列から CallerIdSetting オブジェクトを生成します。
        /// </summary>
        /// <param name="callerId">解析対象文字列。</param>
        /// <returns>解析した結果を反映した CallerIdSetting オブジェクト。</returns>
        /// <exception cref="ArgumentNullException">
        /// callerId が null。
        /// </exception>
        public static CallerIdSettings Parse(String callerId)
        {
            if (callerId == null)
            {
                // Null input is rejected. An empty string yields settings with no keys.
                throw new ArgumentNullException("callerId", "引数 callerId に null を指定することはできません。");
            }

            var settings = new CallerIdSettings();

            // Setter-escaped semicolons (";;") are folded back to ";" before splitting.
            // SplitHelper then re-joins the pieces that hold no "=" onto the value before them.
            // Example: "a=x;;y;b=2" becomes "a=x;y;b=2", which splits into "a=x;y" and "b=2".
            var keyValues = CallerIdSettings.SplitHelper(callerId.Replace(";;", ";"));

            foreach (var keyValue in keyValues)
            {
                string[] keyAndValue = keyValue.Split('=');

                // Entries that split into anything other than exactly one key and one value are
                // skipped silently. Example: "a=b=c" has three parts and is dropped.
                if (keyAndValue.Length == 2)
                {
                    String key = keyAndValue[0].Trim();
                    String value = keyAndValue[1].Trim();

                    // Pairs with an empty key or an empty value after trimming are not stored. For
                    // a repeated key, the last occurrence wins.
                    if ((!String.IsNullOrEmpty(key)) && (!String.IsNullOrEmpty(value)))
                    {
                        // Semicolons are stored doubled, as the indexer setter stores them, so
                        // the getter returns every value as it was parsed or set.
                        settings.m_KeyValues[key] = value.Replace(@";", ";;");
                    }
                }
            }

            return settings;
        }

        /// <summary>
        /// キーと値の組み合わせをセミコロンで分割しますが、値に元々セミコロンがある場合の処理を考慮します。
        /// </summary>
        /// <param name="target">分割する文字列。</param>
        /// <returns>分割して配列化したもの。</returns>
        private static string[] SplitHelper(string target)
        {
            var splitedStrings = new System.Collections.Generic.List<string>();

            var splited = target.Split(';');

            int i = 0;
            // 末尾の空要素は無視し、'=' を含まない要素は直前の要素の値の一部として連結します。

            foreach (var str in splited)
            {
                // Only an empty piece in the last position is skipped, which is what the usual
                // trailing ";" produces. Example: "a=1;" splits into "a=1" and "", and the "" is
                // dropped. Empty pieces in the middle fall through to the joining branch below.
                if (string.IsNullOrEmpty(str) && i == splited.Length - 1)
                {
                    break;
                }

                // A piece with "=" starts a new pair. A piece without "=" is treated as part of
                // the previous value.
                if (str.Contains("="))
                {
                    splitedStrings.Add(str);
                }
                else if (0 < splitedStrings.Count)
                {
                    // Restores the semicolon that Split removed. A piece without "=" that comes
                    // before any pair is discarded.
                    splitedStrings[splitedStrings.Count - 1] += ";" + str;
                }

                i++;
            }

            return splitedStrings.ToArray();
        }

        #endregion

        #region Properties

        /// <summary>
        /// 指定したキーに対する値を取得/設定するインデックサです。
        /// </summary>
        /// <param name="key">値を取得/設定するキー。</param>
        /// <exception cref="ArgumentNullException">
        /// 引数 key/value に null を指定した場合。
        /// </exception>
        public String this[String key]
        {
            get
            {
                CallerIdSettings.ValidateKeyArgument(key);

                // A missing key returns null rather than throwing.
                String storedValue = (String)m_KeyValues[key];
                return (storedValue == null) ? null : storedValue.Replace(";;", ";");
            }
            set
            {
                CallerIdSettings.ValidateKeyArgument(key);

                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // Semicolons in a value are doubled, so that ToString output can be split back
                // apart by Parse. Example: "x;y" is stored as "x;;y".
                m_KeyValues[key] = value.Replace(@";", ";;");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 指定のキーが現在の <see cref="CallerIdSettings"/> オブジェクト内に存在しているかを取得します。
        /// </summary>
        /// <param name="key">検索するキー。</param>
        /// <returns>指定したキーが <see cref="CallerIdSettings"/> オブジェクト内に存在する場合は true、存在しない場合は false。</returns>
        /// <exception cref="ArgumentNullException">
        /// 引数 key に null を指定した場合。
        /// </exception>
        public Boolean ContainsKey(String key)
        {
            CallerIdSettings.ValidateKeyArgument(key);

            return m_KeyValues.ContainsKey(key);
        }

        /// <summary>
        /// 指定のキーの値を削除します。
        /// </summary>
        /// <param name="key">値を削除したいキー。</param>
        /// <exception cref="ArgumentNullException">
        /// 引数 key に null を指定した場合。
        /// </exception>
        public void RemoveKey(String key)
        {
            CallerIdSettings.ValidateKeyArgument(key);

            m_KeyValues.Remove(key);
        }

        /// <summary>
        /// この <see cref="Object"/> を表す文字列形式に変換します。
        /// </summary>
        /// <returns>この <see cref="CallerIdSettings"/> を表す文字列形式。</returns>
        /// <remarks>
        /// 各キーと値は "キー=値;" の形式で連結されます。
        /// </remarks>
        public override String ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Hashtable keys come out in no fixed order, so the order of the pairs in the output
            // can differ from the order in which keys were set.
            foreach (String key in m_KeyValues.Keys)
            {
                // Each pair ends with ";", so the output always has a trailing semicolon. Parse
                // ignores that trailing empty piece.
                stringBuilder.AppendFormat("{0}={1};", key, m_KeyValues[key]);
            }

            return stringBuilder.ToString();
        }

        private static void ValidateKeyArgument(String key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            // A semicolon in a key would split that key in two when the string is parsed again, so
            // such keys are rejected. An "=" in a key is not checked here.
            if (key.Contains(";"))
            {
                throw new TormetoArgumentException("キーに区切り文字であるセミコロンを指定することはできません。");
            }
        }

        #endregion
    }
}
