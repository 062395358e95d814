/*
 * Writes single values into the fields of objDM.HbOdds.Sho, with one private setter per field,
 * each taking the value as text plus a mode string. Every setter branches the same way: mode "0"
 * converts the text to a number before storing it, and any other mode, including null or empty,
 * stores the text unchanged. Each setter writes a different field and reads nothing else, so they
 * can be called in any order, and calling one twice keeps only the last value.
 */
namespace HSConv
{
    using Util;

    internal partial class C_AccGoodsMst
    {
        /// <summary>
        /// Mode "0" stores the result of C_Util.ToIntDef with 0 as its fallback argument, so text
        /// "2" in mode "0" becomes the number 2, while "2" in mode "1" stays the string "2".
        /// </summary>
        private void plSuuShoShori(string strValue, string strType)
        {
            // The mode is compared by exact string equality, so values such as " 0" or "00" take
            // the text branch.
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.lSuuShoShori = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // The raw text is assigned as it is, so the field has to accept both numbers and
                // strings, and no trimming or validation happens here.
                this.objDM.HbOdds.Sho.lSuuShoShori = strValue;
            }
        }

        private void plCalcType(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.lCalcType = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.lCalcType = strValue;
            }
        }

        /// <summary>
        /// The text branch matches the other setters, so "1.5" in any mode other than "0" is stored
        /// as the string "1.5".
        /// </summary>
        private void pdCalcKeisu(string strValue, string strType)
        {
            if (strType == "0")
            {
                // In mode "0" the coefficient is converted as a real number so that its fractional
                // part is kept.
                this.objDM.HbOdds.Sho.dCalcKeisu = C_Util.ToDoubleDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dCalcKeisu = strValue;
            }
        }

        private void plKgHasuKeta(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.lKgHasuKeta = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.lKgHasuKeta = strValue;
            }
        }

        private void plKgHasuShori(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.lKgHasuShori = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.lKgHasuShori = strValue;
            }
        }

        private void plZeiKbn(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.lZeiKbn = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.lZeiKbn = strValue;
            }
        }

        private void plZeiRitsu(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.lZeiRitsu = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.lZeiRitsu = strValue;
            }
        }

        private void plUseTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.lUseTank = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.lUseTank = strValue;
            }
        }

        private void plUseGtkg(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.lUseGtkg = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.lUseGtkg = strValue;
            }
        }

        private void plUseReki(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.lUseReki = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.lUseReki = strValue;
            }
        }

        /// <summary>
        /// Mode "0" goes through ToIntDef here as well, so this field receives an integer rather
        /// than a parsed date.
        /// </summary>
        private void pdateLastShiDate(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.dateLastShiDate = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dateLastShiDate = strValue;
            }
        }

        /// <summary>
        /// Mode "0" converts through the same integer routine as the other setters, not the
        /// real-number routine that pdCalcKeisu uses.
        /// </summary>
        private void pcyLastShiTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.cyLastShiTank = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.cyLastShiTank = strValue;
            }
        }
    }
}
