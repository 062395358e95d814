using System;
using System.Linq;

namespace HSConv
{
    class C_ChgKessaiManager
    {
        // ユーザークラス配列
        private C_ChgKessai[] objRec;
        /// <summary>
        /// Second table, kept apart from objRec, so its count and indexes are independent of the
        /// first table.
        /// </summary>
        private C_ChgKessai[] objRec_2;

        // シングルトンパターン
        private static C_ChgKessaiManager instance;
        /// <summary>
        /// Created on first access; both tables live in this one instance and persist between
        /// calls.
        /// </summary>
        public static C_ChgKessaiManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_ChgKessaiManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// ユーザークラス作成
        /// 小売クレジット決済コード変換テーブル情報
        /// </summary>
        /// <param name="pBckessai"></param>
        /// <param name="pKessainame"></param>
        /// <param name="pKessaicode"></param>
        /// <param name="pReserve"></param>
        /// <param name="intClassCnt"></param>
        public void createUserClass(string pBckessai, string pKessainame, string pKessaicode, string pReserve, Int32 intClassCnt)
        {
            // Reallocates to intClassCnt and writes the new record to the last slot, so the caller
            // passes the running count including this record (1 on the first call, 2 on the
            // second). A count below the current length truncates the table, and 0 throws on index
            // -1.
            C_ChgKessai[] tmp = new C_ChgKessai[intClassCnt];
            if (objRec != null)
            {
                System.Array.Copy(objRec, tmp, Math.Min(objRec.Length, tmp.Length));
            }
            tmp[intClassCnt - 1] = new C_ChgKessai(pBckessai, pKessainame, pKessaicode, pReserve);
            objRec = tmp;
        }

        /// <summary>
        /// カウント取得
        /// 小売クレジット決済コード変換テーブル用
        /// </summary>
        /// <returns></returns>
        public int getCount()
        {
            if (objRec == null)
                return 0;
            return objRec.Length;
        }

        /// <summary>
        /// 情報取得
        /// 小売クレジット決済コード変換テーブル用
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public C_ChgKessai getInfo(int idx)
        {
            if (objRec == null)
                return null;
            // idx is used as given, so a value outside 0..getCount()-1 throws.
            return objRec[idx];
        }

        /// <summary>
        /// 名称取得
        /// </summary>
        /// <param name="strKessaiCD">決済CD</param>
        /// <returns>名称</returns>
        public string getCardNaiyouFromKessaiCD(string strKessaiCD)
        {
            // The empty string is returned both when the table is not loaded and when no entry
            // matches, so callers cannot tell the two apart.
            string strCardNaiyou = "";

            if (objRec == null)
                return strCardNaiyou;

            for (int i = 0; i < objRec.Length; i++)
            {
                // Compares by value rather than text: the table's Kessaicode is converted with
                // fallback -1 and the argument with fallback 0, and the first equal entry supplies
                // its Bckessai.
                if (Util.C_Util.ToDoubleDef(objRec[i].Kessaicode, -1) == Util.C_Util.ToDoubleDef(strKessaiCD, 0))
                {
                    strCardNaiyou = objRec[i].Bckessai;
                    return strCardNaiyou;
                }
            }
            return strCardNaiyou;
        }

        /// <summary>
        /// 決済コード取得
        /// </summary>
        /// <param name="strCardNaiyou">名称</param>
        /// <returns>決済コード</returns>
        public string getKessaiCDFromCardNaiyou(string strCardNaiyou)
        {
            string strKessaiCD = "";

            if (objRec == null)
                return strKessaiCD;

            for (int i = 0; i < objRec.Length; i++)
            {
                // The reverse of getCardNaiyouFromKessaiCD: Bckessai is converted with fallback -1
                // and compared to the argument, and the matching entry's Kessaicode is returned.
                if (Util.C_Util.ToDoubleDef(objRec[i].Bckessai, -1) == Util.C_Util.ToDoubleDef(strCardNaiyou, 0))
                {
                    strKessaiCD = objRec[i].Kessaicode;
                    return strKessaiCD;
                }
            }
            return strKessaiCD;
        }

