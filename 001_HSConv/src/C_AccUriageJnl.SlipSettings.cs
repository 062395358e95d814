// 当プロジェクトインクルード
using Util;

namespace HSConv
{
    partial class C_AccUriageJnl 
    {
        #region Accessバージョンでのレコードセットカラムに値をセットする
        /// <summary>
        /// Sets strTocode on the Uriden record held in objDM.HbOdds. When strType is exactly "0",
        /// strValue is passed through C_Util.ToIntDef with 0 as its second argument. Any other
        /// strType, including null, stores strValue as the raw string. The setters below follow the
        /// same two-way rule, each for its own field.
        /// </summary>
        private void pstrTocode(string strValue, string strType)
        {
            if (strType == "0")
                objDM.HbOdds.Uriden.strTocode = C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Uriden.strTocode = strValue;
        }

        private void plZeiCalc(string strValue, string strType)
        {
            // Same rule, for lZeiCalc: only "0" takes the numeric branch.
            if (strType == "0")
                objDM.HbOdds.Uriden.lZeiCalc = C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Uriden.lZeiCalc = strValue;
        }

        private void plZeiHasuKeta(string strValue, string strType)
        {
            // Same rule, for lZeiHasuKeta.
            if (strType == "0")
                objDM.HbOdds.Uriden.lZeiHasuKeta = C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Uriden.lZeiHasuKeta = strValue;
        }

        private void plZeiHasuShori(string strValue, string strType)
        {
            // Same rule, for lZeiHasuShori.
            if (strType == "0")
                objDM.HbOdds.Uriden.lZeiHasuShori = C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Uriden.lZeiHasuShori = strValue;
        }

        private void plSouko(string strValue, string strType)
        {
            // Same rule, for lSouko.
            if (strType == "0")
                objDM.HbOdds.Uriden.lSouko = C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Uriden.lSouko = strValue;
        }

        private void plNounyu(string strValue, string strType)
        {
            // Same rule, for lNounyu.
            if (strType == "0")
                objDM.HbOdds.Uriden.lNounyu = C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Uriden.lNounyu = strValue;
        }

        private void pstrSeicode(string strValue, string strType)
        {
            // Same rule, for strSeicode, even though its name starts with str like strTocode.
            if (strType == "0")
                objDM.HbOdds.Uriden.strSeicode = C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Uriden.strSeicode = strValue;
        }

        private void plPrintKbn(string strValue, string strType)
        {
            // Same rule, for lPrintKbn.
            if (strType == "0")
                objDM.HbOdds.Uriden.lPrintKbn = C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Uriden.lPrintKbn = strValue;
        }

        private void plMshu(string strValue, string strType, int meiNo)
        {
            // Unlike the header setters, this writes lMshu on the detail entry that Mei(meiNo)
            // returns. meiNo is passed straight to Mei here, without a range check, so the caller
            // must supply a valid detail number.
            if (strType == "0")
                objDM.HbOdds.Uriden.Mei(meiNo).lMshu = C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Uriden.Mei(meiNo).lMshu = strValue;
        }
        #endregion
    }
}
