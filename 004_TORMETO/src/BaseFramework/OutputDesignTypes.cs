using System;

namespace TORMETO.BaseFramework
{
    /// <summary>出力種類</summary>
    [Flags]
    public enum OutputDesignTypes
    {
        /// <summary>なし</summary>
        None = 0,

        /// <summary>印刷</summary>
        Print = 1 << 0,

        /// <summary>正式印刷</summary>
        FormalPrint = 1 << 1,

        /// <summary>汎用データ</summary>
        Text = 1 << 2,

        /// <summary>Excel</summary>
        Excel = 1 << 3,

        /// <summary>Graph</summary>
        Graph = 1 << 4,

        /// <summary>すべての印刷</summary>
        AllPrint = OutputDesignTypes.Print | OutputDesignTypes.FormalPrint,

        /// <summary>すべて</summary>
        All = OutputDesignTypes.Print
            | OutputDesignTypes.FormalPrint
            | OutputDesignTypes.Text
            | OutputDesignTypes.Excel
            | OutputDesignTypes.Graph
    }
}
