// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 一括消込の条件。消込する伝票ごとの条件を並べたもの。
    /// </summary>
    [Serializable]
    public class BEKeshikomiCondition : List<BEKeshikomiDenpyoCondition>
    {
        /// <summary>
        /// 画面でデータを取得した日時（この日時より後に更新された伝票は消込しない）
        /// </summary>
        public DateTime GetDataTime { get; set; }

        /// <summary>
        /// 消込（On）か消込の取消（Off）か
        /// </summary>
        public OnOffType KeshiFlag { get; set; }
    }
}
