using System;

namespace HSConv
{
    /// <summary>
    /// DBCDHS接続情報管理クラス(仕入用)
    /// </summary>
    class C_DBCDHS_Sii_Rec
    {
        #region 変数宣言
        /// <summary>
        /// 部門番号
        /// </summary>
        private int bcno;
        /// <summary>
        /// Department name used alongside the department number; may be null if the caller passes
        /// null.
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
        /// 部門番号
        /// </summary>
        public int Bcno
        {
            get { return bcno; }
            set { bcno = value; }
        }
        /// <summary>
        /// 部門名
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
            // No bounds check; an index outside the passed array throws IndexOutOfRangeException,
            // and a null array throws NullReferenceException.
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
            return detail[idx];
        }
        #endregion

        #region メンバ変数初期化
        /// <summary>
        /// Hscount is the stated item count. The arrays passed in are kept as they are, so each
        /// accessor's valid index range follows the length of its own array, not Hscount.
        /// </summary>
        public C_DBCDHS_Sii_Rec(int pBcno, string pBcName, int pHscount, int[] pSgno, string[] pItemName, string[] pType, string[] pDetail)
        {
            Bcno = pBcno;
            Bcname = pBcName;
            Hscount = pHscount;
            // These resizes create arrays of length Hscount, but the assignments below replace
            // four of them with the caller's arrays; only sgno2 keeps the resized length.
            Array.Resize(ref sgno, Hscount);
            Array.Resize(ref sgno2, Hscount);
            Array.Resize(ref name, Hscount);
            Array.Resize(ref type, Hscount);
            Array.Resize(ref detail, Hscount);
            // The caller's arrays are stored by reference, so later changes to them by the caller
            // show through Sgno, Name, Type and Detail.
            sgno = pSgno;
            name = pItemName;
            type = pType;
            detail = pDetail;
        }
        #endregion
    }
}
