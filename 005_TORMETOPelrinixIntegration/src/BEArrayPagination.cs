using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// ページ情報クラス
    /// </summary>
    [Serializable()]
    public class BEArrayPagination
    {
        #region プロパティ

        /// <summary>
        /// スナップショットID
        /// </summary>
        public string SnapshotId { get; set; }

        /// <summary>
        /// 全件数
        /// </summary>
        public int TotalListCount { get; set; }

        #endregion

    }
}
