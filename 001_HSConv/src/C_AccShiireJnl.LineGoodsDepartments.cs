/*
 * Writes one field of the detail entry that objDM.HbOdds.Shiden.Mei returns for meiNo, with one
 * method per field. All five share one rule: when strType is "0", strValue and 0 go to
 * Util.C_Util.ToIntDef and its result is stored; any other strType stores strValue unchanged. Each
 * method writes a different field, so call order does not matter.
 */
namespace HSConv
{
    partial class C_AccShiireJnl
    {
        //*************************************************************
        //*　処理説明　：明細 strSho 設定
        //*************************************************************
        private void pstrSho(string strValue, string strType, int meiNo)
        {
            // The test is an exact string match, so " 0" or "00" takes the string branch.
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).strSho = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).strSho = strValue;
        }
        //*************************************************************
        //*　処理説明　：部門1CD
        //*************************************************************
        private void plBmn1(string strValue, string strType, int meiNo)
        {
            // With strType "1", a code such as "007" is kept as text, leading zeros included.
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).lBmn1 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).lBmn1 = strValue;
        }
        //*************************************************************
        //*　処理説明　：部門名1
        //*************************************************************
        private void pstrBName1(string strValue, string strType, int meiNo)
        {
            // A name field takes the same strType switch, so the caller alone decides its form.
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).strBName1 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).strBName1 = strValue;
        }
        //*************************************************************
        //*　処理説明　：部門2CD
        //*************************************************************
        private void plBmn2(string strValue, string strType, int meiNo)
        {
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).lBmn2 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).lBmn2 = strValue;
        }
        //*************************************************************
        //*　処理説明　：部門名2
        //*************************************************************
        private void pstrBName2(string strValue, string strType, int meiNo)
        {
            // Writes only the second name field, leaving strBName1 untouched.
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).strBName2 = Util.C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).strBName2 = strValue;
        }
    }
}
