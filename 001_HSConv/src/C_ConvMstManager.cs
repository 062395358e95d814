/*
 * Keeps one shared, lazily created registry of C_ConvMst records. Each record is appended by
 * createUserClass, and its three settings are mirrored in parallel arrays. Records are then read
 * back by position or by FileNameHead2. The two getMstObj overloads map a number or a two-letter
 * code to a new I_Conv object.
 */
using System;
using System.Linq;

namespace HSConv
{
    class C_ConvMstManager
    {
        C_ConvMst[]         objRec;

        string[] aryfileNameHead2;
        bool[] arylastDateOnly;
        int[] arylastDateFIdx;

        private static C_ConvMstManager instance;

        public static C_ConvMstManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_ConvMstManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// intClassCnt is both the new total length and the 1-based slot for the new record. For
        /// example, with two records, passing 3 copies both and stores the new one at index 2. A
        /// smaller value truncates, and 0 throws IndexOutOfRangeException.
        /// </summary>
        public void createUserClass(string fileNameHead2, bool lastDateOnly, int lastDateFIdx, int intClassCnt)
        {
            C_ConvMst[] tmprec = new C_ConvMst[intClassCnt];

            if (objRec != null)
            {
                Array.Copy(objRec, tmprec, Math.Min(objRec.Length, tmprec.Length));
            }

            tmprec[intClassCnt - 1] = new C_ConvMst(fileNameHead2, lastDateOnly, lastDateFIdx, intClassCnt);
            objRec = tmprec;

            // Array.Resize allocates a fresh array when the field is still null, so the first call
            // needs no setup.
            Array.Resize(ref aryfileNameHead2, intClassCnt);
            Array.Resize(ref arylastDateOnly, intClassCnt);
            Array.Resize(ref arylastDateFIdx, intClassCnt);

            aryfileNameHead2[intClassCnt - 1] = fileNameHead2;
            arylastDateOnly[intClassCnt - 1] = lastDateOnly;
            arylastDateFIdx[intClassCnt - 1] = lastDateFIdx;
        }

        public C_ConvMst[] getAllInfo()
        {
            return objRec;
        }

        /// <summary>
        /// Only objRec is cleared, so getCount and the lookups report empty until createUserClass
        /// runs again.
        /// </summary>
        public void clearAllInfo()
        {
            objRec = null;
        }
        /// <summary>
        /// idx is zero-based, and an out-of-range value throws rather than returning null.
        /// </summary>
        public C_ConvMst getInfo(int idx)
        {
            if (objRec == null) return null;
            else return objRec[idx];
        }

        public int getCount()
        {
            if (objRec == null) return 0;
            else return objRec.Length;
        }

        public C_ConvMst getCVInfoFromCD(string strCD)
        {
            int i = 0;


            if (objRec == null)
                return null;
            else
            {
                // Linear scan that returns the first record whose FileNameHead2 equals strCD
                // (ordinal, case-sensitive). A slot skipped by createUserClass stays null and
                // would throw here.
                for (i = 0; i < objRec.Count(); i++)
                {
                    if (strCD == objRec[i].FileNameHead2)
                    {
                        return objRec[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 指定したマスタのクラスをランタイムで作成して返す（当面、下記のみやる）
        /// 取引先（ＳＩ）
        /// 得意先（ＭＭ）
        /// 商品（ＧＭ）
        /// 担当者（ＳＭ）
        /// 分類（ＢＭ）
        /// 配送先（ＴＭ）
        /// </summary>
        public I_Conv getMstObj(int idx)
        {
            // The numbers 1 to 6 correspond to BM, SI, SM, MM, TM and GM in the string overload.
            // Every call returns a new instance, and unknown values return null.
            switch (idx)
            {
                case 1:
                    return new C_Mst_Bunrui();
                case 2:
                    return new C_Mst_Supplier();
                case 3:
                    return new C_Mst_Staff();
                case 4:
                    return new C_Mst_Customer();
                case 5:
                    return new C_Mst_ShipTo();
                case 6:
                    return new C_Mst_Goods();
                default:
                    return null;
            }
        }

        public I_Conv getMstObj(string idx)
        {
            switch (idx)
            {
                case "BM":
                    return new C_Mst_Bunrui();
                case "SI":
                    return new C_Mst_Supplier();
                case "SM":
                    return new C_Mst_Staff();
                case "MM":
                    return new C_Mst_Customer();
                case "TM":
                    return new C_Mst_ShipTo();
                case "GM":
                    return new C_Mst_Goods();
                default:
                    return null;
            }

        }

    }
}
