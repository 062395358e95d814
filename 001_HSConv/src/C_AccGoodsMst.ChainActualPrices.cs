/*
 * Twelve private setters, one per field of objDM.HbOdds.Sho, each store a single incoming text
 * value on that shared object. Every setter follows the same rule: when strType is "0" the field
 * gets the result of Util.C_Util.ToIntDef(strValue, 0), and otherwise it gets strValue itself. The
 * setters read and write nothing besides their own field, so they can be called in any order.
 */
namespace HSConv
{
	using System.Windows.Forms;

	internal partial class C_AccGoodsMst
	{
		private void pcyBaika5BaraTank(string strValue, string strType)
		{
			// String == compares by value and is case-sensitive, so only exactly "0" takes the
			// conversion path; null, an empty string or " 0" fall through to the raw assignment.
			if (strType == "0")
			{
				// 0 is passed as ToIntDef's second argument, so the conversion rests on that
				// helper's handling of blank or non-numeric text.
				objDM.HbOdds.Sho.cyBaika5BaraTank = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				// The text is stored unchanged, including null or an empty string.
				objDM.HbOdds.Sho.cyBaika5BaraTank = strValue;
			}
		}

		private void pcyBaika5CaseTank(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.cyBaika5CaseTank = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.cyBaika5CaseTank = strValue;
			}
		}

		private void pcyChainBaika(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.cyChainBaika = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.cyChainBaika = strValue;
			}
		}

		private void plChainBaikaKeta(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.lChainBaikaKeta = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.lChainBaikaKeta = strValue;
			}
		}

		private void pcyHyokaTank(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.cyHyokaTank = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.cyHyokaTank = strValue;
			}
		}

		/// <summary>
		/// Despite the str prefix, strTek obeys the same rule, so a "0" type stores the converted
		/// number here too.
		/// </summary>
		private void pstrTek(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.strTek = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.strTek = strValue;
			}
		}

		private void pcyJissekiUriBaraTank(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.cyJissekiUriBaraTank = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.cyJissekiUriBaraTank = strValue;
			}
		}

		private void pcyJissekiUriCaseTank(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.cyJissekiUriCaseTank = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.cyJissekiUriCaseTank = strValue;
			}
		}

		private void pcyJissekiShiBaraTank(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.cyJissekiShiBaraTank = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.cyJissekiShiBaraTank = strValue;
			}
		}

		private void pcyJissekiShiCaseTank(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.cyJissekiShiCaseTank = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.cyJissekiShiCaseTank = strValue;
			}
		}

		private void pcyJissekiGenBaraTank(string strValue, string strType)
		{
			if (strType == "0")
			{
				objDM.HbOdds.Sho.cyJissekiGenBaraTank = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.cyJissekiGenBaraTank = strValue;
			}
		}

		private void pcyJissekiGenCaseTank(string strValue, string strType)
		{
			if (strType == "0")
			{
				// For example, ("250", "1") stores the string "250", while ("250", "0") stores
				// whatever ToIntDef returns for "250".
				objDM.HbOdds.Sho.cyJissekiGenCaseTank = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.cyJissekiGenCaseTank = strValue;
			}
		}
	}
}
