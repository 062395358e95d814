// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 一括ロックの結果。取得したロックの一覧を持つ。
    /// </summary>
    [Serializable]
    public class BILockResult : BusinessResult
    {
        public List<BELock> BELockList { get; set; } = new List<BELock>();
    }

    /// <summary>
    /// 一括ロックの結果。ロックの一覧と、ロックしたエンティティの一覧を持つ。
    /// </summary>
    [Serializable]
    public class BILockResult<T> : BILockResult where T : class
    {
        public List<T> EntityList { get; set; } = new List<T>();
    }
}