        /// <summary>
        /// 予備取得
        /// </summary>
        /// <param name="strCardNaiyou">名称</param>
        /// <returns>予備</returns>
        public string getReserveFromCardNaiyou(string strCardNaiyou)
        {
            string strReserve = "";

            if (objRec == null)
                return strReserve;

            for (int i = 0; i < objRec.Length; i++)
            {
                // Uses the same Bckessai match as getKessaiCDFromCardNaiyou, so for one argument
                // both methods read the same entry, here its Reserve.
                if (Util.C_Util.ToDoubleDef(objRec[i].Bckessai, -1) == Util.C_Util.ToDoubleDef(strCardNaiyou, 0))
                {
                    strReserve = objRec[i].Reserve;
                    return strReserve;
                }
            }
            return strReserve;
        }

        /// <summary>
        /// ユーザークラス作成
        /// </summary>
        /// <param name="pBckessai"></param>
        /// <param name="pKessainame"></param>
        /// <param name="pKessaicode"></param>
        /// <param name="pReserve"></param>
        /// <param name="intClassCnt"></param>
        public void createUserClass_2(string pBckessai, string pKessainame, string pKessaicode, string pReserve, Int32 intClassCnt)
        {
            // The same running-count append as createUserClass, but it grows only objRec_2 and
            // leaves the first table's count unchanged.
            C_ChgKessai[] tmp = new C_ChgKessai[intClassCnt];
            if (objRec_2 != null)
            {
                System.Array.Copy(objRec_2, tmp, Math.Min(objRec_2.Length, tmp.Length));
            }
            tmp[intClassCnt - 1] = new C_ChgKessai(pBckessai, pKessainame, pKessaicode, pReserve);
            objRec_2 = tmp;
        }

        /// <summary>
        /// 小売クレジット決済コード変換テーブル用
        /// </summary>
        /// <returns></returns>
        public int getCount_2()
        {
            if (objRec_2 == null)
                return 0;
            return objRec_2.Length;
        }

        /// <summary>
        /// 小売クレジット決済コード変換テーブル用
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public C_ChgKessai getInfo_2(int idx)
        {
            if (objRec_2 == null)
                return null;
            return objRec_2[idx];
        }

        /// <summary>
        /// 小売クレジット決済コード変換テーブルから
        /// </summary>
        /// <param name="strCardNo">決済コード取得</param>
        /// <returns>決済コード</returns>
        public string getKessaiCDFromCardNo(string strCardNo)
        {
            string strKessaiCD = "";

            if (objRec_2 == null)
                return strKessaiCD;

            for (int i = 0; i < objRec_2.Length; i++)
            {
                // Searches only objRec_2, so a code loaded only through createUserClass returns an
                // empty string here.
                if (Util.C_Util.ToDoubleDef(objRec_2[i].Bckessai, -1) == Util.C_Util.ToDoubleDef(strCardNo, 0))
                {
                    strKessaiCD = objRec_2[i].Kessaicode;
                    return strKessaiCD;
                }
            }
            return strKessaiCD;
        }

        /// <summary>
        /// 小売クレジット決済コード変換テーブルから
        /// </summary>
        /// <param name="strCardNo">予備取得</param>
        /// <returns>予備</returns>
        public string getReserveFromCardNo(string strCardNo)
        {
            string strReserve = "";

            if (objRec_2 == null)
                return strReserve;

            for (int i = 0; i < objRec_2.Length; i++)
            {
                // Uses the same Bckessai match as getKessaiCDFromCardNo, so both read the same
                // entry; this one returns its Reserve.
                if (Util.C_Util.ToDoubleDef(objRec_2[i].Bckessai, -1) == Util.C_Util.ToDoubleDef(strCardNo, 0))
                {
                    strReserve = objRec_2[i].Reserve;
                    return strReserve;
                }
            }
            return strReserve;
        }

        /// <summary>
        /// 小売クレジット決済コード変換テーブルから
        /// </summary>
        /// <param name="strKessaiCD">カード番号取得</param>
        /// <returns>カード番号取得</returns>
        public string getCardNoFromKessaiCD(string strKessaiCD)
        {
            string strCardNo = "";

            if (objRec_2 == null)
                return strCardNo;

            for (int i = 0; i < objRec_2.Length; i++)
            {
                // The inverse of getKessaiCDFromCardNo on the same table: Kessaicode is matched
                // and Bckessai returned. When several entries share a value, the earliest loaded
                // one wins.
                if (Util.C_Util.ToDoubleDef(objRec_2[i].Kessaicode, -1) == Util.C_Util.ToDoubleDef(strKessaiCD, 0))
                {
                    strCardNo = objRec_2[i].Bckessai;
                    return strCardNo;
                }
            }
            return strCardNo;
        }
    }
}
