/*
 * Declares a delegate that takes two strings and returns bool, and a tax period struct that holds
 * a start date, an end date and an integer rate.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using TORMETO.ApplicationIntegration;

namespace HSConv
{
    /// <summary>
    /// デリゲート
    /// </summary>
    internal delegate bool SomeDelegate(string file, string line);

    /// <summary>
    /// 課税期間構造体
    /// </summary>
    public struct TaxPeriod
    {
        public DateTime from_date; 
        public DateTime to_date;    // DateTimeを使用しているのは・・・  検索時に便利なようにと日付操作を簡単にするため
        public Int32 taxrate;

    }

}
