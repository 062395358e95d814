using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 伝票ID抽出条件クラス
    /// </summary>
    [Serializable()]
    internal class DenIdCondition : IntCondition
    {
        /// <summary>
        /// 伝票ID基本プロパティ
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="caption"></param>
        public DenIdCondition(int min, int max, string caption)
            : base(min, max, caption)
        {
        }
    }
}
