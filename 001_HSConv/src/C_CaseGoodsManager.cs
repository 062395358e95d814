/*
 * Holds one shared in-memory list of C_CaseGoods records and finds them by position or by case
 * code. Callers build the list by calling createUserClass once per record with a running count,
 * then read it through getCount, getInfo or getInfoFromGcode. All of these work on the same array
 * held by the single instance.
 */
using System;
using System.Linq;

namespace HSConv
{
    class C_CaseGoodsManager
    {
        /// <summary>
        /// 商品ユーザークラス配列
        /// </summary>
        private C_CaseGoods[] objRec;

        /// <summary>
        /// シングルトンパターン
        /// </summary>
        private static C_CaseGoodsManager instance;
        /// <summary>
        /// Created on first access and reused afterwards, so every caller reads and extends the
        /// same array.
        /// </summary>
        public static C_CaseGoodsManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_CaseGoodsManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// ユーザークラス作成
        /// </summary>
        /// <param name="pCaseGCD">ケースコード</param>
        /// <param name="pGCD">品番</param>
        /// <param name="pGName">品名</param>
        /// <param name="pIrisu">入数</param>
        /// <param name="pUnitPrice">値段</param>
        /// <param name="pGenka">原価</param>
        /// <param name="intClassCnt">件数</param>
        public void createUserClass(string pCaseGCD, string pGCD, string pGName, Int32 pIrisu, Int32 pUnitPrice, Int32 pGenka, Int32 intClassCnt)
        {
            // The array is rebuilt on every call and the new record goes in the last slot, so
            // intClassCnt must be the count including this record: with two records loaded,
            // passing 3 copies both and stores the new one at index 2. A smaller count drops
            // trailing records, and 0 throws because index -1 is out of range.
            C_CaseGoods[] tmp = new C_CaseGoods[intClassCnt];
            if (objRec != null)
            {
                System.Array.Copy(objRec, tmp, Math.Min(objRec.Length, tmp.Length));
            }
            tmp[intClassCnt - 1] = new C_CaseGoods(pCaseGCD, pGCD, pGName, pIrisu, pUnitPrice, pGenka);
            objRec = tmp;
        }

        /// <summary>
        /// 商品件数取得
        /// </summary>
        /// <returns>商品件数</returns>
        public int getCount()
        {
            if (objRec == null)
                return 0;
            return objRec.Length;
        }

        /// <summary>
        /// 商品情報取得
        /// </summary>
        /// <param name="idx">引数件数</param>
        /// <returns>引数の件数目の商品情報を返す</returns>
        public C_CaseGoods getInfo(int idx)
        {
            if (objRec == null)
                return null;
            // idx is not checked, so it must lie within 0..getCount()-1 or the array access
            // throws.
            return objRec[idx];
        }

        /// <summary>
        /// ケース商品Gコード検索
        /// </summary>
        /// <param name="strCaseGCD">引数のケース商品Gコードの情報を取得する</param>
        /// <returns>引数のケースGコードの情報、存在しない場合はnullを返す</returns>
        public C_CaseGoods getInfoFromGcode(string strCaseGCD)
        {
            if (objRec == null)
                return null;

            for (int i = 0; i < objRec.Length; i++)
            {
                // Plain string equality, case-sensitive and untrimmed; the first match in load
                // order is returned.
                if (strCaseGCD == objRec[i].StrCaseGCD)
                {
                    return objRec[i];
                }
            }
            return null;
        }
    }
}
