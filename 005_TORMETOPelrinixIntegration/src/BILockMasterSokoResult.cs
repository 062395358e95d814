/*
 * Carries the result of a request to lock warehouse records: the inherited lock list plus the
 * warehouse entities, serialized under the XML type name BILockResult.
 */
namespace TORMETO.Pelrinix.Integration
{
	using System;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using TORMETO.Pelrinix.BusinessEntity;
	
	/// <summary>
	/// 倉庫情報のロック登録を要求した振る舞いの結果情報を格納するデータです。
	/// ロック関連情報と共に、対象となった倉庫情報を保持します。
	/// </summary>
	[Serializable]
	[XmlType("BILockResult")]
	public class BILockMasterSokoResult : BILockResultBase
	{
		/// <summary>
		/// 振る舞いが成功した場合の倉庫情報の配列を取得または設定します。
		/// </summary>
		public List<BEMasterSoko> ArrayOfBEMasterSoko { get; set; }

		/// <summary>
		/// BILockMasterSokoResultクラスのインスタンスを初期化します。
		/// </summary>
		public BILockMasterSokoResult() : base()
		{
			// Both lists start empty rather than null.
			this.ArrayOfBELock = new List<BELock>();
			this.ArrayOfBEMasterSoko = new List<BEMasterSoko>();
		}
	}
}
