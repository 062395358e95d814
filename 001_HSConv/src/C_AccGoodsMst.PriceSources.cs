/*
 * Stores one incoming text value per call into a matching field of objDM.HbOdds.Sho, with one
 * method per field. Each method follows the same rule. When the type code is "0", the text goes
 * through Util.C_Util.ToIntDef with 0 as its second argument before being stored. For any other
 * code, the text is stored as it is. The methods touch only objDM, so a later call on the same
 * field replaces the earlier value.
 */
using TORMETO.Pelrinix.Integration;
using Util;

namespace HSConv
{
	partial class C_AccGoodsMst
	{
		void plUseTankHyo(string strValue, string strType)
		{
			// The comparison is exact string equality, so a null, empty or padded code such as "
			// 0" takes the else branch and keeps the raw text.
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseTankHyo = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseTankHyo = strValue;
			}
		}
		void plUseTankBaika(string strValue, string strType)
		{
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseTankBaika = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseTankBaika = strValue;
			}
		}
		void plUseTankRitsu(string strValue, string strType)
		{
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseTankRitsu = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseTankRitsu = strValue;
			}
		}
		void plUseGtkgKikan(string strValue, string strType)
		{
			// For example, a value "30" with type "0" reaches ToIntDef("30", 0), while the same
			// value with type "1" is stored as the string "30".
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseGtkgKikan = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseGtkgKikan = strValue;
			}
		}
		void plUseGtkgRireki(string strValue, string strType)
		{
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseGtkgRireki = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseGtkgRireki = strValue;
			}
		}
		void plUseGtkgJisseiki(string strValue, string strType)
		{
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseGtkgJisseiki = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseGtkgJisseiki = strValue;
			}
		}
		void plUseGtkgHyo(string strValue, string strType)
		{
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseGtkgHyo = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseGtkgHyo = strValue;
			}
		}
		void plUseGtkgURireki(string strValue, string strType)
		{
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseGtkgURireki = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseGtkgURireki = strValue;
			}
		}
		void plUseGtkgUJisseki(string strValue, string strType)
		{
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseGtkgUJisseki = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseGtkgUJisseki = strValue;
			}
		}
		void plUseGtkgGtkg(string strValue, string strType)
		{
			if (strType == "0") {
				objDM.HbOdds.Sho.lUseGtkgGtkg = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUseGtkgGtkg = strValue;
			}
		}
		void pstrShiire(string strValue, string strType)
		{
			// The str prefix on this field does not change the branch, so type "0" still stores
			// the ToIntDef result here.
			if (strType == "0") {
				objDM.HbOdds.Sho.strShiire = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.strShiire = strValue;
			}
		}
		void plUriKm0(string strValue, string strType)
		{
			if (strType == "0") {
				objDM.HbOdds.Sho.lUriKm0 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else {
				objDM.HbOdds.Sho.lUriKm0 = strValue;
			}
		}
	}
}
