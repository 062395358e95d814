/*
 * Copies a text value into a field of objDM.HbOdds.Sho, with one setter per field. The strType
 * flag picks the form that is stored: "0" stores a number converted from strValue, and any other
 * flag stores strValue as text. The target fields therefore take either a number or a string. The
 * setters share no state beyond objDM and do not depend on call order.
 */
using System.Data.SQLite;

namespace HSConv
{
	partial class C_AccGoodsMst
	{
		/// <summary>
		/// The strType comparison is exact and case-sensitive. A null flag, or " 0", takes the text
		/// branch, so strType "1" with strValue "15" stores the string "15".
		/// </summary>
		void pdateUriDateCalc3(string strValue, string strType)
		{
			if (strType == "0")
			{
				// The conversion goes through ToIntDef, which is given 0 as its default argument.
				objDM.HbOdds.Sho.dateUriDateCalc3 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.dateUriDateCalc3 = strValue;
			}
		}
		void pdateUriDateCalc4(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.dateUriDateCalc4 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.dateUriDateCalc4 = strValue;
			}
		}
		void pdateUriDateCalc5(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.dateUriDateCalc5 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.dateUriDateCalc5 = strValue;
			}
		}
		/// <summary>
		/// Each dateUriDateCalc setter from 3 to 8 uses the same branch and differs only in the
		/// field it writes.
		/// </summary>
		void pdateUriDateCalc6(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.dateUriDateCalc6 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.dateUriDateCalc6 = strValue;
			}
		}
		void pdateUriDateCalc7(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.dateUriDateCalc7 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.dateUriDateCalc7 = strValue;
			}
		}
		void pdateUriDateCalc8(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.dateUriDateCalc8 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.dateUriDateCalc8 = strValue;
			}
		}

		/// <summary>
		/// The strUriStrCalc setters, numbered 1 to 6, follow the same flag rule. A "0" flag makes
		/// them store a number, even though the field names start with str.
		/// </summary>
		void pstrUriStrCalc1(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.strUriStrCalc1 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.strUriStrCalc1 = strValue;
			}
		}
		void pstrUriStrCalc2(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.strUriStrCalc2 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.strUriStrCalc2 = strValue;
			}
		}
		void pstrUriStrCalc3(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.strUriStrCalc3 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.strUriStrCalc3 = strValue;
			}
		}
		void pstrUriStrCalc4(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.strUriStrCalc4 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.strUriStrCalc4 = strValue;
			}
		}
		void pstrUriStrCalc5(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.strUriStrCalc5 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.strUriStrCalc5 = strValue;
			}
		}
		/// <summary>
		/// This is the last setter in the file, and it writes strUriStrCalc6 the same way.
		/// </summary>
		void pstrUriStrCalc6(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.strUriStrCalc6 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.strUriStrCalc6 = strValue;
			}
		}
	}
}
