/*
 * Holds one shared table of C_ChgTokui records, each pairing an Hstokui code with a Bctokui code,
 * and converts a code in either direction. Records are appended by createUserClass with a running
 * count. The two lookups scan the table in load order and return the first partner found, or an
 * empty string when the table is empty or nothing matches.
 */
using System;
using System.Linq;

namespace HSConv
{
    class C_ChgTokuiManager
    {
        /// <summary>
        /// ユーザークラス配列
        /// </summary>
        private C_ChgTokui[] objRec;

        /// <summary>
        /// シングルトンパターン
        /// </summary>
        private static C_ChgTokuiManager instance;
        /// <summary>
        /// Created on first access, so every loader and lookup shares one table.
        /// </summary>
        public static C_ChgTokuiManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_ChgTokuiManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// ユーザークラス作成
        /// </summary>
        /// <param name="pHstokui">Ｈ＆Ｓ得意先</param>
        /// <param name="pBctokui">BLUE CUBE得意先</param>
        /// <param name="pReserve">予備</param>
        /// <param name="intClassCnt"></param>
        public void createUserClass(string pHstokui, string pBctokui, string pReserve, Int32 intClassCnt)
        {
            // Each call reallocates the array to intClassCnt and puts the new record last, so the
            // caller passes 1, 2, 3 and so on. For example, with two records loaded, intClassCnt 3
            // keeps them at 0 and 1 and adds the new one at 2. Passing 0 throws.
            C_ChgTokui[] tmp = new C_ChgTokui[intClassCnt];
            if (objRec != null)
            {
                System.Array.Copy(objRec, tmp, Math.Min(objRec.Length, tmp.Length));
            }
            tmp[intClassCnt - 1] = new C_ChgTokui(pHstokui, pBctokui, pReserve);
            objRec = tmp;
        }

        /// <summary>
        /// 得意先ユーザークラス件数取得
        /// </summary>
        /// <returns>得意先ユーザークラスの件数</returns>
        public int getCount()
        {
            if (objRec == null)
                return 0;
            return objRec.Length;
        }

        /// <summary>
        /// 得意先ユーザークラス情報取得
        /// </summary>
        /// <param name="idx">引数の件数目の情報取得</param>
        /// <returns>得意先クラス情報</returns>
        public C_ChgTokui getInfo(int idx)
        {
            if (objRec == null)
                return null;
            // There is no range check, so idx must lie within 0..getCount()-1.
            return objRec[idx];
        }

        /// <summary>
        /// BlueCubeコード取得
        /// </summary>
        /// <param name="strHSTokui"></param>
        /// <returns></returns>
        public string getBCTokFromHsTok(string strHSTokui)
        {
            // The empty string is returned both when nothing is loaded and when no entry matches.
            string strBCTok = "";

            if (objRec == null)
                return strBCTok;

            for (int i = 0; i < objRec.Length; i++)
            {
                // Exact string equality with no trimming or numeric conversion, so leading zeros
                // and padding must match the stored code.
                if (objRec[i].Hstokui == strHSTokui)
                {
                    strBCTok = objRec[i].Bctokui;
                    return strBCTok;
                }
            }
            return strBCTok;
        }

        /// <summary>
        /// Ｈ＆Ｓ得意先コード取得
        /// </summary>
        /// <param name="strBCTok"></param>
        /// <returns></returns>
        public string getHsTokFromBCTok(string strBCTok)
        {
            string strHSTok = "";

            if (objRec == null)
                return strHSTok;

            for (int i = 0; i < objRec.Length; i++)
            {
                // The mirror of getBCTokFromHsTok. If one Bctokui is paired with several Hstokui
                // codes, the earliest loaded pair decides the result.
                if (objRec[i].Bctokui == strBCTok)
                {
                    strHSTok = objRec[i].Hstokui;
                    return strHSTok;
                }
            }
            return strHSTok;
        }
    }
}
