namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>項目の区切り</summary>
    public enum TextFileSeparator
    {
        /// <summary>カンマ区切り</summary>
        Comma = 0,
        /// <summary>タブ区切り</summary>
        Tab,
        /// <summary>空白 (固定長)</summary>
        Space,
        /// <summary>CSV</summary>
        Csv,
    }

    /// <summary>テキストファイルの文字コード</summary>
    public enum TextEncodingType
    {
        /// <summary>自動 (Shift_JIS)</summary>
        Auto = 0,
        /// <summary>UTF-8</summary>
        UTF8,
        /// <summary>UTF-16</summary>
        UTF16,
    }

    /// <summary>項目の型</summary>
    public enum TextItemType
    {
        /// <summary>指定なし</summary>
        None = 0,
        /// <summary>文字列</summary>
        String,
        /// <summary>Int16</summary>
        Int16,
        /// <summary>Int32</summary>
        Int32,
        /// <summary>Int64</summary>
        Int64,
        /// <summary>金額 (decimal)</summary>
        Money,
        /// <summary>時刻 (IntTime)</summary>
        Time,
    }

    /// <summary>スキーマの種類</summary>
    public enum TextSchemaType
    {
        /// <summary>不明 (ファイルから読み取ったもの)</summary>
        Unknown = 0,
        /// <summary>あらかじめ定義したもの</summary>
        Preset,
    }

    /// <summary>エラーの種類</summary>
    public enum TextErrorType
    {
        /// <summary>項目のエラー</summary>
        Item = 0,
    }

    /// <summary>日付の検証の書式</summary>
    public enum DateValidatorFormatType
    {
        /// <summary>年月日 (yyyymmdd)</summary>
        YearMonthDay = 0,
        /// <summary>年月 (yyyymm)</summary>
        YearMonth,
    }

    /// <summary>
    /// 項目のエラーコード
    /// </summary>
    public static class TextErrorCodeItem
    {
        /// <summary>
        /// Base must stay the first field here: static readonly initializers run in textual order,
        /// so a field declared above it would read Base as 0. Each code is Base plus a fixed
        /// offset, so Required is 4001 and Regex is 4014. Changing Base or any offset changes every
        /// code stored in TextFileError.ErrorCode and every check against it. Offsets must stay
        /// unique so that one code means one check.
        /// </summary>
        public static readonly int Base = 4000;

        /// <summary>必須</summary>
        public static readonly int Required = Base + 1;

        /// <summary>長さ</summary>
        public static readonly int Length = Base + 2;

        /// <summary>数値</summary>
        public static readonly int Nnumeric = Base + 3;

        /// <summary>整数部の桁数</summary>
        public static readonly int IntDigit = Base + 4;

        /// <summary>小数部の桁数</summary>
        public static readonly int DecDigit = Base + 5;

        /// <summary>マイナス</summary>
        public static readonly int Minus = Base + 6;

        /// <summary>範囲</summary>
        public static readonly int Range = Base + 7;

        /// <summary>フラグ</summary>
        public static readonly int Flag = Base + 8;

        /// <summary>日付</summary>
        public static readonly int Date = Base + 9;

        /// <summary>年</summary>
        public static readonly int Year = Base + 10;

        /// <summary>月</summary>
        public static readonly int Month = Base + 11;

        /// <summary>日</summary>
        public static readonly int Day = Base + 12;

        /// <summary>日付の範囲</summary>
        public static readonly int DateRange = Base + 13;

        /// <summary>正規表現</summary>
        public static readonly int Regex = Base + 14;
    }
}
