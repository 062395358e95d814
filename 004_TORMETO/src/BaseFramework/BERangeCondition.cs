using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 範囲（開始～終了）の検索条件を表します。
    /// </summary>
    /// <typeparam name="T">範囲の値の型</typeparam>
    [Serializable]
    public class BERangeCondition<T> : BusinessEntityBase
        where T : struct
    {
        /// <summary>
        /// 範囲の開始値。null の場合は開始を指定しない
        /// </summary>
        public T? From { get; set; }

        /// <summary>
        /// 範囲の終了値。null の場合は終了を指定しない
        /// </summary>
        public T? To { get; set; }

        /// <summary>
        /// 条件が空（開始・終了とも未指定）かどうか判定する
        /// </summary>
        /// <returns>空の場合true, それ以外false</returns>
        public bool IsEmpty()
        {
            return !this.From.HasValue && !this.To.HasValue;
        }
    }
}
