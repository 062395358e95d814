/*
 * Describes one column of the data-area list and turns a BECommonDataArea into that column's text.
 * A column gets its text in one of two ways: from a Binder delegate, or from PropNameList plus
 * Format, where GetDisplayValue reads the named properties by reflection and formats them.
 * SetupFromMenuConfig builds the standard column list in a fixed order. App columns from
 * MenuConfig.DataAreaItems are kept only when every property they name exists.
 * SetupFromMenuConfigWithCompanyListVisible then trims the company columns to suit the dialog
 * mode.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using TORMETO.BaseFramework;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>会社/データベース領域一覧ダイアログの表示項目情報を扱います。</summary>
    public class BEDataAreaSelectListItem
    {
        /// <summary>プロパティバインディングフラグ</summary>
        private const BindingFlags PropertyBindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;

        /// <summary>項目の表題を取得します。</summary>
        public string Text { get; private set; }

        /// <summary>項目の横幅を取得します。</summary>
        public int Width { get; private set; }

        /// <summary>データ領域情報から表題内容への変換を行います。</summary>
        public Func<BECommonDataArea, string> Binder { get; private set; }

        /// <summary>会社の情報かどうかを示す値</summary>
        public bool CompanyItem { get; private set; }

#region PropNameList/Format fields

        /// <summary>使用する BECommonDataArea プロパティ名のリストを取得します。</summary>
        /// <remarks>複数プロパティ名にはカンマを使用します。（例 "Code,Name"）</remarks>
        public string PropNameList { get; private set; }

        /// <summary>項目を表示するときの書式を取得します。</summary>
        public string Format { get; private set; }

#endregion

        /// <summary>領域別ダイアログ専用項目を示す値を取得します。</summary>
        public bool CompanyListVisibleOnly { get; private set; }

        /// <summary>
        /// Set to Left by each constructor except the one that takes it, and to Right for the size
        /// column via an object initializer inside this class.
        /// </summary>
        public HorizontalAlignment TextAlign { get; private set; }

        public BEDataAreaSelectListItem(
            string text, int width, Func<BECommonDataArea, string> binder)
        {
            this.Text = text;
            this.Width = width;
            this.Binder = binder;
            this.TextAlign = HorizontalAlignment.Left;
        }

        public BEDataAreaSelectListItem(
            string text, int width, Func<BECommonDataArea, string> binder, HorizontalAlignment textAlign)
        {
            this.Text = text;
            this.Width = width;
            this.Binder = binder;
            this.TextAlign = textAlign;
        }

        public BEDataAreaSelectListItem(
            string text, int width, Func<BECommonDataArea, string> binder, bool companyItem)
        {
            this.Text = text;
            this.Width = width;
            this.Binder = binder;
            this.CompanyItem = companyItem;
            this.TextAlign = HorizontalAlignment.Left;
        }

        /// <summary>
        /// Builds a reflection-driven column. Binder stays null, so callers must use
        /// GetDisplayValue for items made this way.
        /// </summary>
        public BEDataAreaSelectListItem(
            string text, int width, string propNameList, string format)
        {
            this.TextAlign = HorizontalAlignment.Left;
            this.Text = text;
            this.Width = width;
            this.PropNameList = propNameList;
            this.Format = format;
        }

        public static bool ExistsProperties(string propNameList)
        {
            // A null or empty list counts as missing, so SetupAppItemFromMenuConfig skips such
            // configuration items.
            if (string.IsNullOrEmpty(propNameList))
            {
                return false;
            }

            string[] propNames = SplitPropNames(propNameList);
            foreach (string p in propNames)
            {
                // One unknown name rejects the whole list; an empty entry from "Code,,Name" also
                // yields null here.
                if (GetProperty(p) == null)
                {
                    return false;
                }
            }

            return true;
        }

        public static PropertyInfo GetProperty(string propName)
        {
            // IgnoreCase lets "code" match Code; only public instance properties are found.
            return typeof(BECommonDataArea).GetProperty(propName, PropertyBindingFlags);
        }

        public List<PropertyInfo> GetProperties()
        {
            List<PropertyInfo> result = new List<PropertyInfo>();
            string[] propNames = this.SplitPropNames();
            Type type = typeof(BECommonDataArea);
            foreach (string p in propNames)
            {
                // A name that matches no property adds null to the list, so the result always has
                // one entry per split name.
                var prop = type.GetProperty(p, PropertyBindingFlags);
                result.Add(prop);
            }

            return result;
        }

        public string[] SplitPropNames()
        {
            // PropNameList must be non-null, and binder-built items leave it null. Spaces are
            // removed before splitting, so "Code, Name" gives Code and Name.
            return PropNameList.Replace(" ", string.Empty).Split(',');
        }

        public static string[] SplitPropNames(string propNameList)
        {
            return propNameList.Replace(" ", string.Empty).Split(',');
        }

        public string GetDisplayValue(BECommonDataArea beDataArea)
        {
            var props = GetProperties();
            var propValues = new object[props.Count];
            var propIdx = 0;
            // Work on a copy of Format so the calendar rewrite below does not change the stored
            // format.
            string fmt = this.Format;
            System.IFormatProvider formatProvider = IntDate.RegularFormatProvider;
            // With no CompanyKoyomi the format is used unchanged with the regular provider.
            if (beDataArea.CompanyKoyomi.HasValue)
            {
                switch (beDataArea.CompanyKoyomi.Value)
                {
                    case KoyomiMode.Regular:
                        // Regular calendar: any era-prefixed year pattern is reduced to a plain
                        // four-digit year.
                        fmt = fmt.Replace("gyyyy", "yyyy");
                        formatProvider = IntDate.RegularFormatProvider;
                        break;
                    case KoyomiMode.Wareki:
                        // Wareki: year patterns gain the era specifier, and a WarekiFormatProvider
                        // is used for the formatting.
                        fmt = fmt.Replace("yyyy", "gyyyy");
                        formatProvider = new WarekiFormatProvider();
                        break;
                }
            }

            foreach (PropertyInfo p in props)
            {
                var value = p.GetValue(beDataArea, null);
                bool invalidIntDate = false;
                // Ints are treated as yyyymmdd only when the effective format is a date-time
                // format; other values pass through as they are.
                if (Tool.IsDateTimeFormat(fmt) && value is int)
                {
                    DateTime result;
                    // The int is split by division: value / 10000 gives the year, (value % 10000)
                    // / 100 the month, and value % 100 the day. For example, 12345678 gives year
                    // 1234, month 56 and day 78.
                    int year = (int)value / 10000;
                    int month = ((int)value % 10000) / 100;
                    int day = (int)value % 100;
                    // In this code, invalidIntDate is true when the parse succeeds. The parse uses
                    // the invariant culture so that the "y/m/d" string is read the same way on
                    // every machine.
                    invalidIntDate = DateTime.TryParse(
                        string.Format("{0}/{1}/{2}", year, month, day),
                        System.Globalization.DateTimeFormatInfo.InvariantInfo,
                        System.Globalization.DateTimeStyles.None,
                        out result);
                    if (invalidIntDate)
                    {
                        propValues[propIdx++] = result;
                    }
                    else
                    {
                        // A single unparsable date empties the whole cell, even when other
                        // properties are valid. The example 12345678 ends here because month 56
                        // fails.
                        return string.Empty;
                    }
                }

                // Skipped when a parsed DateTime was already stored, so each property fills
                // exactly one slot.
                if (!invalidIntDate)
                {
                    propValues[propIdx++] = value;
                }
            }

            // The values fill the {0}, {1}, … placeholders in the order the names appear in
            // PropNameList.
            return string.Format(formatProvider, fmt, propValues);
        }

        public static string GetCompanyNameItemCaption(MenuConfig menuConfig)
        {
            string companyNameItemCaption = "会社名";
            // Looks for a DataAreaItems entry named CompanyName, ignoring case. That entry's
            // Caption replaces the default, even when the Caption is empty.
            var companyNameItem = menuConfig.DataAreaItems
                .FirstOrDefault(x => string.Compare(x.Name, "CompanyName", true) == 0);
            if (companyNameItem != null)
            {
                companyNameItemCaption = companyNameItem.Caption;
            }

            return companyNameItemCaption;
        }

        /*
         * ダイアログ用表示項目設定からリスト表示項目リストを作る。
         * フレームワークの会社/データベース領域一覧ダイアログとは無関係。
         */
        public static List<BEDataAreaSelectListItem> SetupFromMenuConfigWithCompanyListVisible(
            MenuConfig menuConfig, bool companyListVisible)
        {
            // Builds the list without the status and size columns before trimming it.
            var setup = SetupFromMenuConfig(menuConfig);
            if (companyListVisible)
            {
                // When the company list is visible, its own code and name columns are dropped,
                // leaving only the per-area company name. Otherwise the per-area column is dropped
                // instead, so each mode keeps exactly one company-name column.
                setup.RemoveAll(item => item.CompanyItem);
            }
            else
            {
                setup.RemoveAll(item => item.CompanyListVisibleOnly);
            }

            return setup;
        }

        /*
         * ダイアログ用表示項目設定からリスト表示項目リストを作る。
         * フレームワークの会社/データベース領域一覧ダイアログとは無関係。
         */
        public static List<BEDataAreaSelectListItem> SetupFromMenuConfig(MenuConfig menuConfig)
        {
            // Both overload chains default to no status column and no size column.
            return SetupFromMenuConfig(menuConfig, false);
        }

        /*
         * ダイアログ用表示項目設定からリスト表示項目リストを作る。
         * フレームワークの会社/データベース領域一覧ダイアログとは無関係。
         */
        public static List<BEDataAreaSelectListItem> SetupFromMenuConfig(MenuConfig menuConfig, bool withDataAreaStatus)
        {
            return SetupFromMenuConfig(menuConfig, withDataAreaStatus, false);
        }

        /*
         * ダイアログ用表示項目設定からリスト表示項目リストを作る。
         * フレームワークの会社/データベース領域一覧ダイアログとは無関係。
         */
        public static List<BEDataAreaSelectListItem> SetupFromMenuConfig(MenuConfig menuConfig, bool withDataAreaStatus, bool withDataAreaSize)
        {
            var selectItems = new List<BEDataAreaSelectListItem>();
            string companyNameItemCaption = GetCompanyNameItemCaption(menuConfig);
            // The company code and name columns are flagged CompanyItem so the companyListVisible
            // trimming can remove them.
            selectItems.Add(new BEDataAreaSelectListItem(
                "コード", 100, beDataArea => beDataArea.CompanyCode, true));
            selectItems.Add(new BEDataAreaSelectListItem(
                companyNameItemCaption, 200, beDataArea => beDataArea.CompanyName, true));
            // App-defined columns sit between the company columns and the database column.
            selectItems.AddRange(SetupAppItemFromMenuConfig(menuConfig));
            selectItems.Add(new BEDataAreaSelectListItem(
                "データベース", 150, beDataArea => beDataArea.Name));

            if (withDataAreaStatus)
            {
                selectItems.Add(new BEDataAreaSelectListItem(
                    "状態", 100, ToDisplayStatus));
            }

            selectItems.Add(new BEDataAreaSelectListItem(
                "バージョン", 100, beDataArea => beDataArea.DataVersion));

            /*
             * 領域別一覧でのみ使用する会社名項目。
             */
            selectItems.Add(new BEDataAreaSelectListItem(
                companyNameItemCaption + "（領域別）", 200, beDataArea => beDataArea.CompanyName) { CompanyListVisibleOnly = true });

            if (withDataAreaSize)
            {
                // Right-aligned so the numeric sizes line up.
                selectItems.Add(new BEDataAreaSelectListItem(
                    "使用容量", 100, ToDisplayDataSize) { TextAlign = HorizontalAlignment.Right });
            }

            return selectItems;
        }

        /*
         * ダイアログ用表示項目設定からリスト表示項目リストを作る。
         * フレームワークの会社/データベース領域一覧ダイアログとは無関係。
         */
        public static List<BEDataAreaSelectListItem> SetupAppItemFromMenuConfig(MenuConfig menuConfig)
        {
            List<BEDataAreaSelectListItem> result = new List<BEDataAreaSelectListItem>();
            foreach (var item in menuConfig.DataAreaItems)
            {
                if (item.AreaSelectVisible)
                {
                    string propNameList = item.GetFinalPropertyName();
                    // A configured width of zero or less falls back to 100.
                    int width = item.Width > 0 ? item.Width : 100;
                    // Configuration items that name unknown properties are dropped silently rather
                    // than raising an error.
                    if (ExistsProperties(propNameList))
                    {
                        var selectItem = new BEDataAreaSelectListItem(
                            item.Caption, width, propNameList, item.Format);
                        result.Add(selectItem);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// データベース領域の状態表示文字列を取得します。
        /// </summary>
        /// <param name="beDataArea">データベース領域</param>
        /// <returns>データベース領域の状態表示文字列</returns>
        private static string ToDisplayStatus(BECommonDataArea beDataArea)
        {
            // A non-empty StatusDescription takes precedence over the enum text.
            if (!string.IsNullOrEmpty(beDataArea.StatusDescription))
            {
                return beDataArea.StatusDescription;
            }

            string statusText = Tool.GetEnumFieldText(typeof(DataAreaStatus), beDataArea.Status);
            if (string.IsNullOrEmpty(statusText))
            {
                // When Status has no field text, the text of DataAreaStatus.Unknown is shown.
                statusText = Tool.GetEnumFieldText(typeof(DataAreaStatus), DataAreaStatus.Unknown);
            }

            return statusText;
        }

        private static string ToDisplayDataSize(BECommonDataArea beDataArea)
        {
            const string DataSizeFormat = "{0:0.0} MB";

            // Negative UserDataSize values are markers, not sizes. -1 shows "計算中", -32768 shows
            // "不明", and any other negative value shows 0.0 MB.
            long dataSize = beDataArea.UserDataSize;
            if (dataSize < 0)
            {
                const long Uncalced = -1; // データサイズ情報がまだ計算されていない
                const long NaN = -32768;
                if (dataSize == Uncalced)
                {
                    return "計算中";
                }
                else if (dataSize == NaN)
                {
                    return "不明";
                }
                else
                {
                    return string.Format(DataSizeFormat, 0);
                }
            }

            // The sign test uses UserDataSize, but the printed figure comes from UserDataSizeMB.
            // "{0:0.0}" keeps one decimal, so 12.34 prints as "12.3 MB" with the current culture's
            // decimal separator.
            return string.Format(DataSizeFormat, beDataArea.UserDataSizeMB);
        }
    }
}
