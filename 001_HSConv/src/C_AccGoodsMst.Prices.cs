/*
 * Fills twelve members of objDM.HbOdds.Sho with price values, one private method per member, each
 * taking a raw string and a type code. All twelve methods use the same branch. When the type code
 * is exactly "0", the string goes through Util.C_Util.ToIntDef with 0 as its second argument and
 * that result is stored. Any other code stores the string unchanged. objDM.HbOdds.Sho must be
 * non-null before any of these runs, or the write throws.
 */
namespace HSConv {
    internal partial class C_AccGoodsMst {

        private void pcyBaraTank(string strValue, string strType)
        {
            // The == test is ordinal string equality, so codes such as "00", " 0" or null all take
            // the else branch and keep the text as given.
            if (strType == "0")
            {
                // The (int)0 is passed as ToIntDef's second argument on every conversion in this
                // file.
                objDM.HbOdds.Sho.cyBaraTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                // The raw string is assigned unchanged, so the target member must accept string
                // values as well as the converted int.
                objDM.HbOdds.Sho.cyBaraTank = strValue;
            }
        }

        /// <summary>
        /// Same branch as pcyBaraTank, but the value lands in cyCaseTank, so each Bara/Case pair is
        /// set by two separate calls.
        /// </summary>
        private void pcyCaseTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyCaseTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyCaseTank = strValue;
            }
        }

        /// <summary>
        /// The Gen setters write their own members, so calling pcyGenBaraTank leaves cyBaraTank as
        /// it was.
        /// </summary>
        private void pcyGenBaraTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyGenBaraTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyGenBaraTank = strValue;
            }
        }

        private void pcyGenCaseTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyGenCaseTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyGenCaseTank = strValue;
            }
        }

        /// <summary>
        /// Baika1 to Baika4 each have a Bara and a Case setter, so filling every tier takes eight
        /// calls with independent type codes.
        /// </summary>
        private void pcyBaika1BaraTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyBaika1BaraTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyBaika1BaraTank = strValue;
            }
        }

        private void pcyBaika1CaseTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyBaika1CaseTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyBaika1CaseTank = strValue;
            }
        }

        private void pcyBaika2BaraTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyBaika2BaraTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyBaika2BaraTank = strValue;
            }
        }

        private void pcyBaika2CaseTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyBaika2CaseTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyBaika2CaseTank = strValue;
            }
        }

        private void pcyBaika3BaraTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyBaika3BaraTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyBaika3BaraTank = strValue;
            }
        }

        private void pcyBaika3CaseTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyBaika3CaseTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyBaika3CaseTank = strValue;
            }
        }

        private void pcyBaika4BaraTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyBaika4BaraTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyBaika4BaraTank = strValue;
            }
        }

        /// <summary>
        /// Last of the twelve setters. A new price member would need another copy of this branch.
        /// </summary>
        private void pcyBaika4CaseTank(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyBaika4CaseTank = Util.C_Util.ToIntDef(strValue, (int)0);
            }
            else
            {
                objDM.HbOdds.Sho.cyBaika4CaseTank = strValue;
            }
        }
    }
}
