using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 支払消込結果情報クラスです
	/// </summary>
	[Serializable, XmlType("BusinessEntityResultOfIntegration")]
	public class BEShiharaiKeshikomiResult : BusinessEntityResult<BEShiharaiKeshikomiResultDenpyo>
	{
		/// <summary>
		/// 処理結果プロパティ
		/// </summary>
		public BusinessStatus InnerStatus { get; set; }

	}
}
