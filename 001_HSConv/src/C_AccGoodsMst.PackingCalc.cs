/*
 * Twelve private setters each copy one incoming string into its own member of objDM.HbOdds.Sho,
 * the object they all write through. Each takes the raw text and a type flag. When the flag is
 * exactly "0", the text is passed to Util.C_Util.ToIntDef with 0 as the second argument, and that
 * result is stored. Any other flag, including null, stores the text unchanged. None of them read
 * the current value or depend on call order, so the last call for a member wins.
 */
using TORMETO.ApplicationIntegration;
using System.Windows.Forms;
using Util;

namespace HSConv
{
    partial class C_AccGoodsMst
    {
        private void plCaseKgKbn(string strValue, string strType)
        {
            // The string comparison is ordinal and case-sensitive, so flags such as "00" or " 0"
            // take the string branch.
            if (strType == "0") objDM.HbOdds.Sho.lCaseKgKbn = Util.C_Util.ToIntDef(strValue, 0);            
            else objDM.HbOdds.Sho.lCaseKgKbn = strValue;

        }
        private void plIriSuu(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.lIriSuu = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.lIriSuu = strValue;
        }
        private void plUriUseCalc(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.lUriUseCalc = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.lUriUseCalc = strValue;
        }
        /// <summary>
        /// The d-prefixed members go through the same ToIntDef call as the l-prefixed ones when the
        /// flag is "0", not through a separate conversion.
        /// </summary>
        private void pdUriCalc1(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.dUriCalc1 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.dUriCalc1 = strValue;
        }
        private void pdUriCalc2(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.dUriCalc2 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.dUriCalc2 = strValue;
        }
        private void pdUriCalc3(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.dUriCalc3 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.dUriCalc3 = strValue;
        }
        /// <summary>
        /// This and the next three setters write to their own Sho members, apart from the Uri ones,
        /// so setting one group leaves the other untouched.
        /// </summary>
        private void plShiUseCalc(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.lShiUseCalc = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.lShiUseCalc = strValue;
        }
        private void pdShiCalc1(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.dShiCalc1 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.dShiCalc1 = strValue;
        }
        private void pdShiCalc2(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.dShiCalc2 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.dShiCalc2 = strValue;
        }
        private void pdShiCalc3(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.dShiCalc3 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.dShiCalc3 = strValue;
        }
        /// <summary>
        /// With a flag of "1", the text "2" is stored as the string "2" rather than converted.
        /// </summary>
        private void plTankShoKeta(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.lTankShoKeta = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.lTankShoKeta = strValue;
        }
        /// <summary>
        /// This one follows the same flag rule as the rest, so a new member would repeat this
        /// pattern against its own Sho member.
        /// </summary>
        private void plSuuShoKeta(string strValue, string strType)
        {
            if (strType == "0") objDM.HbOdds.Sho.lSuuShoKeta = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Sho.lSuuShoKeta = strValue;
        }
    }
}
