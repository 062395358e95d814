/*
 * Result wrapper for BENyukinKeshikomiResultDenpyo items that serializes under the XML type name
 * BusinessEntityResultOfIntegration and adds an InnerStatus value to the base result.
 */
using System.Xml.Serialization;
using TORMETO.BaseFramework;


namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 入金消込結果
    /// </summary>
    [XmlType("BusinessEntityResultOfIntegration")]
    [System.Serializable]
    public class BENyukinKeshikomiResult : BusinessEntityResult<BENyukinKeshikomiResultDenpyo>
    {
        /// <summary>
        /// ステータス
        /// </summary>
        public BusinessStatus InnerStatus
        {
            get;
            set;
        }
    }
}
