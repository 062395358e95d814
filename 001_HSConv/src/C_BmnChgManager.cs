/*
 * Holds an in-memory table of C_BmnChg records in one shared instance and answers lookups keyed by
 * a store code. Records are added one at a time through createUserClass, which rebuilds the array
 * at the size the caller gives. The lookup methods scan that array linearly and return a field of
 * the first record whose Bc_scode equals the key. Nothing is sorted or indexed, so lookup cost
 * grows with the record count, and each lookup returns an empty string when no record is loaded or
 * none matches.
 */
using System;

namespace HSConv
{
    class C_BmnChgManager
    {
        /// <summary>
        /// 単例パターン(Singleton pattern)による設計
        /// </summary>

        //単例の作成
        private static C_BmnChgManager instance = null;

        // singleton
        public static C_BmnChgManager Instance
        {
            // Created lazily on first read; every caller afterwards gets the same object and
            // therefore the same loaded records.
            get
            {
                if (instance == null)
                {
                    instance = new C_BmnChgManager();
                }
                return instance;
            }
        }


        /// <summary>
        /// Null until the first createUserClass call; after each call its length is exactly the
        /// intClassCnt passed.
        /// </summary>
        private C_BmnChg[] objRec = null;

        /// <summary>
        /// intClassCnt is the new total, and the new record lands at intClassCnt - 1. Calling with
        /// 1, 2, 3 in turn grows the table one slot at a time. A count that skips ahead leaves the
        /// skipped slots null, a smaller count drops the tail, and 0 makes the index -1 and throws.
        /// </summary>
        public void createUserClass(string pBc_scode, string pHs_bcode, string pHs_bmselect, string pHs_scode, string pHs_memcode, string pReserve, int intClassCnt)
        {
            C_BmnChg[] objNew = new C_BmnChg[intClassCnt];
            /* 確保済みの要素をコピー */

            if (objRec != null)
            {
                Array.Copy(objRec, objNew, Math.Min(objRec.Length, objNew.Length));
            }

            /* 新しい要素を格納*/
            objNew[intClassCnt - 1] = new C_BmnChg(pBc_scode, pHs_bcode, pHs_bmselect, pHs_scode, pHs_memcode, pReserve);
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
        /// Returns null before anything is loaded; otherwise idx must lie between 0 and getCount()
        /// - 1 or the array access throws.
        /// </summary>
        public C_BmnChg getInfo(int idx)
        {
            if (objRec == null)
            {
                return null;
            }
            return objRec[idx];
        }

        /// <summary>
        /// Returns Hs_bcode of the first record whose Bc_scode equals strTenpo by ordinal string
        /// equality, so later duplicates are never reached. The two methods below follow the same
        /// pattern but return Hs_scode and Hs_bmselect.
        /// </summary>
        public string getBmnFromTenpo(string strTenpo)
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
                    if (objRec[i].Bc_scode == strTenpo)
                    {
                        strReturn = objRec[i].Hs_bcode;
                        break;
                    }
                }
                return strReturn;
            }
        }

        public string getSoukoFromTenpo(string strTenpo)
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
                    if (objRec[i].Bc_scode == strTenpo)
                    {
                        strReturn = objRec[i].Hs_scode;
                        break;
                    }
                }
                return strReturn;
            }
        }

        public string getBmnPosFromTenpo(string strTenpo)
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
                    if (objRec[i].Bc_scode == strTenpo)
                    {
                        strReturn = objRec[i].Hs_bmselect;
                        break;
                    }
                }
                return strReturn;
            }
        }

    }

}
