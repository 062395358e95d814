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
	/// 支払消込結果での伝票クラスです。
	/// </summary>
	[Serializable]
	public class BEShiharaiKeshikomiResultDenpyo : BusinessEntityBase
	{
		/// <summary>
		/// ＩＤ
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// Sequenceリスト
		/// </summary>
		[XmlArrayItem("Sequence")]
		public List<int> SequenceList { get; set; }

	}
}
