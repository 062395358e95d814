/*
 * Copies one text value into a matching member of objDM.HbOdds.Sho, with one private setter per
 * member, each taking the value and a type flag. A flag of exactly "0" sends the value through
 * C_Util.ToIntDef with 0 as its second argument, and any other flag stores the string unchanged.
 * Each setter writes a different member and reads nothing else.
 */
using Util;

namespace HSConv
{
	using TORMETO.ApplicationIntegration;
	using System.Runtime.CompilerServices;
	internal partial class C_AccGoodsMst
	{
		private void pstrDumBuf3(string strValue, string strType)
		{
			// The test is ordinal string equality, so a null flag, "", " 0" or "00" all fall to
			// the else branch and store strValue as given.
			if ((strType == "0"))
				objDM.HbOdds.Sho.strDumBuf3 = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.strDumBuf3 = strValue;
		}

		private void pstrDumBuf4(string strValue, string strType)
		{
			if ((strType == "0"))
				objDM.HbOdds.Sho.strDumBuf4 = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.strDumBuf4 = strValue;
		}

		private void pstrDumBuf5(string strValue, string strType)
		{
			if ((strType == "0"))
				objDM.HbOdds.Sho.strDumBuf5 = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.strDumBuf5 = strValue;
		}

		private void plDumKgKbn(string strValue, string strType)
		{
			if ((strType == "0"))
				objDM.HbOdds.Sho.lDumKgKbn = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.lDumKgKbn = strValue;
		}

		private void plDumKg2Kbn(string strValue, string strType)
		{
			if ((strType == "0"))
				objDM.HbOdds.Sho.lDumKg2Kbn = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.lDumKg2Kbn = strValue;
		}

		private void plDumKg3Kbn(string strValue, string strType)
		{
			if ((strType == "0"))
				objDM.HbOdds.Sho.lDumKg3Kbn = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.lDumKg3Kbn = strValue;
		}

		private void plDumKg4Kbn(string strValue, string strType)
		{
			if ((strType == "0"))
				objDM.HbOdds.Sho.lDumKg4Kbn = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.lDumKg4Kbn = strValue;
		}

		private void plDumKg5Kbn(string strValue, string strType)
		{
			if ((strType == "0"))
				objDM.HbOdds.Sho.lDumKg5Kbn = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.lDumKg5Kbn = strValue;
		}

		private void pstrPicturePath(string strValue, string strType)
		{
			// With flag "0" the path text itself goes through C_Util.ToIntDef, so only the
			// converted result is kept, not the text.
			if ((strType == "0"))
				objDM.HbOdds.Sho.strPicturePath = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.strPicturePath = strValue;
		}

		private void plUriCalc(string strValue, string strType)
		{
			if ((strType == "0"))
				objDM.HbOdds.Sho.lUriCalc = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.lUriCalc = strValue;
		}

		private void pdUriNumCalc1(string strValue, string strType)
		{
			if ((strType == "0"))
				objDM.HbOdds.Sho.dUriNumCalc1 = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.dUriNumCalc1 = strValue;
		}

		private void pdUriNumCalc2(string strValue, string strType)
		{
			// Example: with flag "0", strValue "7" becomes C_Util.ToIntDef("7", 0), while with
			// flag "1" the member receives the text "7".
			if ((strType == "0"))
				objDM.HbOdds.Sho.dUriNumCalc2 = C_Util.ToIntDef(strValue, 0);
			else
				objDM.HbOdds.Sho.dUriNumCalc2 = strValue;
		}
	}

}
