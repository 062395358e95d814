using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注残の引当検索時の引当区分列挙型です   
    /// </summary>
    public enum APISearchPledgeType
	{
        /// <summary>
        /// 未引当
        /// </summary>
        Unpledge,
        /// <summary>
        /// 引当
        /// </summary>
        Pledge,
        /// <summary>
        /// キャンセル
        /// </summary>
        Cancel,
        /// <summary>
        /// キャンセル以外
        /// </summary>
        NotCancel
	}
}
