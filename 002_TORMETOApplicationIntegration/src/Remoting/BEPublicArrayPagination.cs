using System;
using System.Xml.Serialization;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Remoting
{
#pragma warning disable CS1573
	/// <summary>
	/// 公開用のページ分割情報
	/// </summary>
	[Serializable]
	[XmlType("BEArrayPagination")]
	public class BEPublicArrayPagination
	{
		/// <summary>
		/// スナップショットID
		/// </summary>
		public string SnapshotId { get; set; }

		/// <summary>
		/// 全体合計件数
		/// </summary>
		public int TotalListCount { get; set; }

		/// <summary>
		/// 非公開のページ分割情報から値を設定します。
		/// </summary>
		/// <param name="bePrivate">非公開のページ分割情報</param>
		public void FromPrivate(BEArrayPagination bePrivate)
		{
			// Copies only the snapshot id and total count; no other pagination detail reaches the
			// public form.
			SnapshotId = bePrivate.SnapshotId;
			TotalListCount = bePrivate.TotalListCount;
		}
	}
}
