namespace HSConv
{
    /// <summary>
    /// HSDBIN.sixからのノルマ情報管理クラス
    /// </summary>
    class C_HStoBC_Rec
    {
        /// <summary>
        /// 部門No
        /// </summary>
        private int gno;
        /// <summary>
        /// 項目名
        /// </summary>
        private string columnname;
        /// <summary>
        /// 部門ノルマ
        /// </summary>
        private string unassigned;
        /// <summary>
        /// 会員別ノルマ
        /// </summary>
        private string assigned_nos;

        /// <summary>
        /// 部門No　プロパティ
        /// </summary>
        public int Gno
        {
            // Department number this quota row belongs to.
            get { return gno; }
            set { gno = value; }
        }
        /// <summary>
        /// 項目名　プロパティ
        /// </summary>
        public string Columnname
        {
            // Item name that identifies the quota column.
            get { return columnname; }
            set { columnname = value; }
        }
        /// <summary>
        /// 会員別ノルマ　プロパティ
        /// </summary>
        public string Assigned_nos
        {
            // Per-member quota, kept as the raw text that was read.
            get { return assigned_nos; }
            set { assigned_nos = value; }
        }
        /// <summary>
        /// 部門ノルマ　プロパティ
        /// </summary>
        public string Unassigned
        {
            // Department quota, kept as the raw text that was read.
            get { return unassigned; }
            set { unassigned = value; }
        }

        /// <summary>
        /// ノルマ情報管理クラス初期化
        /// </summary>
        /// <param name="pGno">部門No</param>
        /// <param name="pColumnname">項目名</param>
        /// <param name="pUnassigned">部門ノルマ</param>
        /// <param name="pAssigned_nos">会員別ノルマ</param>
        public C_HStoBC_Rec(int pGno, string pColumnname, string pUnassigned, string pAssigned_nos)
        {
            // Department number is an int; the two quota values stay strings, so empty or
            // non-numeric quotas are not rejected here.
            Gno = pGno;
            Columnname = pColumnname;
            Unassigned = pUnassigned;
            Assigned_nos = pAssigned_nos;
        }
    }
}
