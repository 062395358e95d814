/*
 * Copies one incoming text value into a single field of the shared objDM.HbOdds.Sho object, with
 * one private setter per field and all of them written on the same pattern. A type flag picks the
 * stored form: "0" stores an integer produced by C_Util.ToIntDef, and any other flag keeps the
 * text unchanged. No method returns a value or checks its input. The only effect is the write on
 * the shared object, so the last call for a field wins.
 */
using System;
using Util;
using System.Windows.Forms;

namespace HSConv
{
    partial class C_AccGoodsMst
    {
        /// <summary>
        /// One field receives an int on one branch and a string on the other, so its declared type
        /// must accept both, and code reading lUriKm1 may find either form.
        /// </summary>
        private void plUriKm1(String strValue, String strType)
        {
            // The test is an ordinal, case-sensitive string comparison, so only exactly "0"
            // converts; null, "00" or " 0" fall through to the text branch.
            if (strType == "0")
            {
                // For example, strValue "12" with strType "0" stores the result of ToIntDef("12",
                // 0), with 0 given as its second argument.
                objDM.HbOdds.Sho.lUriKm1 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // With strType "1", strValue "12" is stored as the text "12", and a null strValue
                // is assigned as it is.
                objDM.HbOdds.Sho.lUriKm1 = strValue;
            }
        }

        private void plUriKm2(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriKm2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lUriKm2 = strValue;
            }
        }

        private void plUriKm3(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriKm3 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lUriKm3 = strValue;
            }
        }

        /// <summary>
        /// The Kmh setters follow the Km ones exactly and differ only in the target field.
        /// </summary>
        private void plUriKmh0(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriKmh0 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lUriKmh0 = strValue;
            }
        }

        private void plUriKmh1(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriKmh1 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lUriKmh1 = strValue;
            }
        }

        private void plUriKmh2(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriKmh2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lUriKmh2 = strValue;
            }
        }

        private void plUriKmh3(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriKmh3 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lUriKmh3 = strValue;
            }
        }

        /// <summary>
        /// The Shi setters repeat the same rule for the lShi fields of the same Sho object.
        /// </summary>
        private void plShiKm0(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lShiKm0 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lShiKm0 = strValue;
            }
        }

        private void plShiKm1(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lShiKm1 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lShiKm1 = strValue;
            }
        }

        private void plShiKm2(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lShiKm2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lShiKm2 = strValue;
            }
        }

        private void plShiKm3(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lShiKm3 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lShiKm3 = strValue;
            }
        }

        /// <summary>
        /// lShiKmh0 likewise takes an integer only when strType is exactly "0".
        /// </summary>
        private void plShiKmh0(String strValue, String strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lShiKmh0 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lShiKmh0 = strValue;
            }
        }
    }
}
