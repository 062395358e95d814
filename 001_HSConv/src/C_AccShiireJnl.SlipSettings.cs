using System;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.Integration;
using Util;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        /// <summary>
        /// Every setter here follows one rule: a strType of "0" stores strValue converted by
        /// ToIntDef with 0 as the argument, and any other strType, null included, stores the raw
        /// string. For example, ("12", "0") stores the number 12, while ("12", "1") stores "12".
        /// </summary>
        private void pstrTocode(String strValue, String strType)
        {
            // This is an exact string match, so " 0" or "00" take the string branch.
            if (strType == "0") objDM.HbOdds.Shiden.strTocode = strValue.ToIntDef(0);
            else objDM.HbOdds.Shiden.strTocode = strValue;
        }

        /// <summary>
        /// Same rule as pstrTocode, applied to lZeiCalc on objDM.HbOdds.Shiden.
        /// </summary>
        private void plZeiCalc(String strValue, String strType)
        {
            if (strType == "0") objDM.HbOdds.Shiden.lZeiCalc = strValue.ToIntDef(0);
            else objDM.HbOdds.Shiden.lZeiCalc = strValue;
        }

        private void plZeiHasuKeta(String strValue, String strType)
        {
            if (strType == "0") objDM.HbOdds.Shiden.lZeiHasuKeta = strValue.ToIntDef(0);
            else objDM.HbOdds.Shiden.lZeiHasuKeta = strValue;
        }

        private void plZeiHasuShori(String strValue, String strType)
        {
            if (strType == "0") objDM.HbOdds.Shiden.lZeiHasuShori = strValue.ToIntDef(0);
            else objDM.HbOdds.Shiden.lZeiHasuShori = strValue;
        }

        private void plSouko(String strValue, String strType)
        {
            if (strType == "0") objDM.HbOdds.Shiden.lSouko = strValue.ToIntDef(0);
            else objDM.HbOdds.Shiden.lSouko = strValue;
        }

        private void plNounyu(String strValue, String strType)
        {
            if (strType == "0") objDM.HbOdds.Shiden.lNounyu = strValue.ToIntDef(0);
            else objDM.HbOdds.Shiden.lNounyu = strValue;
        }

        /// <summary>
        /// The str prefix does not change the handling: a strType of "0" still stores a number.
        /// </summary>
        private void pstrSeicode(String strValue, String strType)
        {
            if (strType == "0") objDM.HbOdds.Shiden.strSeicode = strValue.ToIntDef(0);
            else objDM.HbOdds.Shiden.strSeicode = strValue;
        }

        private void plPrintKbn(String strValue, String strType)
        {
            if (strType == "0") objDM.HbOdds.Shiden.lPrintKbn = strValue.ToIntDef(0);
            else objDM.HbOdds.Shiden.lPrintKbn = strValue;
        }

        /// <summary>
        /// Unlike the other setters, this writes into the object returned by Mei(meiNo), so meiNo
        /// picks which entry changes. The strType rule stays the same.
        /// </summary>
        private void plMshu(String strValue, String strType, int meiNo)
        {
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).lMshu = strValue.ToIntDef(0);
            else objDM.HbOdds.Shiden.Mei(meiNo).lMshu = strValue;
        }
    }
}
