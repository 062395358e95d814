/*
 * Stores string values into the HbOdds.Sho fields lShiKmh1, lShiKmh2 and lShiKmh3 of the data
 * manager, converting them to integers only when the type flag is "0".
 */
using System.Windows.Forms;

using TORMETO.Pelrinix;


namespace HSConv
{
	/// <summary>
	/// 商品マスタ処理
	/// </summary>
	partial class C_AccGoodsMst
	{
		/// <summary>
		/// Taken from C_DataManager.Instance; all three setters write through it.
		/// </summary>
		private C_DataManager objDM = C_DataManager.Instance;

		public C_AccGoodsMst()
		{
		}

		private void plShiKmh1(string strValue, string strType)
		{
			// For type "0", ToIntDef is called with default 0, so text such as "abc" gives 0; any
			// other type stores the text unchanged.
			if (strType == "0")
			{
				objDM.HbOdds.Sho.lShiKmh1 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.lShiKmh1 = strValue;
			}

		}

		private void plShiKmh2(string strValue, string strType)
		{
			// Same rule as plShiKmh1, for lShiKmh2.
			if (strType == "0")
			{
				objDM.HbOdds.Sho.lShiKmh2 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.lShiKmh2 = strValue;
			}

		}


		private void plShiKmh3(string strValue, string strType)
		{
			// Same rule, for lShiKmh3.
			if (strType == "0")
			{
				objDM.HbOdds.Sho.lShiKmh3 = Util.C_Util.ToIntDef(strValue, 0);
			}
			else
			{
				objDM.HbOdds.Sho.lShiKmh3 = strValue;
			}

		}
	}
}
