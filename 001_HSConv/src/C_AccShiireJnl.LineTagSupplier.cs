/*
 * Writes one incoming value into a detail row, selected by meiNo, of the record held by the shared
 * data manager; a type flag decides whether the value is stored as an integer or as the original
 * text.
 */
using System.Data.SQLite;
using System.Data.Odbc;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        /// <summary>
        /// Singleton instance, so both setters write into the same object that other code gets from
        /// C_DataManager.Instance.
        /// </summary>
        C_DataManager objDM = C_DataManager.Instance;

        /// <summary>
        /// 付箋のチェック
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void plFusen(string strValue, string strType, int meiNo)
        {
            // Type "0" stores the value after conversion through ToIntDef with 0 as its default;
            // any other type stores the text unchanged.
            if (strType == "0")
                objDM.HbOdds.Shiden.Mei(meiNo).lFusen = Util.C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Shiden.Mei(meiNo).lFusen = strValue;
        }
        /// <summary>
        /// 仕入区分(法人版)
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pstrShiire(string strValue, string strType, int meiNo)
        {
            // Same type-flag rule as plFusen, applied to strShiire of the row chosen by meiNo.
            if (strType == "0")
                objDM.HbOdds.Shiden.Mei(meiNo).strShiire = Util.C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Shiden.Mei(meiNo).strShiire = strValue;
        }
    }
}
