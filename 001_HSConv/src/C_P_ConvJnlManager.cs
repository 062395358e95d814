/*
 * Registers journal conversion settings as C_ConvJnl records in its own shared instance and
 * creates I_P_Conv converters for a journal kind. It follows C_ConvJnlManager step for step, but
 * its table is separate from that manager's, and its factories return C_P_Jnl_Details instead of
 * C_Jnl_Details. Records are appended with createUserClass, found by FileNameHead2 with
 * getCVInfoFromCD, and discarded together with clearAllInfo.
 */
using System;
using System.Linq;

namespace HSConv
{
    class C_P_ConvJnlManager
    {
        /// <summary>
        /// 単例パターン(Singleton pattern)による設計
        /// </summary>

        //単例の作成
        private static C_P_ConvJnlManager instance = null;

        // singleton
        public static C_P_ConvJnlManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_P_ConvJnlManager();
                }
                return instance;
            }
        }


        /// <summary>
        /// Null until the first createUserClass call and again after clearAllInfo. After each
        /// createUserClass, its length and the lengths of the three parallel arrays below equal the
        /// count passed.
        /// </summary>
        private C_ConvJnl[] objRec = null;
        private string[] aryfileNameHead2 = null;
        private bool[] arylastDateOnly = null;
        private int[] arylastDateFIdx = null;

        /// <summary>
        /// The record at intClassCnt - 1 and the parallel entries at the same index describe the
        /// same file head. For example, a second call with count 2 fills index 1 in all four
        /// arrays.
        /// </summary>
        public void createUserClass(string fileNameHead2, bool lastDateOnly, int lastDateFIdx, int intClassCnt)
        {
            C_ConvJnl[] objNew = new C_ConvJnl[intClassCnt];


            /* 確保済みの要素をコピー */
            if (objRec != null)
            {
                Array.Copy(objRec, objNew, Math.Min(objRec.Length, objNew.Length));
            }

            /* 新しい要素を格納*/
            objNew[intClassCnt - 1] = new C_ConvJnl(fileNameHead2, lastDateOnly, lastDateFIdx, intClassCnt);
            objRec = objNew;

            Array.Resize(ref aryfileNameHead2, intClassCnt);
            Array.Resize(ref arylastDateOnly, intClassCnt);
            Array.Resize(ref arylastDateFIdx, intClassCnt);

            aryfileNameHead2[intClassCnt - 1] = fileNameHead2;
            arylastDateOnly[intClassCnt - 1] = lastDateOnly;
            arylastDateFIdx[intClassCnt - 1] = lastDateFIdx;
        }


        public C_ConvJnl[] getAllInfo()
        {
            return objRec;
        }

        /// <summary>
        /// Resets only the record array; the parallel arrays are kept and resized by the next load.
        /// </summary>
        public void clearAllInfo()
        {
            objRec = null;
        }

        public C_ConvJnl getInfo(int idx)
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
        /// Exact string match on FileNameHead2, scanning from index 0; returns the first match or
        /// null.
        /// </summary>
        public C_ConvJnl getCVInfoFromCD(string strCD)
        {
            int i = 0;

            if (objRec == null)
            {
                return null;
            }
            else
            {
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
        /// Only 1 yields an object, a new C_P_Jnl_Details on each call; other numbers give null.
        /// </summary>
        public I_P_Conv getJnlObj(int idx)
        {

            switch (idx)
            {
                case 1:
                    return new C_P_Jnl_Details();
            }


            return null;
        }

        /// <summary>
        /// Only "SD" yields a new C_P_Jnl_Details; other codes and null give null.
        /// </summary>
        public I_P_Conv getJnlObj(string idx)
        {

            switch (idx)
            {
                case "SD":
                    return new C_P_Jnl_Details();
            }


            return null;
        }
    }
}
