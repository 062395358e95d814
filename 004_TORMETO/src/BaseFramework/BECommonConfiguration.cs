using System;
using System.Linq;

namespace TORMETO.BaseFramework {
    /// <summary>
    /// 共通設定を表すクラス
    /// </summary>
    [Serializable]
    public class BECommonConfiguration : BusinessEntityBase {

        /// <summary>
        /// PK項目の最大バイト数
        /// </summary>
        public const int NameLength = 20;

        /// <summary>
        /// 値の最大バイト数
        /// </summary>
        public const int ValueLength = 128;

        /// <summary>
        /// プラグインを識別するためのコード
        /// </summary>
        [ToStringParameter]
        public string ModuleName { get; set; }

        /// <summary>
        /// 端末で有効かどうかを示す値
        /// </summary>
        public ConfigurationScope Scope { get; set; }

        /// <summary>
        /// 設定名
        /// </summary>
        [ToStringParameter]
        public string Name { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        [ToStringParameter]
        public string Value { get; set; }
        
        /// <summary>
        /// オプトインモード設定のName列を作成します
        /// </summary>
        /// <remarks>
        /// オプトインモード設定は設定テーブルに格納する。
        /// 名称はOptinMode11:＋アプリケーションエイリアスの文字列で、
        /// 制限桁数を超える場合は先頭から制限桁数までとする。
        /// </remarks>
        /// <param name="appAlias">使用を指定するアドインのアプリケーションエイリアス</param>
        /// <returns>OptinMode11:＋アプリケーションエイリアスの文字列 or 取得文字数制限実施の文字列</returns>
        public static string MakeOptinModeConfigName(string appAlias) {

            // 引数の検証
            if (string.IsNullOrEmpty(appAlias)) {
                throw new ArgumentNullException("appAlias");
            }

            // The prefix is 12 characters, so only the first 8 characters of the alias fit within
            // the 20-character limit.
            string configName = string.Concat("OptinMode11:", appAlias);

            // 制限桁数を超える場合は制限桁数以下に抑える
            if (NameLength < configName.Length) {
                // Cut by character count even though NameLength is described as bytes. Aliases
                // sharing their first 8 characters give the same name.
                return configName.Substring(0, NameLength);
            }

            return configName;
        }
    }
}
