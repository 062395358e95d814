/*
 * Keeps C_DBCDHS_Uri_Rec records in one shared instance, loaded one per createUserClass call and
 * read back by index, as the whole array, or by a name search over each record's items. The layout
 * and search rules match C_DBCDHS_Sii_RecManager. The two managers hold separate tables, so
 * loading or clearing one leaves the other untouched.
 */
using System;

namespace HSConv
{
    internal class C_DBCDHS_Uri_RecManager
    {
        /// <summary>
        /// 単例パターン(Singleton pattern)による設計
        /// </summary>

        //単例の作成
        private static C_DBCDHS_Uri_RecManager instance = null;

        // singleton
        public static C_DBCDHS_Uri_RecManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_DBCDHS_Uri_RecManager();
                }
                return instance;
            }
        }

        private C_DBCDHS_Uri_Rec[] objRec = null;

        /// <summary>
        /// Copies existing records into an array of length intClassCnt and stores the new one at
        /// intClassCnt - 1. Counts that rise by one per call keep every slot filled.
        /// </summary>
        public void createUserClass(int pBcno, string pBcName, int pHscount, int[] pSgno, string[] pItemname, string[] pType, string[] pDetail, int intClassCnt)
        {
            C_DBCDHS_Uri_Rec[] objNew = new C_DBCDHS_Uri_Rec[intClassCnt];
            /* 確保済みの要素をコピー */
            if (objRec != null)
            {
                Array.Copy(objRec, objNew, Math.Min(objRec.Length, objNew.Length));
            }

            /* 新しい要素を格納*/
            objNew[intClassCnt - 1] = new C_DBCDHS_Uri_Rec(pBcno, pBcName, pHscount, pSgno, pItemname, pType, pDetail);
            objRec = objNew;
        }

        // getするレコード順が決まっている場合
        public C_DBCDHS_Uri_Rec[] getAllInfo()
        {
            // Returns the live internal array, not a copy, or null before loading. Index order is
            // the order in which counts were passed.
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
        /// Drops all records at once; afterwards getCount is 0 and getInfo returns null.
        /// </summary>
        public void clearAllInfo()
        {
            objRec = null;
        }

        // getするレコード順が決まっている場合
        public C_DBCDHS_Uri_Rec getInfo(int idx)
        {
            // Null before loading; an idx beyond getCount() - 1 throws.
            if (objRec == null)
            {
                return null;
            }
            return objRec[idx];
        }

        /// <summary>
        /// テーブル名もしくはカラム名による検索
        /// </summary>
        /// <param name="value">テーブル名、もしくはカラム名</param>
        /// <returns>対象のC_DBCDHS_Uri_Recオブジェクト</returns>
        public C_DBCDHS_Uri_Rec getInfoFromProp(string value)
        {
            C_DataManager objDM = C_DataManager.Instance;
            if (objRec == null)
            {
                return null;
            }
            else
            {
                // The outer loop runs over records and the inner loop over positions 0 to Hscount
                // - 1 of each. The first Name(j) equal to value decides the result, so a name
                // present in several records resolves to the lowest record index.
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
