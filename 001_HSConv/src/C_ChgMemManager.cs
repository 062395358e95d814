/*
 * Keeps a shared, in-memory list of C_ChgMem records and maps a shop code to its member code.
 * createUserClass adds one record per call by copying the array into a new one of the given count.
 * getMemFromTenpo scans that array for the first record whose Shopcode equals the key and returns
 * an empty string when nothing is loaded or nothing matches.
 */
using System;

namespace HSConv
{
    class C_ChgMemManager
    {
        /// <summary>
        /// 単例パターン(Singleton pattern)による設計
        /// </summary>

        //単例の作成
        private static C_ChgMemManager instance = null;

        // singleton
        public static C_ChgMemManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_ChgMemManager();
                }
                return instance;
            }
        }


        private C_ChgMem[] objRec = null;

        /// <summary>
        /// intClassCnt is the total after this call, and the record goes in the last slot. Counts
        /// must rise by one per call to fill every slot, and a count of 0 throws.
        /// </summary>
        public void createUserClass(string pShopcode, string pMembercode, string pReserve, int intClassCnt)
        {
            C_ChgMem[] objNew = new C_ChgMem[intClassCnt];
            /* 確保済みの要素をコピー */

            if (objRec != null)
            {
                Array.Copy(objRec, objNew, Math.Min(objRec.Length, objNew.Length));
            }

            /* 新しい要素を格納*/
            objNew[intClassCnt - 1] = new C_ChgMem(pShopcode, pMembercode, pReserve);
            objRec = objNew;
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
        /// Null before any load; an idx outside 0 to getCount() - 1 throws.
        /// </summary>
        public C_ChgMem getInfo(int idx)
        {
            if (objRec == null)
            {
                return null;
            }
            return objRec[idx];
        }

        public string getMemFromTenpo(string strTenpo)
        {
            string strReturn = "";

            if (objRec == null)
            {
                return strReturn;
            }
            else
            {
                for (int i = 0; i < objRec.Length; i++)
                {
                    if (objRec[i].Shopcode == strTenpo)
                    {
                        strReturn = objRec[i].Membercode;
                        break;
                    }
                }
                return strReturn;
            }
        }
    }

}
