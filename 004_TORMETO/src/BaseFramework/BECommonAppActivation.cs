/*
 * Groups a list of edition records as one activation entity. The constructor starts Editions as an
 * empty list, and Validate accepts any state, so GetInvalidMessage has nothing to report.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace TORMETO.BaseFramework {
    /// <summary>
    /// アクティベーション情報を表すクラスです
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class BECommonAppActivation : BusinessEntityBase, IBusinessEntityBase {

        public BECommonAppActivation() {
            this.Editions = new List<BECommonEditionInfo>();
        }

        /// <summary>
        /// エディション情報のリストを参照・設定します
        /// </summary>
        public List<BECommonEditionInfo> Editions { get; set; }

        public bool Validate() {
            // Editions, even when empty, is not inspected.
            return true;
        }

        /// <summary>
        /// 検証エラーメッセージを返します。
        /// </summary>
        public string GetInvalidMessage() {
            return string.Empty;
        }
    }
}
