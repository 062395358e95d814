/*
 * Registers master-file conversion settings as C_ConvMst records in one shared instance and
 * creates the I_P_Conv converter for each master kind. createUserClass appends a record and
 * mirrors its file-name head, last-date flag and index into three parallel arrays. getCVInfoFromCD
 * looks a record up by FileNameHead2, and getMstObj maps a number from 1 to 6 or a two-letter code
 * to a new converter object. clearAllInfo empties the record table so it can be loaded again.
 */
using System;
using Util;

namespace HSConv
{
    internal class C_P_ConvMstManager
    {

        /// <summary>
        /// 単例パターン(Singleton pattern)による設計
        /// </summary>

        //単例の作成
        private static C_P_ConvMstManager instance = null;

        // singleton
        public static C_P_ConvMstManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_P_ConvMstManager();
                }
                return instance;
            }
        }


        /// <summary>
        /// Entry k here and in the three arrays below comes from the createUserClass call with
        /// count k + 1.
        /// </summary>
        private C_ConvMst[] objRec = null;
        private string[] aryfileNameHead2 = null;
        private bool[] arylastDateOnly = null;
        private int[] arylastDateFIdx = null;

        /// <summary>
        /// The count is also handed to the C_ConvMst constructor. Array.Resize allocates each
        /// parallel array on the first call and keeps earlier entries afterwards. The new values
        /// then go into the last slot, so a count of 0 throws.
        /// </summary>
        public void createUserClass(string fileNameHead2, bool lastDateOnly, int lastDateFIdx, int intClassCnt)
        {
            C_ConvMst[] objNew = new C_ConvMst[intClassCnt];


            /* 確保済みの要素をコピー */
            if (objRec != null)
            {
                Array.Copy(objRec, objNew, Math.Min(objRec.Length, objNew.Length));
            }

            /* 新しい要素を格納*/
            objNew[intClassCnt - 1] = new C_ConvMst(fileNameHead2, lastDateOnly, lastDateFIdx, intClassCnt);
            objRec = objNew;

            Array.Resize(ref aryfileNameHead2, intClassCnt);
            Array.Resize(ref arylastDateOnly, intClassCnt);
            Array.Resize(ref arylastDateFIdx, intClassCnt);

            aryfileNameHead2[intClassCnt - 1] = fileNameHead2;
            arylastDateOnly[intClassCnt - 1] = lastDateOnly;
            arylastDateFIdx[intClassCnt - 1] = lastDateFIdx;
        }


        /// <summary>
        /// The internal array is returned as is, so callers see later changes to its elements; null
        /// before any load or after clearAllInfo.
        /// </summary>
        public C_ConvMst[] getAllInfo()
        {
            return objRec;
        }

        /// <summary>
        /// Only the record array is set to null; the three parallel arrays keep their contents
        /// until the next createUserClass resizes them.
        /// </summary>
        public void clearAllInfo()
        {
            objRec = null;
        }

        /// <summary>
        /// Null before loading; otherwise idx must be within 0 to getCount() - 1.
        /// </summary>
        public C_ConvMst getInfo(int idx)
        {
            if (objRec == null)
            {
                return null;
            }
            return objRec[idx];
        }

        /// <summary>
        /// 要素数は0オリジン
        /// </summary>
        /// <returns></returns>
        public int getCount()
        {
            if (objRec == null)
            {
                return 0;
            }
            else
            {
                return objRec.Length;
            }
        }

        /// <summary>
        /// Linq's Count over the array equals its Length here. The loop returns the first record
        /// whose FileNameHead2 equals strCD exactly, else null.
        /// </summary>
        public C_ConvMst getCVInfoFromCD(string strCD)
        {
            int i = 0;

            if (objRec == null)
            {
                return null;
            }
            else
            {
                for (i = 0; i < System.Linq.Enumerable.Count(objRec); i++)
                {
                    if (strCD == objRec[i].FileNameHead2)
                    {
                        return objRec[i];
                    }
                }
                return null;
            }
        }

        private C_DataManager objDM = C_DataManager.Instance;

        /// <summary>
        /// Numbers 1 to 6 map in order to new C_P_Mst_Bumon, C_P_Mst_Supplier, C_P_Mst_Staff,
        /// C_P_Mst_Customer, C_P_Mst_ShipTo and C_P_Mst_Goods objects. Any other value, such as 0
        /// or 7, returns null.
        /// </summary>
        public I_P_Conv getMstObj(int idx)
        {
            switch (idx)
            {

                case 1:
                    return new C_P_Mst_Bumon();

                case 2:
                    return new C_P_Mst_Supplier();

                case 3:
                    return new C_P_Mst_Staff();

                case 4:
                    return new C_P_Mst_Customer();

                case 5:
                    return new C_P_Mst_ShipTo();

                case 6:
                    return new C_P_Mst_Goods();

            }


            return null;
        }

        /// <summary>
        /// The codes map to the same classes as the numbers above: "BM" matches 1, "SI" 2, "SM" 3,
        /// "MM" 4, "TM" 5 and "GM" 6. Matching is case-sensitive, and an unknown code or null
        /// returns null.
        /// </summary>
        public I_P_Conv getMstObj(string idx)
        {
            switch (idx)
            {
                case "BM":
                    return new C_P_Mst_Bumon();
                case "SI":
                    return new C_P_Mst_Supplier();
                case "SM":
                    return new C_P_Mst_Staff();
                case "MM":
                    return new C_P_Mst_Customer();
                case "TM":
                    return new C_P_Mst_ShipTo();
                case "GM":
                    return new C_P_Mst_Goods();
            }


            return null;
        }


    }

}
