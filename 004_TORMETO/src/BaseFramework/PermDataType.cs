using System;

namespace TORMETO.BaseFramework
{
    /// <summary>権限値データタイプ</summary>
    public enum PermDataType
    {
        /// <summary>ブーリアン値</summary>
        Boolean = 0,
    }
}
