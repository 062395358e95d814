/*
 * Keeps C_ChgGenre entries in one static dictionary behind a lazily created singleton, and answers
 * Hsdiv/Bcgenre lookups and tax rate, flag and index queries. The dictionary exists only after
 * Instance is first read, and until then each method returns a fixed fallback. createUserClass
 * adds entries keyed by Hsdiv, setTaxInfo adds or updates by its argument, and the tax queries use
 * their argument as the key.
 */
using System.Collections.Generic;

namespace HSConv
{
    /// <summary>
    /// C_ChgGenreManagerクラス
    /// </summary>
    class C_ChgGenreManager
    {
        #region 変数宣言
        /// <summary>
        /// 取得レコードを配列に格納
        /// </summary>
        private static Dictionary<string, C_ChgGenre> objRec;
        #endregion

        #region インスタンス化処理
            private static C_ChgGenreManager instance;

            public static C_ChgGenreManager Instance
            {
                get
                {
                    // The first read creates both the dictionary and the single instance. Later
                    // reads return that same instance and dictionary.
                    if (instance == null)
                    {
                        objRec = new Dictionary<string, C_ChgGenre>();
                        instance = new C_ChgGenreManager();
                    }
                    return instance;
                }

            }
        #endregion
        #region　レコード取得

            /// <summary>
            /// 取得レコードを配列に格納
            /// </summary>
            public void createUserClass
                (string pHsdiv, string pBcgenre, string pReserve, string pTaxrate, string pTaxflag, int intClassCnt)
            {
                // Dictionary.Add throws if pHsdiv is already a key or is null, so each Hsdiv can
                // be loaded only once.
                objRec.Add(pHsdiv, new C_ChgGenre(pHsdiv, pBcgenre, pReserve, pTaxrate, pTaxflag));
            }
            /// <summary>
            /// 取得レコード件数取得
            /// </summary>          
            /// <returns>レコード件数</returns>
            public int getCount()
            {
                if (objRec == null)
                    return 0;
                else return objRec.Count;
            }
            /// <summary>
            /// 品食連分類⇒業務用分類
            /// </summary>
            /// <param name="strBunrui"></param>
            public string getGenreFromBunrui(string strBunrui)
            {
                // Before initialization this returns an empty string, but an unknown key returns
                // null, so callers see two different "not found" values.
                if (objRec == null) return "";

                if (objRec.ContainsKey(strBunrui))
                {
                    return (objRec[strBunrui].Bcgenre);
                }
                return null;
            }
        
            /// <summary>
            /// 業務用分類⇒品食連分類
            /// </summary>
            /// <param name="strGenre"></param>
            public string getBunruiFromGenre(string strGenre)
            {
                if (objRec == null) return null;
                // Scans all entries and returns the Hsdiv of the first one whose Bcgenre equals
                // strGenre by ordinal string equality. It returns null if none matches.
                foreach (KeyValuePair<string, C_ChgGenre> keyp in objRec)
                {
                    if (keyp.Value .Bcgenre == strGenre)
                        return (keyp.Value.Hsdiv);
                }

                return null;
            }
        /// <summary>
        /// 品目分類⇒消費税区分
        /// </summary>
        /// <param name="strGenre"></param>
        public int getTaxidx(string strGenre)
        {
            if (objRec == null) return 1;
            double dblTaxrate = 10;
            int intTaxflag = 0;
            if (objRec.ContainsKey(strGenre))
            {
                // A failed parse sets dblTaxrate to 0, not back to 10, so non-numeric rate text
                // ends in index 1.
                double.TryParse(objRec[strGenre].TaxRate,out dblTaxrate);
                int.TryParse(objRec[strGenre].TaxFlag, out intTaxflag);
            }
            // An absent key keeps the defaults of rate 10 and flag 0. Flag 0 always yields 1.
            // Otherwise rate 8 gives 3, rate 5 gives 2, and anything else gives 1, so rate "8"
            // with flag "1" returns 3, and rate "10" with flag "1" returns 1.
            if (intTaxflag == 0)
                return 1;
            else if (dblTaxrate == 8)
            {
                return 3;
            }
            else if (dblTaxrate == 5)
                return 2;
            else
                return 1;
        }

        /// <summary>
        /// 品目分類の消費税情報設定
        /// </summary>
        /// <param name="strGenre"></param>
        public bool setTaxInfo(string strGenre,string strTaxrate,string strTaxflag)
        {
            if (objRec == null) return false;
            
            if (!objRec.ContainsKey(strGenre))
            {
                // A new entry uses strGenre as its Hsdiv and leaves Bcgenre and Reserve empty.
                objRec.Add(strGenre, new C_ChgGenre(strGenre, "", "", strTaxrate, strTaxflag));
            }
            else
            {
                C_ChgGenre ucf = objRec[strGenre];
                ucf.TaxRate = strTaxrate;
                ucf.TaxFlag = strTaxflag;
                objRec[strGenre] = ucf;
            }
            return true;
        }
        /// <summary>
        /// 品目分類ー＞消費税率
        /// </summary>
        /// <param name="strGenre"></param>
        public string getTaxRate(string strGenre)
        {
            string strRate = "10";
            if (objRec == null) return strRate;

            if (strGenre == null) return strRate;

            if (objRec.ContainsKey(strGenre))
            {
                double dblTaxRate;
                double.TryParse(objRec[strGenre].TaxRate,out dblTaxRate);
                // Only text that parses to a number from 5 to 10 inclusive is returned, and it is
                // returned as stored. For example, "8" gives "8" and "8.0" gives "8.0", while "12"
                // or "" falls back to "10".
                if ((5 <= dblTaxRate)
                    &&(dblTaxRate <= 10))
                {
                    return objRec[strGenre].TaxRate;
                }
            }
            return strRate;
        }
        /// <summary>
        /// 品目分類ー＞消費税区分
        /// </summary>
        /// <param name="strGenre"></param>
        public string getTaxFlag(string strGenre)
        {
            string strFlag = "0";
            if (objRec == null) return strFlag;

            if (strGenre == null) return strFlag;

            if (objRec.ContainsKey(strGenre))
            {
                if ((strFlag == "0") || (strFlag == "1"))
                {
                    // An empty stored flag keeps "0". Any other stored text, including null, is
                    // returned unchanged.
                    if (objRec[strGenre].TaxFlag != "")
                        strFlag = objRec[strGenre].TaxFlag;

                    return strFlag;
                }
            }
            return strFlag;
        }
        #endregion
    }
}
