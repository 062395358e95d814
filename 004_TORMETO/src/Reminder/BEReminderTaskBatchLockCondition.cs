/*
 * Carries input for locking many reminder tasks in one call: the tasks to lock, and a flag
 * deciding whether an existing lock on the same task is overwritten or makes the call fail.
 */
using System.Collections.Generic;

using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダータスク一括処理のロック条件クラス。
    /// </summary>
    public class BEReminderTaskBatchLockCondition : BusinessEntityBase
    {
        /// <summary>
        /// リマインダータスクの一括変更対象
        /// </summary>
        public List<BEReminderTask> Targets
        {
            get;
            set;
        }

        /// <summary>
        /// 同一リマインダータスク（同じIDのリマインダータスク）のロックを許可するか
        /// true/後勝ち（すでにロックされている情報を上書きする）, false/先勝ち（他のユーザーが先にロックしている場合は異常終了する）
        /// </summary>
        public bool AllowConflict
        {
            get;
            set;
        }
    }
}
