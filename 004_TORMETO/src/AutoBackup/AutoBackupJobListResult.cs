/*
 * Carries one user's auto-backup job list, plus a flag saying whether the customer contract is
 * enabled, as a serializable result.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.AutoBackup
{
	/// <summary>
	/// 自動バックアップジョブ取得結果を返すBE
	/// </summary>
	[Serializable]
	public class AutoBackupJobListResult
	{
		#region プロパティ

		public String UserId { get; set; }

		public List<BEAutoBackupJob> Jobs { get; set; }

		public Boolean CustomerContractEnabled { get; set; }

		#endregion プロパティ

	}
}
