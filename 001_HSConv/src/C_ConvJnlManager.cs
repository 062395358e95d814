/*
 * Registers conversion settings for journal files as C_ConvJnl records in one shared instance and
 * hands out converter objects for a journal kind. createUserClass appends a record and mirrors its
 * file-name head, last-date flag and index into three parallel arrays. getCVInfoFromCD finds a
 * record by its FileNameHead2, and getJnlObj turns a number or a two-letter code into a new I_Conv
 * implementation. clearAllInfo lets the record table be rebuilt from scratch.
 */
using System;
using System.Linq;

namespace HSConv
{
    class C_ConvJnlManager
    {
        /// <summary>
        /// 単例パターン(Singleton pattern)による設計
        /// </summary>

        //単例の作成
        private static C_ConvJnlManager instance = null;

        // singleton
        public static C_ConvJnlManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_ConvJnlManager();
                }
                return instance;
            }
        }


        /// <summary>
        /// Slots line up with the three arrays below: index k in each belongs to the record added
        /// with count k + 1.
        /// </summary>
        private C_ConvJnl[] objRec = null;
        private string[] aryfileNameHead2 = null;
        private bool[] arylastDateOnly = null;
        private int[] arylastDateFIdx = null;

        /// <summary>
        /// intClassCnt is passed to the C_ConvJnl constructor and is also used as the new length.
        /// Array.Resize creates the parallel arrays on the first call, when they are still null,
        /// and keeps existing entries on later calls.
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


        /// <summary>
        /// Returns the internal array itself, not a copy, so element changes made by a caller are
        /// seen here; null before any load.
        /// </summary>
        public C_ConvJnl[] getAllInfo()
        {
            return objRec;
        }

        /// <summary>
        /// Only the record array is reset; the parallel arrays keep their values until the next
        /// createUserClass resizes them.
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
        /// Exact, case-sensitive match on FileNameHead2. The first matching record wins, and null
        /// means no match or nothing loaded.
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
        /// Only 1 is mapped, to a new C_Jnl_Details built on each call. Every other value gives
        /// null, so callers must check the result.
        /// </summary>
        public I_Conv getJnlObj(int idx)
        {

            switch (idx)
            {
                case 1:
                    return new C_Jnl_Details();
            }


            return null;
        }

        /// <summary>
        /// String form of the factory above: "SD" gives a new C_Jnl_Details, and any other code,
        /// including null, gives null.
        /// </summary>
        public I_Conv getJnlObj(string idx)
        {

            switch (idx)
            {
                case "SD":
                    return new C_Jnl_Details();
            }


            return null;
        }
    }
}
