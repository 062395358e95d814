/*
 * Writes one incoming string into one field of the row returned by objDM.HbOdds.Shiden.Mei(meiNo),
 * with one method per field. The strType flag decides whether the field receives an integer
 * conversion or the unchanged string.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using System.Windows;

using System.Data.SQLite;
using Util;

namespace HSConv
{
  partial class C_AccShiireJnl
  {
    private void pdateDateCalc7(string strValue, string strType, int meiNo)
    {
      // Flag "0" selects numeric storage, so "12" is stored as 12, with 0 passed to
      // C_Util.ToIntDef as the fallback. Any other flag, null included, keeps the string.
      if (strType == "0")
      {
        objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc7 = C_Util.ToIntDef(strValue, 0);
      }
      else
      {
        objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc7 = strValue;
      }
    }
    /// <summary>
    /// Same flag rule, writing dateDateCalc8.
    /// </summary>
    private void pdateDateCalc8(string strValue, string strType, int meiNo)
    {
      if (strType == "0")
      {
        objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc8 = C_Util.ToIntDef(strValue, 0);
      }
      else
      {
        objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc8 = strValue;
      }
    }
    /// <summary>
    /// Same flag rule, writing strStrCalc1.
    /// </summary>
    private void pstrStrCalc1(string strValue, string strType, int meiNo)
    {
      if (strType == "0")
      {
        objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc1 = C_Util.ToIntDef(strValue, 0);
      }
      else
      {
        objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc1 = strValue;
      }
    }
    /// <summary>
    /// Same flag rule, writing strStrCalc2.
    /// </summary>
    private void pstrStrCalc2(string strValue, string strType, int meiNo)
    {
      if (strType == "0")
      {
        objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc2 = C_Util.ToIntDef(strValue, 0);
      }
      else
      {
        objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc2 = strValue;
      }
    }
    /// <summary>
    /// Same flag rule, writing strStrCalc3.
    /// </summary>
    private void pstrStrCalc3(string strValue, string strType, int meiNo)
    {
      if (strType == "0")
      {
        objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc3 = C_Util.ToIntDef(strValue, 0);
      }
      else
      {
        objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc3 = strValue;
      }
    }
  }
}
