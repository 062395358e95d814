/*
 * Computes consumption tax amounts and chooses tax rates, using settings from the data manager
 * singleton. GetUchizei splits a tax-included amount into a tax part and a net part, and
 * GetZeikomi adds tax to a net amount. Neither returns its amounts: both write them to the public
 * fields, so callers read those fields after the call, and each call overwrites only the fields it
 * sets. GetZeiritsu finds a rate string from a date and a BmnCd code, and GetTaxIdx compares a
 * rate with the date-only rate to give a code.
 */
using System;

namespace HSConv
{
    class C_TaxRate
    {
        /// <summary>
        /// Both managers are shared singletons, so the configured rate, fraction mode and tax
        /// periods are read at the time of each call.
        /// </summary>
        C_DataManager objDM = C_DataManager.Instance;
        C_ChgGenreManager objChgGenre = C_ChgGenreManager.Instance;

        public long ZeinukiKingaku;     // 課税計算後の税抜額(内税時)
        public long UchiZeiKingaku;     // 課税計算後の内税額
        public long SotoZeiKingaku;     // 課税計算後の外税額
        public long KomiKingaku;        // 課税計算後の税込額

        /*----+------+---------+---------+---------+---------+---------+---------+---------+
          ROUTINE: GetUchizei
            PURPOSE: 内税計算を行う

          RETURNS: 
            true   正常
        +----+------+---------+---------+---------+---------+---------+---------+-------*/
        public bool GetUchizei(double Kingaku, int tax = 0)
        {
            // A tax argument of 0 always means the configured rate, so a zero rate cannot be
            // requested here.
            if (tax == 0)
                tax = objDM.IniTAXRATE;

            // 課税額計算
            bool loc_rtn = true;
            Decimal dKingaku = (Decimal)Kingaku;
            Decimal calZei = (Decimal)tax;
            Decimal calAmt = (dKingaku * calZei);
            calAmt /= 100;

            Decimal calZei2 = calZei / 100;
            calZei2 += Decimal.One;

            // This equals Kingaku × tax / (100 + tax). Example: 1100 at 10 gives 110 / 1.1 = 100.
            // Likewise 1000 at 10 gives 90.909…, which is stored as 91 under rounding or round-up
            // and as 90 otherwise.
            Decimal calZeiTmp = calAmt / calZei2;

            // Only tfRounding rounds half away from zero here, and tfRoundUp moves away from zero.
            // Every other setting, including tfRoundOff, truncates toward zero.
            if (objDM.IniTAXFRACTION == (int)E_TaxFraction.tfRounding)
            {
                UchiZeiKingaku = (long)Math.Round(calZeiTmp, MidpointRounding.AwayFromZero);
            }
            else if (objDM.IniTAXFRACTION == (int)E_TaxFraction.tfRoundUp)
            {
                // Negative amounts use Floor so that round-up still moves away from zero, e.g.
                // -90.9 becomes -91.
                if (calZeiTmp < 0)
                    UchiZeiKingaku = (long)Math.Floor(calZeiTmp);
                else
                    UchiZeiKingaku = (long)Math.Ceiling(calZeiTmp);
            }
            else
            {
                UchiZeiKingaku = (long)Math.Truncate(calZeiTmp);
            }

            // The net part is the input minus the rounded tax, so the two parts add back to a
            // whole input: 1000 at 10% gives tax 91 and net 909.
            Decimal calNukiTmp = dKingaku - (Decimal)UchiZeiKingaku;
            // The cast drops any fraction of a non-whole input, e.g. 1000.7 - 91 = 909.7 is stored
            // as 909.
            ZeinukiKingaku = (long)calNukiTmp;

            // No path sets this to false.
            return loc_rtn;
        }
        /*----+------+---------+---------+---------+---------+---------+---------+---------+
          ROUTINE: GetZeikomi
            PURPOSE: 外税計算を行う
        +----+------+---------+---------+---------+---------+---------+---------+-------*/
        public void GetZeikomi(double KingakuZeinuki, int tax = 0)
        {
            if (tax == 0)
                tax = objDM.IniTAXRATE;

            // 課税額計算
            // The rate used here is the tax argument, or the configured rate when it is zero.
            Decimal calTaxAmt = (Decimal)KingakuZeinuki * tax;
            calTaxAmt /= 100;

            // The fallback here is rounding, not truncation as in GetUchizei. Example: 1005 at 8%
            // gives 80.4, which is stored as 81 under round-up and as 80 otherwise.
            if (objDM.IniTAXFRACTION == (int)E_TaxFraction.tfRoundOff)
            {
                SotoZeiKingaku = (long)Math.Truncate(calTaxAmt);
            }
            else if (objDM.IniTAXFRACTION == (int)E_TaxFraction.tfRoundUp)
            {
                if (calTaxAmt < 0)
                    SotoZeiKingaku = (long)Math.Floor(calTaxAmt);
                else
                    SotoZeiKingaku = (long)Math.Ceiling(calTaxAmt);
            }
            else
            {
                // Any fraction setting other than round-off or round-up rounds half away from
                // zero (四捨五入). Example: 12.5 becomes 13.
                SotoZeiKingaku = (long)Math.Round(calTaxAmt, MidpointRounding.AwayFromZero);
            }

            // The cast truncates the double input plus the tax, so 1000.6 with tax 80 gives 1080.
            KomiKingaku = (long)(KingakuZeinuki + SotoZeiKingaku);
        }
        /*----+------+---------+---------+---------+---------+---------+---------+---------+
          ROUTINE: GetZeiritsu
            PURPOSE: 指定日に該当する消費税率を取得する
        +----+------+---------+---------+---------+---------+---------+---------+-------*/
        public string GetZeiritsu(string strDt, int BmnCd)
        {
            // "10" is both the default and a marker checked below. It remains when the date is
            // empty, fails to parse, or falls in no period.
            string loc_rtn = "10";
            if (strDt != "")
            {
                DateTime dtTax;
                if (DateTime.TryParse(strDt, out dtTax) == true)
                {
                    // Periods are scanned in order and the first one whose inclusive from and to
                    // dates contain the date wins.
                    for (int i = 0; i < objDM.TaxPeriodMax; i++)
                    {
                        if (objDM.IniTaxPeriod[i].from_date <= dtTax && dtTax <= objDM.IniTaxPeriod[i].to_date)
                        {
                            loc_rtn = objDM.IniTaxPeriod[i].taxrate.ToString();
                            break;
                        }
                    }
                }
            }

            // The code lookup runs whenever the result is "10", including when a matching period's
            // rate is 10. Passing -1 skips it. The code is padded to three digits, e.g. 5 becomes
            // "005".
            if (loc_rtn == "10" && BmnCd > -1)
            {
                loc_rtn = objChgGenre.getTaxRate(BmnCd.ToString().PadLeft(3, '0'));
            }

            return loc_rtn;
        }
        /*----+------+---------+---------+---------+---------+---------+---------+---------+
          ROUTINE: GetTaxIdx

          RETURNS: 
            "1"  指定日の税率と同じ
            "3"  指定日の税率と異なる
        +----+------+---------+---------+---------+---------+---------+---------+-------*/
        public string GetTaxIdx(string strDt, int BmnCd, string strTaxRate)
        {
            if (strTaxRate == "") strTaxRate = GetZeiritsu(strDt, BmnCd);

            string loc_rtn = "1";

            // Compared against the date-only rate (code -1) as text, any other rate, such as "8"
            // against "10", yields "3".
            if (GetZeiritsu(strDt, -1) != strTaxRate)
            {
                loc_rtn = "3";
            }
            return loc_rtn;
        }
    }
}
