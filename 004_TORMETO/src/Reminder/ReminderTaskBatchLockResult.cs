/*
 * Result of a batch lock of reminder tasks: keeps the task list from BusinessEntityResult and adds
 * two BEExclusiveRecord lists, one for the locked business records and one for the lock-table
 * records.
 */
using System.Collections.Generic;

using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダータスク一括ロック処理のロック結果戻り値クラス
    /// </summary>
    public class ReminderTaskBatchLockResult : BusinessEntityResult<List<BEReminderTask>>
    {
        /// <summary>
        /// ロックに成功した業務データのエンティティ一覧
        /// </summary>
        public List<BEExclusiveRecord> LockedRecords
        {
            get;
            set;
        }

        /// <summary>
        /// ロック処理によってできたロック専用のテーブルのレコード一覧
        /// </summary>
        public List<BEExclusiveRecord> ExclusiveRecords
        {
            get;
            set;
        }
    }
}
