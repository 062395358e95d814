/*
 * Entity linking an automatic-backup job, by its ID, to the name of one data area that job covers.
 */
using System;

using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップ実行条件の対象データ領域エンティティ
    /// </summary>
    [Serializable()]
    public class BEAutoBackupJobDataArea : BusinessEntityBase
    {
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public BEAutoBackupJobDataArea()
        {
            // DataAreaName starts empty rather than null.
            this.DataAreaName = string.Empty;
        }

        /// <summary>
        /// 実行条件ID
        /// </summary>
        [ToStringParameter]
        public int JobId { get; set; }

        /// <summary>
        /// 対象のデータ領域名
        /// </summary>
        [ToStringParameter]
        public string DataAreaName { get; set; }

        /// <summary>
        /// 実行条件から、その実行条件の対象データ領域を作成する（データ領域名は未設定）
        /// </summary>
        /// <param name="job">自動バックアップ実行条件</param>
        /// <returns>対象データ領域</returns>
        public static BEAutoBackupJobDataArea FromJob(BEAutoBackupJob job)
        {
            // Only JobId is copied from the job, and the caller must still set DataAreaName. A
            // null job throws NullReferenceException.
            return new BEAutoBackupJobDataArea { JobId = job.Id };
        }
    }
}
