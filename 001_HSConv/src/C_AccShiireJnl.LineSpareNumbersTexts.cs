/*
 * Stores one text value into one of five spare fields of the entry returned by
 * objDM.HbOdds.Shiden.Mei(meiNo), with one private method per field. In each method, strType
 * chooses the form: "0" converts the text to an int, and any other value keeps the string. The
 * same field can therefore hold either form, depending on the code passed in.
 */
using Util;

namespace HSConv
{
	/// <summary>
	/// C_AccShiireJnl の概要の説明です。
	/// </summary>
	internal partial class C_AccShiireJnl
	{
		/// <summary>
		/// 共通宣言
		/// </summary>
		private void pdDumKg4(string strValue,string strType,int meiNo)
		{
            // Only the exact string "0" selects conversion; null, empty or any other code goes to
            // the else branch and stores the text unchanged.
            if (strType == "0")
            {
                // Passes 0 as the default argument to C_Util.ToIntDef and stores its int result,
                // not the original text.
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg4 = strValue;
            }

		}

		/// <summary>
		/// 共通宣言
		/// </summary>
		private void pdDumKg5(string strValue,string strType,int meiNo)
		{
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg5 = strValue;
            }

		}

		/// <summary>
		/// 共通宣言
		/// </summary>
		private void pstrDumBuf(string strValue,string strType,int meiNo)
		{
		    if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf = strValue;
            }

		}

		/// <summary>
		/// 共通宣言
		/// </summary>
		private void pstrDumBuf2(string strValue,string strType,int meiNo)
		{
         
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf2 = strValue;
            }

		}

		/// <summary>
		/// 共通宣言
		/// </summary>
		private void pstrDumBuf3(string strValue,string strType,int meiNo)
		{
		    if (strType == "0")
            {
                // Uses the same branching as the other four methods, so a change to the type codes
                // must be made in all five.
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf3 = strValue;
            }
    }
	}
}
