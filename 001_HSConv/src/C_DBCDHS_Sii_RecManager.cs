/*
 * Holds C_DBCDHS_Sii_Rec records in one shared instance, each built from a number, a name, an item
 * count and parallel arrays of item numbers, names, types and details. Records are appended by
 * createUserClass and read by index, as the whole array, or by searching item names with
 * getInfoFromProp. clearAllInfo empties the table so it can be loaded again.
 */
using System;

namespace HSConv
{
    internal class C_DBCDHS_Sii_RecManager
    {
        /// <summary>
        /// 単例パターン(Singleton pattern)による設計
        /// </summary>

        //単例の作成
        private static C_DBCDHS_Sii_RecManager instance = null;

        // singleton
        public static C_DBCDHS_Sii_RecManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_DBCDHS_Sii_RecManager();
                }
                return instance;
            }
        }

        private C_DBCDHS_Sii_Rec[] objRec = null;

        /// <summary>
        /// The item arrays are passed to the record constructor unchanged. intClassCnt is the new
        /// table length and the record takes its last slot, so 0 throws.
        /// </summary>
        public void createUserClass(int pBcno, string pBcName, int pHscount, int[] pSgno, string[] pItemname, string[] pType, string[] pDetail, int intClassCnt)
        {
            C_DBCDHS_Sii_Rec[] objNew = new C_DBCDHS_Sii_Rec[intClassCnt];
            /* 確保済みの要素をコピー */

            if (objRec != null)
            {
                Array.Copy(objRec, objNew, Math.Min(objRec.Length, objNew.Length));
            }

            /* 新しい要素を格納*/
            objNew[intClassCnt - 1] = new C_DBCDHS_Sii_Rec(pBcno, pBcName, pHscount, pSgno, pItemname, pType, pDetail);
            objRec = objNew;
        }

        /// <summary>
        /// 仕入レコードオブジェクトを返却する
        /// </summary>
        /// <returns></returns>
        public C_DBCDHS_Sii_Rec[] getAllInfo()
        {
            return objRec;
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
        /// Afterwards getCount returns 0 and the lookups return null; a fresh load must begin again
        /// at count 1 to fill slot 0.
        /// </summary>
        public void clearAllInfo()
        {
            objRec = null;
        }

        public C_DBCDHS_Sii_Rec getInfo(int idx)
        {
            if (objRec == null)
            {
                return null;
            }
            return objRec[idx];
        }

        /// <summary>
        /// Walks every record and, inside each, positions j from 0 to Hscount - 1, returning the
        /// first record with any Name(j) equal to value. For example, if records 0 and 1 both hold
        /// the name, record 0 is returned. Returns null when nothing is loaded or nothing matches.
        /// </summary>
        public C_DBCDHS_Sii_Rec getInfoFromProp(string value)
        {

            if (objRec == null)
            {
                return null;
            }
            else
            {

                for (int i = 0; i < objRec.Length; i++)
                {
                    for (int j = 0; j < objRec[i].Hscount; j++)
                    {
                        if (objRec[i].Name(j) == value)
                        {
                            return objRec[i];
                        }
                    }
                }

                return null;
            }
        }


    }

}
