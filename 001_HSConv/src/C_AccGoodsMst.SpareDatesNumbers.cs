/*
 * Twelve private setters, each copying one incoming text value into the field of the same name on
 * objDM.HbOdds.Sho. The strType code picks the stored form: "0" stores the result of
 * C_Util.ToIntDef on the text, with 0 as its second argument, and any other code stores the text
 * unchanged. Each method writes only its own field, so no call depends on another or on call
 * order.
 */
using Util;

namespace HSConv
{
    partial class C_AccGoodsMst
    {
        /// <summary>
        /// The type test is an exact string comparison, so "0" converts, while "00", " 0", "" or
        /// null all take the else branch and keep the raw string.
        /// </summary>
        private void pdateDumDat(string strValue, string strType)
        {
            if (strType == "0")
            {
                // The same field can hold either a converted number or a string depending on
                // strType, so code reading it later must handle both forms.
                objDM.HbOdds.Sho.dateDumDat = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateDumDat = strValue;
            }
        }

        /// <summary>
        /// Same pattern as pdateDumDat, but targets the second of the numbered dateDumDat fields;
        /// the third to fifth below follow suit.
        /// </summary>
        private void pdateDumDat2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateDumDat2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateDumDat2 = strValue;
            }
        }

        private void pdateDumDat3(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateDumDat3 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateDumDat3 = strValue;
            }
        }

        private void pdateDumDat4(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateDumDat4 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateDumDat4 = strValue;
            }
        }

        private void pdateDumDat5(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateDumDat5 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateDumDat5 = strValue;
            }
        }

        /// <summary>
        /// The dDumKg group repeats the date setters' rule: "0" stores the ToIntDef result,
        /// anything else stores strValue as given.
        /// </summary>
        private void pdDumKg(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dDumKg = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dDumKg = strValue;
            }
        }

        private void pdDumKg2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dDumKg2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dDumKg2 = strValue;
            }
        }

        private void pdDumKg3(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dDumKg3 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dDumKg3 = strValue;
            }
        }

        private void pdDumKg4(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dDumKg4 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dDumKg4 = strValue;
            }
        }

        private void pdDumKg5(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dDumKg5 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dDumKg5 = strValue;
            }
        }

        /// <summary>
        /// The conversion is applied even though this field's name begins with str, so a "0" type
        /// code stores a number here too.
        /// </summary>
        private void pstrDumBuf(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strDumBuf = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.strDumBuf = strValue;
            }
        }

        /// <summary>
        /// Last setter; like the rest it overwrites the field on every call, so the value from the
        /// latest call is the one kept.
        /// </summary>
        private void pstrDumBuf2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strDumBuf2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.strDumBuf2 = strValue;
            }
        }
    }
}
