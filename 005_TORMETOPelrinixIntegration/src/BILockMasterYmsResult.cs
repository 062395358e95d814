/*
 * Carries the result of a request to lock 直送先 records: the inherited lock list plus the
 * destination entities, serialized under the XML type name BILockResult.
 */
namespace TORMETO.Pelrinix.Integration
{
	using System;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using TORMETO.Pelrinix.BusinessEntity;
	
	/// <summary>
	/// 直送先情報のロック登録を要求した振る舞いの結果情報を格納するデータです。
	/// ロック関連情報と共に、対象となった直送先情報を保持します。
	/// </summary>
	[Serializable]
	[XmlType("BILockResult")]
	public class BILockMasterYmsResult : BILockResultBase
	{
		/// <summary>
		/// 振る舞いが成功した場合の直送先情報の配列を取得または設定します。
		/// </summary>
		public List<BEMasterYms> ArrayOfBEMasterYms { get; set; }

		/// <summary>
		/// BILockMasterYmsResultクラスのインスタンスを初期化します。
		/// </summary>
		public BILockMasterYmsResult() : base()
		{
			// Both lists start empty rather than null.
			this.ArrayOfBELock = new List<BELock>();
			this.ArrayOfBEMasterYms = new List<BEMasterYms>();
		}
	}
}
