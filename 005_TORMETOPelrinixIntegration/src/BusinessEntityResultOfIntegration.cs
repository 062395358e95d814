/*
 * Extends BusinessResult with an optional Header target (id and code) and an IntegratedStatus for
 * the inner status.
 */
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 実行結果を表すクラス
    /// </summary>
    public class BusinessEntityResultOfIntegration : BusinessResult
    {

        /// <summary>
        /// ヘッダークラス
        /// </summary>
        public class Header
        {
            /// <summary>
            /// Id and Code together identify the print target carried in Target.
            /// </summary>
            public int Id { get; set; }

            public string Code { get; set; }
        }

        /// <summary>
        /// GetPrintReportOutput結果の場合の印刷対象
        /// </summary>
        public Header Target { get; set; }

        /// <summary>
        /// メッセージ取得時の返却状態
        /// </summary>
        public IntegratedStatus InnerStatus { get; set; }


    }
}
