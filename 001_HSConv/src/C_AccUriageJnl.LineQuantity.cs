/*
 * Stores one field of the sales detail line chosen by meiNo in objDM.HbOdds.Uriden. Each method
 * follows the same pattern: when strType is "0" the text is converted to a number, with 0 passed
 * as the default, and otherwise the string itself is stored. The methods share no state except
 * that detail data, so the order of the calls does not matter.
 */
using System.Data.SQLite;

namespace HSConv
{
    partial class C_AccUriageJnl
    {
        /// <summary>基本情報解析</summary>
        private void pdCalc0( string strValue, string strType, int meiNo )
        {
            // Only the exact value "0" selects conversion, so any other type code, including null,
            // stores the raw text.
            if ( strType == "0" )
            {
                objDM.HbOdds.Uriden.Mei( meiNo ).dCalc0 = Util.C_Util.ToIntDef( strValue, 0 );
            }
            else
            {
                // The text is kept unconverted, so the field ends up holding either a number or a
                // string depending on strType.
                objDM.HbOdds.Uriden.Mei( meiNo ).dCalc0 = strValue;
            }
        }

        /// <summary>基本情報解析</summary>
        private void pdCalc1( string strValue, string strType, int meiNo )
        {
            if ( strType == "0" )
            {
                objDM.HbOdds.Uriden.Mei( meiNo ).dCalc1 = Util.C_Util.ToIntDef( strValue, 0 );
            }
            else
            {
                objDM.HbOdds.Uriden.Mei( meiNo ).dCalc1 = strValue;
            }
        }

        /// <summary>基本情報解析</summary>
        private void pdCalc2( string strValue, string strType, int meiNo )
        {
            if ( strType == "0" )
            {
                objDM.HbOdds.Uriden.Mei( meiNo ).dCalc2 = Util.C_Util.ToIntDef( strValue, 0 );
            }
            else
            {
                objDM.HbOdds.Uriden.Mei( meiNo ).dCalc2 = strValue;
            }
        }

        /// <summary>基本情報解析</summary>
        private void pdSuu(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // The quantity is converted as a real number, so its fractional part is kept; a
                // quantity that fails to parse becomes 0.
                objDM.HbOdds.Uriden.Mei(meiNo).dSuu = Util.C_Util.ToDoubleDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dSuu = strValue;
            }
        }

        /// <summary>基本情報解析</summary>
        private void plTani(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // The unit is converted with the integer routine, unlike the real-number
                // conversion used for dSuu.
                objDM.HbOdds.Uriden.Mei(meiNo).lTani = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lTani = strValue;
            }
        }


    }
}
