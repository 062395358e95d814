/*
 * Five matching setters write a value into one of the dateDateCalc2 through dateDateCalc6 slots of
 * line item meiNo under objDM.HbOdds.Uriden. Each converts the text to an integer when the type
 * code is "0" and stores the raw string otherwise, so the same slot can end up holding either
 * form.
 */
using System.Windows.Forms;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.Integration;
using Util;

namespace HSConv
{
    partial class C_AccUriageJnl
    {
	private void pdateDateCalc2(string strValue, string strType, int meiNo) {
		// Only the exact code "0" takes the numeric path; any other code, including null, stores
		// the text unchanged.
		if (strType == "0") {
			// ToIntDef is given 0 as its fallback default.
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc2 = Util.C_Util.ToIntDef(strValue, 0);
		} else {
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc2 = strValue;
		}
	}
	private void pdateDateCalc3(string strValue, string strType, int meiNo) {
		if (strType == "0") {
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc3 = Util.C_Util.ToIntDef(strValue, 0);
		} else {
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc3 = strValue;
		}
	}
	private void pdateDateCalc4(string strValue, string strType, int meiNo) {
		if (strType == "0") {
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc4 = Util.C_Util.ToIntDef(strValue, 0);
		} else {
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc4 = strValue;
		}
	}
	private void pdateDateCalc5(string strValue, string strType, int meiNo) {
		if (strType == "0") {
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc5 = Util.C_Util.ToIntDef(strValue, 0);
		} else {
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc5 = strValue;
		}
	}
	/// <summary>
	/// Same branching as the setters above, applied to slot 6.
	/// </summary>
	private void pdateDateCalc6(string strValue, string strType, int meiNo) {
		if (strType == "0") {
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc6 = Util.C_Util.ToIntDef(strValue, 0);
		} else {
			objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc6 = strValue;
		}
	}
    }
}
