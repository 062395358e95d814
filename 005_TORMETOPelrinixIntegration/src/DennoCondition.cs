using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 伝票No抽出条件クラス
    /// </summary>
    [Serializable()]
    internal class DennoCondition : IntCondition
    {
        /// <summary>
        /// 伝票No基本プロパティ
        /// </summary>
        /// <param name="caption"></param>
        public DennoCondition(string caption)
            : base(1, 99999999, caption)
        {
        }
    }
}
