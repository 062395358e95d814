using System;
using Util;

namespace HSConv
{
    class C_ChgShiireManager
    {
        /// <summary>
        /// 単例パターン(Singleton pattern)による設計
        /// </summary>

        //単例の作成
        private static C_ChgShiireManager instance = null;

        // singleton
        public static C_ChgShiireManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_ChgShiireManager();
                }
                return instance;
            }
        }


        private C_ChgShiire[] objRec = null;

        /// <summary>
        /// The new record goes at intClassCnt - 1. The array is rebuilt at that length on every
        /// call, keeping old records up to the shorter of the two lengths.
        /// </summary>
        public void createUserClass(string pHsshiire, string pBcgenre, string pReserve, int intClassCnt)
        {
            C_ChgShiire[] objNew = new C_ChgShiire[intClassCnt];
            /* 確保済みの要素をコピー */

            if (objRec != null)
            {
                Array.Copy(objRec, objNew, Math.Min(objRec.Length, objNew.Length));
            }

            /* 新しい要素を格納*/
            objNew[intClassCnt - 1] = new C_ChgShiire(pHsshiire, pBcgenre, pReserve);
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

        public C_ChgShiire getInfo(int idx)
        {
            if (objRec == null)
            {
                return null;
            }
            return objRec[idx];
        }

        /// <summary>
        /// The stored code is converted with -1 as the second argument and the query with 0. The
        /// first record whose two converted values are equal supplies Bcshiire; otherwise an empty
        /// string is returned.
        /// </summary>
        public string getShiireFromHsShiire(string strHSShiire)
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
                    if (C_Util.ToDoubleDef(objRec[i].Hsshiire, -1) == C_Util.ToDoubleDef(strHSShiire,0))
                    {
                        strReturn = objRec[i].Bcshiire;
                        return strReturn;
                    }
                }
                return strReturn;
            }
        }

        /// <summary>
        /// Mirror of getShiireFromHsShiire: it compares Bcshiire against strShiire with the same -1
        /// and 0 arguments and returns Hsshiire of the first match, or an empty string.
        /// </summary>
        public string getHsShiireFromShiire(string strShiire)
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
                    if (C_Util.ToDoubleDef(objRec[i].Bcshiire, -1) == C_Util.ToDoubleDef(strShiire,0))
                    {
                        strReturn = objRec[i].Hsshiire;
                        return strReturn;
                    }
                }
                return strReturn;
            }
        }
    }
}
