using System;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップコンピュータ区分
    /// </summary>
    public enum AutoBackupComputerType
    {
        /// <summary>
        /// スタンドアロン
        /// </summary>
        [EnumFieldText("スタンドアロン")]
        Standalone = 0,

        /// <summary>
        /// サーバー
        /// </summary>
        [EnumFieldText("サーバー")]
        Server = 1,

        /// <summary>
        /// クライアント
        /// </summary>
        [EnumFieldText("クライアント")]
        Client = 2,
    }

    /// <summary>
    /// 自動バックアップエンクリプトモード
    /// </summary>
    public enum AutoBackupEncryptMode
    {
        /// <summary>
        /// 暗号化しない
        /// </summary>
        [EnumFieldText("暗号化しない")]
        None = 0,

        /// <summary>
        /// 暗号化する
        /// </summary>
        [EnumFieldText("暗号化する")]
        Encrypt = 1,
    }

    /// <summary>
    /// 自動バックアップメール通知ケース
    /// </summary>
    public enum AutoBackupMailNoticeCase
    {
        /// <summary>
        /// すべて送信
        /// </summary>
        [EnumFieldText("すべて送信")]
        All = 0,

        /// <summary>
        /// エラーと警告が発生した場合に送信
        /// </summary>
        [EnumFieldText("エラーと警告が発生した場合に送信")]
        ErrorAndWarning = 1,

        /// <summary>
        /// エラーが発生した場合のみ送信
        /// </summary>
        [EnumFieldText("エラーが発生した場合のみ送信")]
        Error = 2,
    }

    /// <summary>
    /// 自動バックアップメール通知モード
    /// </summary>
    public enum AutoBackupMailNoticeMode
    {
        /// <summary>
        /// 通知しない
        /// </summary>
        [EnumFieldText("通知しない")]
        None = 0,

        /// <summary>
        /// 通知する
        /// </summary>
        [EnumFieldText("通知する")]
        Notice = 1,
    }

    /// <summary>
    /// 自動バックアップメール通知種別
    /// </summary>
    public enum AutoBackupMailNoticeType
    {
        /// <summary>
        /// 正常
        /// </summary>
        [EnumFieldText("正常")]
        Normal = 0,

        /// <summary>
        /// 警告
        /// </summary>
        [EnumFieldText("警告")]
        Warning = 1,

        /// <summary>
        /// エラー
        /// </summary>
        [EnumFieldText("エラー")]
        Error = 2,
    }

    /// <summary>
    /// 自動バックアップ結果区分
    /// </summary>
    public enum AutoBackupResultType
    {
        /// <summary>
        /// バックアップ
        /// </summary>
        [EnumFieldText("バックアップ")]
        Backup = 0,

        /// <summary>
        /// 転送
        /// </summary>
        [EnumFieldText("転送")]
        Transfer = 1,

        /// <summary>
        /// 世代管理
        /// </summary>
        [EnumFieldText("世代管理")]
        Rotate = 2,

        /// <summary>
        /// 転送先の世代管理
        /// </summary>
        [EnumFieldText("転送先の世代管理")]
        TransferRotation = 3,

        /// <summary>
        /// メール通知
        /// </summary>
        [EnumFieldText("メール通知")]
        Mail = 4,

        /// <summary>
        /// その他
        /// </summary>
        [EnumFieldText("その他")]
        Other = 5,

        /// <summary>
        /// なし
        /// </summary>
        [EnumFieldText("-")]
        None = 6,
    }

    /// <summary>
    /// 自動バックアップリトライモード
    /// </summary>
    public enum AutoBackupRetryMode
    {
        /// <summary>
        /// 再試行しない
        /// </summary>
        [EnumFieldText("再試行しない")]
        None = 0,

        /// <summary>
        /// 再試行する
        /// </summary>
        [EnumFieldText("再試行する")]
        Retry = 1,
    }

    /// <summary>
    /// 自動バックアップ世代管理モード
    /// </summary>
    public enum AutoBackupRotationMode
    {
        /// <summary>
        /// 世代管理しない
        /// </summary>
        [EnumFieldText("世代管理しない")]
        None = 0,

        /// <summary>
        /// 世代管理する
        /// </summary>
        [EnumFieldText("世代管理する")]
        Roate = 1,
    }

    /// <summary>
    /// 自動バックアップ世代管理種別
    /// </summary>
    public enum AutoBackupRotationType
    {
        /// <summary>
        /// 日数指定
        /// </summary>
        [EnumFieldText("日数指定")]
        Day = 0,

        /// <summary>
        /// サイズ指定
        /// </summary>
        [EnumFieldText("サイズ指定")]
        Size = 1,

        /// <summary>
        /// パーセント指定
        /// </summary>
        [EnumFieldText("パーセント指定")]
        Percent = 2,
    }

    /// <summary>
    /// 自動バックアップスケジュール種別
    /// </summary>
    public enum AutoBackupScheduleType
    {
        /// <summary>
        /// 毎月（日指定）
        /// </summary>
        [EnumFieldText("毎月（日指定）")]
        MonthlyDay = 0,

        /// <summary>
        /// 毎月（曜日指定）
        /// </summary>
        [EnumFieldText("毎月（曜日指定）")]
        MonthlyWeek = 1,

        /// <summary>
        /// 毎週
        /// </summary>
        [EnumFieldText("毎週")]
        Weekly = 2,

        /// <summary>
        /// 毎日
        /// </summary>
        [EnumFieldText("毎日")]
        Daily = 3,

        /// <summary>
        /// コンピュータ起動時
        /// </summary>
        [EnumFieldText("コンピュータ起動時")]
        StartupComputer = 4,

        /// <summary>
        /// Windowsログオン時
        /// </summary>
        [EnumFieldText("Windowsログオン時")]
        WindowsLogOn = 5,

        /// <summary>
        /// １回のみ
        /// </summary>
        [EnumFieldText("１回のみ")]
        Once = 9,
    }

    /// <summary>
    /// 自動バックアップスタートアップ起動時報告種別
    /// </summary>
    public enum AutoBackupStartUpNoticeType
    {
        /// <summary>
        /// 報告しない
        /// </summary>
        [EnumFieldText("報告しない")]
        None = 0,

        /// <summary>
        /// 起動時にエラーのみを報告する
        /// </summary>
        [EnumFieldText("起動時にエラーのみを報告する")]
        Error = 1,

        /// <summary>
        /// 起動時にエラーや警告を報告する
        /// </summary>
        [EnumFieldText("起動時にエラーや警告を報告する")]
        ErrorAndWarning = 2,
    }

    /// <summary>
    /// 自動バックアップバックアップデータ領域種別
    /// </summary>
    public enum AutoBackupTargetDataAreaType
    {
        /// <summary>
        /// すべての領域
        /// </summary>
        [EnumFieldText("すべての領域")]
        All = 0,

        /// <summary>
        /// 指定した領域
        /// </summary>
        [EnumFieldText("指定した領域")]
        Select = 1,
    }

    /// <summary>
    /// 自動バックアップタスクログ状態
    /// </summary>
    public enum AutoBackupTaskLogStatus
    {
        /// <summary>
        /// なし
        /// </summary>
        [EnumFieldText("なし")]
        None = 0,

        /// <summary>
        /// 未確認
        /// </summary>
        [EnumFieldText("未確認")]
        Unconfirmed = 1,

        /// <summary>
        /// 確認済
        /// </summary>
        [EnumFieldText("確認済")]
        Confirmed = 2,
    }

    /// <summary>
    /// 自動バックアップタスクログ種別
    /// </summary>
    public enum AutoBackupTaskLogType
    {
        /// <summary>
        /// 情報
        /// </summary>
        [EnumFieldText("情報")]
        Info = 0,

        /// <summary>
        /// 警告
        /// </summary>
        [EnumFieldText("警告")]
        Warning = 1,

        /// <summary>
        /// エラー
        /// </summary>
        [EnumFieldText("エラー")]
        Error = 2,

        /// <summary>
        /// デバッグ
        /// </summary>
        [EnumFieldText("デバッグ")]
        Debug = 99,
    }

    /// <summary>
    /// 自動バックアップ転送モード
    /// </summary>
    public enum AutoBackupTransferMode
    {
        /// <summary>
        /// 転送しない
        /// </summary>
        [EnumFieldText("転送しない")]
        None = 0,

        /// <summary>
        /// 転送する
        /// </summary>
        [EnumFieldText("転送する")]
        Transfer = 1,
    }

    /// <summary>
    /// 自動バックアップ作業状態
    /// </summary>
    public enum AutoBackupWorkStatus
    {
        /// <summary>
        /// 有効
        /// </summary>
        [EnumFieldText("有効")]
        Active = 0,

        /// <summary>
        /// 成功
        /// </summary>
        [EnumFieldText("成功")]
        Success = 1,

        /// <summary>
        /// 警告
        /// </summary>
        [EnumFieldText("警告")]
        Warning = 2,

        /// <summary>
        /// エラー
        /// </summary>
        [EnumFieldText("エラー")]
        Error = 3,

        /// <summary>
        /// 無効
        /// </summary>
        [EnumFieldText("無効")]
        Suspend = 4,

        /// <summary>
        /// 実行中
        /// </summary>
        [EnumFieldText("実行中")]
        Running = 5,

        /// <summary>
        /// スキップ
        /// </summary>
        [EnumFieldText("スキップ")]
        Skip = 6,

        /// <summary>
        /// 注意
        /// </summary>
        [EnumFieldText("注意")]
        Notice = 7,
    }

    /// <summary>
    /// 自動バックアップ作業種別
    /// </summary>
    public enum AutoBackupWorkType
    {
        /// <summary>
        /// 日付指定
        /// </summary>
        [EnumFieldText("日付指定")]
        Date = 0,

        /// <summary>
        /// Windowsサービス起動時
        /// </summary>
        [EnumFieldText("Windowsサービス起動時")]
        StartupComputer = 1,

        /// <summary>
        /// Windowsログオン時
        /// </summary>
        [EnumFieldText("Windowsログオン時")]
        WindowsLogon = 2,
    }

    /// <summary>
    /// 曜日指定
    /// </summary>
    [Flags]
    public enum DayOfWeekFlags
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        [EnumFieldText("指定なし")]
        None = 0,

        /// <summary>
        /// 日曜日
        /// </summary>
        [EnumFieldText("日曜日")]
        Sunday = 1,

        /// <summary>
        /// 月曜日
        /// </summary>
        [EnumFieldText("月曜日")]
        Monday = 2,

        /// <summary>
        /// 火曜日
        /// </summary>
        [EnumFieldText("火曜日")]
        Tuesday = 4,

        /// <summary>
        /// 水曜日
        /// </summary>
        [EnumFieldText("水曜日")]
        Wednesday = 8,

        /// <summary>
        /// 木曜日
        /// </summary>
        [EnumFieldText("木曜日")]
        Thursday = 16,

        /// <summary>
        /// 金曜日
        /// </summary>
        [EnumFieldText("金曜日")]
        Friday = 32,

        /// <summary>
        /// 土曜日
        /// </summary>
        [EnumFieldText("土曜日")]
        Saturday = 64,
    }

    /// <summary>
    /// 日指定
    /// </summary>
    public enum Days
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        [EnumFieldText("指定なし")]
        None = 0,

        /// <summary>
        /// Each day of the month uses its own number, 1 to 31, so a cast from an int day gives the
        /// matching member.
        /// </summary>
        [EnumFieldText("1日")]
        Day1 = 1,

        [EnumFieldText("2日")]
        Day2 = 2,

        [EnumFieldText("3日")]
        Day3 = 3,

        [EnumFieldText("4日")]
        Day4 = 4,

        [EnumFieldText("5日")]
        Day5 = 5,

        [EnumFieldText("6日")]
        Day6 = 6,

        [EnumFieldText("7日")]
        Day7 = 7,

        /// <summary>
        /// The values are plain numbers, not flags, so only one day can be held at a time.
        /// </summary>
        [EnumFieldText("8日")]
        Day8 = 8,

        [EnumFieldText("9日")]
        Day9 = 9,

        [EnumFieldText("10日")]
        Day10 = 10,

        [EnumFieldText("11日")]
        Day11 = 11,

        [EnumFieldText("12日")]
        Day12 = 12,

        [EnumFieldText("13日")]
        Day13 = 13,

        [EnumFieldText("14日")]
        Day14 = 14,

        [EnumFieldText("15日")]
        Day15 = 15,

        [EnumFieldText("16日")]
        Day16 = 16,

        [EnumFieldText("17日")]
        Day17 = 17,

        [EnumFieldText("18日")]
        Day18 = 18,

        [EnumFieldText("19日")]
        Day19 = 19,

        [EnumFieldText("20日")]
        Day20 = 20,

        /// <summary>
        /// Days 29 to 31 can be chosen even though not every month has them.
        /// </summary>
        [EnumFieldText("21日")]
        Day21 = 21,

        [EnumFieldText("22日")]
        Day22 = 22,

        [EnumFieldText("23日")]
        Day23 = 23,

        [EnumFieldText("24日")]
        Day24 = 24,

        [EnumFieldText("25日")]
        Day25 = 25,

        [EnumFieldText("26日")]
        Day26 = 26,

        [EnumFieldText("27日")]
        Day27 = 27,

        [EnumFieldText("28日")]
        Day28 = 28,

        [EnumFieldText("29日")]
        Day29 = 29,

        /// <summary>
        /// Day30 and Day31 are only day numbers. The last day of the month is the separate member
        /// Last.
        /// </summary>
        [EnumFieldText("30日")]
        Day30 = 30,

        /// <summary>
        /// Day31 stays 31, and Last is 32, which is beyond any real day and so cannot clash with
        /// one.
        /// </summary>
        [EnumFieldText("31日")]
        Day31 = 31,

        /// <summary>
        /// 最終日
        /// </summary>
        [EnumFieldText("最終日")]
        Last = 32,
    }

    /// <summary>
    /// 自動バックアップの依頼ユーザー情報
    /// </summary>
    public interface IAutoBackupOrderUserEntity
    {
        /// <summary>
        /// 認証コード
        /// </summary>
        string AuthCode { get; set; }
    }

    /// <summary>
    /// 月指定
    /// </summary>
    [Flags]
    public enum MonthFlags
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        [EnumFieldText("指定なし")]
        None = 0,

        /// <summary>
        /// Each month is a separate bit, so several can be combined. For example, January | April
        /// is 1 + 8 = 9, and all twelve together are 4095.
        /// </summary>
        [EnumFieldText("1月")]
        January = 1,

        [EnumFieldText("2月")]
        February = 2,

        /// <summary>
        /// The values double from here on, so March is 4, not 3. A month number cannot be cast
        /// straight to this type.
        /// </summary>
        [EnumFieldText("3月")]
        March = 4,

        [EnumFieldText("4月")]
        April = 8,

        [EnumFieldText("5月")]
        May = 16,

        [EnumFieldText("6月")]
        June = 32,

        [EnumFieldText("7月")]
        July = 64,

        /// <summary>
        /// August is bit 7, 128, which continues the doubling of the bits before it.
        /// </summary>
        [EnumFieldText("8月")]
        August = 128,

        [EnumFieldText("9月")]
        September = 256,

        [EnumFieldText("10月")]
        October = 512,

        [EnumFieldText("11月")]
        November = 1024,

        /// <summary>
        /// December, 2048, is the highest bit used. A new member would need 4096.
        /// </summary>
        [EnumFieldText("12月")]
        December = 2048,
    }

    /// <summary>
    /// 週指定
    /// </summary>
    [Flags]
    public enum WeekIndexFlags
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        [EnumFieldText("指定なし")]
        None = 0,

        /// <summary>
        /// 第１
        /// </summary>
        [EnumFieldText("第１")]
        First = 1,

        /// <summary>
        /// 第２
        /// </summary>
        [EnumFieldText("第２")]
        Second = 2,

        /// <summary>
        /// 第３
        /// </summary>
        [EnumFieldText("第３")]
        Third = 4,

        /// <summary>
        /// 第４
        /// </summary>
        [EnumFieldText("第４")]
        Fourth = 8,

        /// <summary>
        /// 最終
        /// </summary>
        [EnumFieldText("最終")]
        Last = 16,
    }
}
