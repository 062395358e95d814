namespace TORMETO.BaseFramework
{
    /// <summary>操作ログ種類</summary>
    public enum OperationLogType
    {
        /// <summary>参照</summary>
        [EnumFieldText("参照")]
        Reference = 0,

        /// <summary>出力</summary>
        [EnumFieldText("出力")]
        Output = 1,

        /// <summary>印刷</summary>
        [EnumFieldText("印刷")]
        Print = 2,

        /// <summary>PDF出力</summary>
        [EnumFieldText("PDF出力")]
        Pdf = 3,

        /// <summary>汎用データ出力</summary>
        [EnumFieldText("汎用データ出力")]
        TextFile = 4,

        /// <summary>Excel出力</summary>
        [EnumFieldText("Excel出力")]
        Excel = 5,

        /// <summary>Word出力</summary>
        [EnumFieldText("Word出力")]
        Word = 6,

        /// <summary>Outlook出力</summary>
        [EnumFieldText("Outlook出力")]
        Outlook = 7,

        /// <summary>HTML出力</summary>
        [EnumFieldText("HTML出力")]
        Html = 8,

        /// <summary>作成</summary>
        [EnumFieldText("作成")]
        Create = 11,

        /// <summary>修正</summary>
        [EnumFieldText("修正")]
        Modify = 12,

        /// <summary>削除</summary>
        [EnumFieldText("削除")]
        Erase = 13,

        /// <summary>実行</summary>
        [EnumFieldText("実行")]
        Execute = 14,

        /// <summary>開始</summary>
        [EnumFieldText("開始")]
        Begin = 21,

        /// <summary>終了</summary>
        [EnumFieldText("終了")]
        End = 22,

        /// <summary>インポート</summary>
        [EnumFieldText("インポート")]
        Import = 23,

        /// <summary>エクスポート</summary>
        [EnumFieldText("エクスポート")]
        Export = 24,

        /// <summary>ログオン</summary>
        [EnumFieldText("ログオン")]
        LogOn = 31,

        /// <summary>ログオフ</summary>
        [EnumFieldText("ログオフ")]
        LogOff = 32,

        /// <summary>コード変更</summary>
        [EnumFieldText("コード変更")]
        ChangeCode = 41,

        /// <summary>パスワード変更</summary>
        [EnumFieldText("パスワード変更")]
        ChangePassword = 42,

        /// <summary>承認</summary>
        [EnumFieldText("承認")]
        Approve = 43,

        /// <summary>承認取消</summary>
        [EnumFieldText("承認取消")]
        CancelApproval = 44,

        /// <summary>電子署名</summary>
        [EnumFieldText("電子署名")]
        Sign = 51,

        /// <summary>電子署名の検証</summary>
        [EnumFieldText("電子署名の検証")]
        SignVerify = 52,

        /// <summary>タイムスタンプ</summary>
        [EnumFieldText("タイムスタンプ")]
        Timestamp = 53,

        /// <summary>タイムスタンプの検証</summary>
        [EnumFieldText("タイムスタンプの検証")]
        TimestampVerify = 54
    }
}
