using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 支払伝票条件クラスです。
	/// </summary>
	[Serializable]
	public class BEShiharaiDenpyoCondition : BusinessEntityBase
	{
		/// <summary>
		/// ＩＤ
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// シーケンスリスト
		/// </summary>
		[XmlArrayItem("Sequence")]
		public List<int> SequenceList { get; set; }

	}
}
