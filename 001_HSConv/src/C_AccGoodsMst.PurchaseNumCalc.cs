/*
 * Each private method takes one text value and a type code, and writes the value into one field of
 * objDM.HbOdds.Sho. That object is the only state the methods share, and each method targets its
 * own field. The type code picks the stored form: the exact string "0" stores the value passed
 * through Util.C_Util.ToIntDef with 0 as its second argument, and any other code stores the text
 * unchanged. No method reads a field or calls another, so the calls can come in any order, and a
 * repeated call to the same method overwrites the earlier value.
 */
using System.Data.SQLite;

namespace HSConv
{
    partial class C_AccGoodsMst
    {

        /// <summary>
        /// 売上単価10
        /// </summary>
        private void plUriCalcShoKeta10(string strValue, string strType)
        {
            // C# string equality is ordinal and exact, so codes such as " 0", "00" or null do not
            // match and fall to the raw-text branch.
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta10 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Any code other than "0" keeps strValue as given, with no trimming or parsing, so
                // a null strValue is stored here as null.
                objDM.HbOdds.Sho.lUriCalcShoKeta10 = strValue;
            }
        }

        /// <summary>
        /// 売上単価11
        /// </summary>
        private void plUriCalcShoKeta11(string strValue, string strType)
        {
            // This follows the same rule as lUriCalcShoKeta10: strValue "120" with strType "0"
            // goes through ToIntDef, while strType "1" stores the text "120".
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta11 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta11 = strValue;
            }
        }

        /// <summary>
        /// 売上単価12
        /// </summary>
        private void plUriCalcShoKeta12(string strValue, string strType)
        {
            // This writes lUriCalcShoKeta12, and only the target field differs from the two
            // methods above.
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta12 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta12 = strValue;
            }
        }

        /// <summary>
        /// 仕入額
        /// </summary>
        private void plShiCalc(string strValue, string strType)
        {
            // The purchase amount lShiCalc follows the same split between the converted value and
            // the raw text.
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lShiCalc = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lShiCalc = strValue;
            }
        }

        /// <summary>
        /// 仕入計算数量1の四捨五入を先にする原価
        /// </summary>
        private void pdShiNumCalc1(string strValue, string strType)
        {
            // dShiNumCalc1 through dShiNumCalc8 each have their own method with this same body,
            // and the numbered suffix is the only thing that selects the field.
            if (strType == "0")
            {
                // The "0" path uses the same ToIntDef call with fallback argument 0 as the other
                // methods, not a separate conversion.
                objDM.HbOdds.Sho.dShiNumCalc1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dShiNumCalc1 = strValue;
            }
        }

        /// <summary>
        /// 仕入計算数量2の四捨五入を先にする原価
        /// </summary>
        private void pdShiNumCalc2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dShiNumCalc2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dShiNumCalc2 = strValue;
            }
        }

        /// <summary>
        /// 仕入計算数量3の四捨五入を先にする原価
        /// </summary>
        private void pdShiNumCalc3(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dShiNumCalc3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dShiNumCalc3 = strValue;
            }
        }

        /// <summary>
        /// 仕入計算数量4の四捨五入を先にする原価
        /// </summary>
        private void pdShiNumCalc4(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dShiNumCalc4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dShiNumCalc4 = strValue;
            }
        }

        /// <summary>
        /// 仕入計算数量5の四捨五入を先にする原価
        /// </summary>
        private void pdShiNumCalc5(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dShiNumCalc5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dShiNumCalc5 = strValue;
            }
        }

        /// <summary>
        /// 仕入計算数量6の四捨五入を先にする原価
        /// </summary>
        private void pdShiNumCalc6(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dShiNumCalc6 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dShiNumCalc6 = strValue;
            }
        }

        /// <summary>
        /// 仕入計算数量7の四捨五入を先にする原価
        /// </summary>
        private void pdShiNumCalc7(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dShiNumCalc7 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dShiNumCalc7 = strValue;
            }
        }

        /// <summary>
        /// 仕入計算数量8の四捨五入を先にする原価
        /// </summary>
        private void pdShiNumCalc8(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dShiNumCalc8 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // A call here changes only dShiNumCalc8, and fields 1 to 7 keep whatever their own
                // methods last stored.
                objDM.HbOdds.Sho.dShiNumCalc8 = strValue;
            }
        }

    }
}
