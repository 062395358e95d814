/*
 * Twelve setters each store one string value into a field of objDM.HbOdds.Sho. Each follows the
 * same pattern: when strType is exactly "0" the value is passed through C_Util.ToIntDef with 0 as
 * its second argument, and any other strType stores strValue unchanged. The methods only share
 * objDM. Each call overwrites its one field, so whichever call runs last for a field sets its
 * value.
 */
using System.Data.OleDb;
using System.Data.SQLite;
using System.Windows.Forms;
using Util;

namespace HSConv
{
    internal partial class C_AccGoodsMst
    {
        /// <summary>
        /// strType is compared with the string == operator, which is ordinal and exact, so values
        /// such as " 0", "00" or null take the else branch.
        /// </summary>
        private void pdRss(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dRss = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Because the two branches assign different kinds of value, code that reads this
                // field later must handle either a converted number or raw text.
                objDM.HbOdds.Sho.dRss = strValue;
            }
        }
        private void pcyRsk(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyRsk = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.cyRsk = strValue;
            }
        }
        private void pcyRuk(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyRuk = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.cyRuk = strValue;
            }
        }
        /// <summary>
        /// Same pattern as pdRss; only the target field differs.
        /// </summary>
        private void pcyKzk(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyKzk = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.cyKzk = strValue;
            }
        }
        private void pdKzs(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dKzs = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dKzs = strValue;
            }
        }
        private void plZkf(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lZkf = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lZkf = strValue;
            }
        }
        /// <summary>
        /// The date field follows the same pattern, so with strType "0" the date text goes through
        /// the same integer conversion as the quantity fields.
        /// </summary>
        private void pdateTday(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateTday = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateTday = strValue;
            }
        }
        /// <summary>
        /// Same pattern as pdRss; only the target field differs.
        /// </summary>
        private void pcyTanaSuu(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyTanaSuu = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.cyTanaSuu = strValue;
            }
        }
        private void pcyGenZaiko(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyGenZaiko = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.cyGenZaiko = strValue;
            }
        }
        private void pcyJyuZan(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyJyuZan = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.cyJyuZan = strValue;
            }
        }
        private void pcyHatZan(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyHatZan = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.cyHatZan = strValue;
            }
        }
        /// <summary>
        /// Same pattern as pdRss and the last of the twelve; a null strValue is kept as null when
        /// strType is not "0".
        /// </summary>
        private void pcyTekisei(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.cyTekisei = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.cyTekisei = strValue;
            }
        }
    }
}
