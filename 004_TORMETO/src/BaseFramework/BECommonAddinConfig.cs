/*
 * Holds one configuration document of an add-in, keyed by add-in id and config type, with the
 * document text in ConfigValue. Validate only requires ConfigValue to be non-empty, and
 * GetInvalidMessage has no message to give.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace TORMETO.BaseFramework {
    /// <summary>
    /// 共通アドイン設定クラスです
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class BECommonAddinConfig : BusinessEntityBase, IBusinessEntityBase {

        /// <summary>
        /// アドインIDを参照・設定します
        /// </summary>
        [ToStringParameter]
        public string AddinId { get; set; }

        /// <summary>
        /// 設定種別
        /// </summary>
        [ToStringParameter]
        public CustomConfigType ConfigType { get; set; }

        /// <summary>
        /// 設定内容
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        public string ConfigValue { get; set; }

        /// <summary>
        /// 検証エラーがあった場合はfalse、それ以外はtrueを返します。
        /// </summary>
        /// <returns>検証エラーがあった場合はfalse、それ以外はtrue</returns>
        public bool Validate() {

            // 設定内容が空文字なら検証エラー
            if (string.IsNullOrEmpty(ConfigValue)) {
                // A null or empty value fails; the content of the text itself is not inspected.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 検証エラーメッセージを返します。
        /// </summary>
        public string GetInvalidMessage() {
            // Always empty, so a failed Validate carries no reason text.
            return string.Empty;
        }
    }
}
