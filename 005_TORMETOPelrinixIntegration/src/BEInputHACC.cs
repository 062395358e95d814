/*
 * Holds the input values for one 発注フセン (B14_HACC) row: the header ID the note belongs to and the
 * note text.
 */
namespace TORMETO.Pelrinix.Integration
{
    #region using句
    using System;
    using TORMETO.BaseFramework;

    #endregion

    /// <summary>
    /// 発注フセン（B14_HACC）の入力値を保持する
    /// </summary>
    [Serializable]
    public class BEInputHACC : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// ヘッダＩＤ
        /// </summary>
        public int HeaderId { get; set; }

        /// <summary>
        /// フセンコメント
        /// </summary>
        public string FusenString { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputHACC()
        {
            this.HeaderId = 0;
            // The note text starts as String.Empty rather than null, so callers can read
            // FusenString before it is set without a null check.
            this.FusenString = String.Empty;
        }

        #endregion
    }
}
