using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 発注残の入荷検索時の済区分列挙型です   
    /// </summary>
    public enum APISearchArrivedType
	{
        /// <summary>
        /// 指定なし（全て）
        /// </summary>
        All,
        /// <summary>
        /// 未
        /// </summary>
        Unarrival,
        /// <summary>
        /// 済
        /// </summary>
        Arrived
	}
}
