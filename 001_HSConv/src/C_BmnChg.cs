/*
 * Carries one row of six text values (bc_scode, hs_bcode, hs_bmselect, hs_scode, hs_memcode,
 * reserve). The constructor fills all six in one call, and the properties then read or replace
 * them one at a time. No value is checked or converted, so null, empty or padded strings are kept
 * exactly as passed.
 */
namespace HSConv
{
    /// <summary>
    /// C_BmnChgクラス
    /// </summary>
    class C_BmnChg
    {
        #region 変数宣言
        /// <summary>
        /// 店コード
        /// </summary>
        private string bc_scode;
        /// <summary>
        /// 部門コード
        /// </summary>
        private string hs_bcode;
        /// <summary>
        /// 部門選択可能Flag
        /// </summary>
        private string hs_bmselect;
        /// <summary>
        /// 製造店
        /// </summary>
        private string hs_scode;
        /// <summary>
        /// 製造課
        /// </summary>
        private string hs_memcode;
        /// <summary>
        /// 予備
        /// </summary>
        private string reserve;
        #endregion

        #region プロパティ
        /// <summary>
        /// 店コード
        /// </summary>
        public string Bc_scode
        {
            // Each property is a plain pass-through to its field, so setting one value never
            // touches the other five.
            get { return bc_scode; }
            set { bc_scode = value; }
        }
        /// <summary>
        /// 部門コード
        /// </summary>
        public string Hs_bcode
        {
            get { return hs_bcode; }
            set { hs_bcode = value; }
        }
        /// <summary>
        /// 製造店
        /// </summary>
        public string Hs_scode
        {
            get { return hs_scode; }
            set { hs_scode = value; }
        }
        /// <summary>
        /// 予備
        /// </summary>
        public string Reserve
        {
            get { return reserve; }
            set { reserve = value; }
        }
        /// <summary>
        /// 部門選択可能Flag
        /// </summary>
        public string Hs_bmselect
        {
            get { return hs_bmselect; }
            set { hs_bmselect = value; }
        }
        /// <summary>
        /// 製造課
        /// </summary>
        public string Hs_memcode
        {
            get { return hs_memcode; }
            set { hs_memcode = value; }
        }
        #endregion
        #region メンバ変数初期化
        /// <summary>
        /// Arguments are stored strictly by position. All six are strings, so passing them in a
        /// different order still compiles and silently mixes up the fields.
        /// </summary>
        public C_BmnChg(string pBc_scode, string pHs_bcode, string pHs_bmselect, string pHs_scode, string pHs_memcode, string pReserve)
        {
            bc_scode = pBc_scode;
            hs_bcode = pHs_bcode;
            // Hs_bmselect is kept as text, not a bool, so callers must compare the string
            // themselves.
            hs_bmselect = pHs_bmselect;
            hs_scode = pHs_scode;
            hs_memcode = pHs_memcode;
            reserve = pReserve;
        }
        #endregion
    }
}
