/*
 * Bundles four settings: a file name head, a last-date-only flag, a file index and a count value.
 * The constructor sets them together, and the properties expose them for reading and replacement.
 * Nothing is validated, so any index or count, including a negative one, is stored as given.
 */
namespace HSConv
{
    /// <summary>
    /// 仕訳転送 日記帳クラス
    /// </summary>
    class C_ConvJnl
    {
        #region 変数宣言
            /// <summary>
            /// 部門売上の日記帳ファイル名
            /// </summary>
            private string fileNameHead2;
            /// <summary>
            /// 最終日一覧のみ？
            /// </summary>
            private bool lastDateOnly;
            /// <summary>
            /// 最終日を読取る日記帳ファイル番号
            /// </summary>
            private int lastDateFIdx;
            /// <summary>
            /// クラス番号
            /// </summary>
            private int idx;
        #endregion

        #region オブジェクト定義
            /// <summary>
            /// The abbreviated arguments map in order: FNMH2 to FileNameHead2, lDay to
            /// LastDateOnly, lDayF to LastDateFIdx, and intClassCount to Idx.
            /// </summary>
            public C_ConvJnl(string FNMH2, bool lDay, int lDayF, int intClassCount)
            {
                fileNameHead2 = FNMH2;
                lastDateOnly = lDay;
                lastDateFIdx = lDayF;
                idx = intClassCount;
            }
        #endregion

        #region プロパティ
            /// <summary>
            /// 部門売上の日記帳ファイル名
            /// </summary>
            public string FileNameHead2
            {
                get { return fileNameHead2; }
                set { fileNameHead2 = value; }
            }
            /// <summary>
            /// 最終日を読取る日記帳ファイル番号
            /// </summary>
            public int LastDateFIdx
            {
                get { return lastDateFIdx; }
                set { lastDateFIdx = value; }
            }
            /// <summary>
            /// 最終日一覧のみ？
            /// </summary>
            public bool LastDateOnly
            {
                get { return lastDateOnly; }
                set { lastDateOnly = value; }
            }
            /// <summary>
            /// クラス番号
            /// </summary>
            public int Idx
            {
                // Idx returns the intClassCount given to the constructor unless it is later
                // replaced. No uniqueness among instances is enforced here.
                get { return idx; }
                set { idx = value; }
            }
        #endregion

    }
}
