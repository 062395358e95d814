/*
 * Pairs a bc_scode with an sd_file name so the two can be passed around as one object. Both are
 * plain strings, set by the constructor and replaceable through properties.
 */
namespace HSConv
{
    /// <summary>
    /// 仕訳エラー検索用クラス
    /// </summary>
    class C_JnlErrInfo
    {
         #region 変数関連
            /// <summary>
            /// 部門コード
            /// </summary>
            private string bc_scode;
            /// <summary>
            /// 部門コード
            /// </summary>
            public string Bc_scode
            {
                get { return bc_scode; }
                set { bc_scode = value; }
            }
            /// <summary>
            /// ログファイル名
            /// </summary>
            private string sd_file;
            /// <summary>
            /// ログファイル名
            /// </summary>
            public string Sd_file
            {
                get { return sd_file; }
                set { sd_file = value; }
            }
            #endregion

            #region メンバ変数初期化
            /// <summary>
            /// 仕訳エラー検索用クラス
            /// </summary>
            /// <param name="pBc_scode">部門コード</param>
            /// <param name="pSd_file">書込みログ名</param>
            public C_JnlErrInfo(string pBc_scode, string pSd_file)
            {
                // The constructor assigns through the properties, which are plain pass-throughs,
                // so the effect is the same as writing the fields directly. Null or empty values
                // are kept as given.
                Bc_scode = pBc_scode;
                Sd_file = pSd_file;
            }            
            #endregion
    
    }
}
