using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 型がstringである属性が、改行文字を含むことを許容する場合に指定するattribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class AllowNewLineAttribute : Attribute
    {
        /// <summary>
        /// 規定のコンストラクタ
        /// </summary>
        public AllowNewLineAttribute()
            : base()
        {
        }
    }
}
