using System;

namespace HSConv
{
    /// <summary>
    /// DBCDHS接続情報管理クラス(売上用)
    /// </summary>
    class C_DBCDHS_Uri_Rec
    {
        #region 変数宣言
        /// <summary>
        /// 部門番号
        /// </summary>
        private int bcno;
        /// <summary>
        /// 部門名
        /// </summary>
        private string bcname;
        /// <summary>
        /// 接続項目数
        /// </summary>
        private int hscount;
        /// <summary>
        /// 品食連項目番号 配列
        /// </summary>
        private int[] sgno;
        /// <summary>
        /// 品食連項目番号 配列
        /// </summary>
        private int[] sgno2;
        /// <summary>
        /// 品食連項目名 配列
        /// </summary>
        private string[] name;
        /// <summary>
        /// タイプ 配列
        /// </summary>
        private string[] type;
        /// <summary>
        /// 詳細 配列
        /// </summary>
        private string[] detail;
        #endregion

        #region プロパティ
        /// <summary>
        /// 部門番号 プロパティ
        /// </summary>
        public int Bcno
        {
            get { return bcno; }
            set { bcno = value; }
        }
        /// <summary>
        /// 部門名 プロパティ
        /// </summary>
        public string Bcname
        {
            get { return bcname; }
            set { bcname = value; }
        }
        /// <summary>
        /// 接続項目数
        /// </summary>
        public int Hscount
        {
            get { return hscount; }
            set { hscount = value; }
        }
        /// <summary>
        /// 品食連項目番号 配列
        /// </summary>
        public int Sgno(int idx)
        {
            // Index is not checked; it must lie within the sgno array passed to the constructor.
            return sgno[idx];
        }
        /// <summary>
        /// 品食連項目名 配列
        /// </summary>
        public string Name(int idx)
        {
            return name[idx];
        }
        /// <summary>
        /// タイプ 配列
        /// </summary>
        public string Type(int idx)
        {
            return type[idx];
        }
        /// <summary>
        /// 詳細 配列
        /// </summary>
        public string Detail(int idx)
        {
            // Index is not checked; it must lie within the detail array passed to the constructor.
            return detail[idx];
        }
        #endregion

        #region メンバ変数初期化
        /// <summary>
        /// Same layout as the purchase record: the caller's arrays become the stored arrays, so
        /// valid indexes follow their lengths rather than Hscount. For example, Hscount 5 with a
        /// name array of 3 lets Name(3) throw.
        /// </summary>
        public C_DBCDHS_Uri_Rec(int pBcno, string pBcName, int pHscount, int[] pSgno, string[] pItemName, string[] pType, string[] pDetail)
        {
            Bcno = pBcno;
            Bcname = pBcName;
            Hscount = pHscount;
            // Every array is first sized to Hscount; for sgno, name, type and detail this
            // allocation is then discarded by the assignments below.
            Array.Resize(ref sgno, Hscount);
            Array.Resize(ref sgno2, Hscount);
            Array.Resize(ref name, Hscount);
            Array.Resize(ref type, Hscount);
            Array.Resize(ref detail, Hscount);
            // The stored arrays are the caller's own objects, not copies, so callers must not
            // reuse them for another department after construction.
            sgno = pSgno;
            name = pItemName;
            type = pType;
            detail = pDetail;
        }
        #endregion
    }
}
