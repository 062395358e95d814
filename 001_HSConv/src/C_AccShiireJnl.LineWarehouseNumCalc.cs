/*
 * Writes one string value into a property of the detail row that objDM.HbOdds.Shiden.Mei(meiNo)
 * returns, with one method for each of five properties. Every method takes the same three
 * parameters and branches the same way on strType. A flag of "0" stores the result of
 * Util.C_Util.ToIntDef(strValue, 0), and any other flag stores strValue itself.
 */
namespace HSConv
{
  partial class C_AccShiireJnl
  {
      private void plSouko(string strValue, string strType, int meiNo)
      {
          // The string comparison is exact, so a null, empty, or " 0" flag takes the else branch
          // and stores the raw text.
          if (strType == "0")
          {
              objDM.HbOdds.Shiden.Mei(meiNo).lSouko = Util.C_Util.ToIntDef(strValue, 0);
          }
          else
          {
              objDM.HbOdds.Shiden.Mei(meiNo).lSouko = strValue;
          }
      }

      private void plCalc(string strValue, string strType, int meiNo)
      {
          if (strType == "0")
          {
              objDM.HbOdds.Shiden.Mei(meiNo).lCalc = Util.C_Util.ToIntDef(strValue, 0);
          }
          else
          {
              objDM.HbOdds.Shiden.Mei(meiNo).lCalc = strValue;
          }
      }

      /// <summary>
      /// The three dNumCalc methods differ only in the property they assign, so any change to the
      /// conversion rule has to be repeated in all five methods to keep them consistent.
      /// </summary>
      private void pdNumCalc1(string strValue, string strType, int meiNo)
      {
          if (strType == "0")
          {
              objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc1 = Util.C_Util.ToIntDef(strValue, 0);
          }
          else
          {
              objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc1 = strValue;
          }
      }

      private void pdNumCalc2(string strValue, string strType, int meiNo)
      {
          if (strType == "0")
          {
              objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc2 = Util.C_Util.ToIntDef(strValue, 0);
          }
          else
          {
              objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc2 = strValue;
          }
      }

      private void pdNumCalc3(string strValue, string strType, int meiNo)
      {
          if (strType == "0")
          {
              objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc3 = Util.C_Util.ToIntDef(strValue, 0);
          }
          else
          {
              objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc3 = strValue;
          }
      }
    }
}
