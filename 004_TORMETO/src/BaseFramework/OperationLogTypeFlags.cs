using System;

namespace TORMETO.BaseFramework
{
    /// <summary>操作ログ種類</summary>
    [Flags]
    public enum OperationLogTypeFlags
    {
        /// <summary>参照</summary>
        Reference = 1 << 0,

        /// <summary>出力</summary>
        Output = 1 << 1,

        /// <summary>印刷</summary>
        Print = 1 << 2,

        /// <summary>PDF出力</summary>
        Pdf = 1 << 3,

        /// <summary>汎用データ出力</summary>
        TextFile = 1 << 4,

        /// <summary>Excel出力</summary>
        Excel = 1 << 5,

        /// <summary>Word出力</summary>
        Word = 1 << 6,

        /// <summary>Outlook出力</summary>
        Outlook = 1 << 7,

        /// <summary>HTML出力</summary>
        Html = 1 << 8,

        /// <summary>作成</summary>
        Create = 1 << 9,

        /// <summary>修正</summary>
        Modify = 1 << 10,

        /// <summary>削除</summary>
        Erase = 1 << 11,

        /// <summary>実行</summary>
        Execute = 1 << 12,

        /// <summary>開始</summary>
        Begin = 1 << 13,

        /// <summary>終了</summary>
        End = 1 << 14,

        /// <summary>インポート</summary>
        Import = 1 << 15,

        /// <summary>エクスポート</summary>
        Export = 1 << 16,

        /// <summary>ログオン</summary>
        LogOn = 1 << 17,

        /// <summary>ログオフ</summary>
        LogOff = 1 << 18,

        /// <summary>コード変更</summary>
        ChangeCode = 1 << 19,

        /// <summary>パスワード変更</summary>
        ChangePassword = 1 << 20,

        /// <summary>承認</summary>
        Approve = 1 << 21,

        /// <summary>承認取消</summary>
        CancelApproval = 1 << 22,

        /// <summary>電子署名</summary>
        Sign = 1 << 23,

        /// <summary>電子署名の検証</summary>
        SignVerify = 1 << 24,

        /// <summary>タイムスタンプ</summary>
        Timestamp = 1 << 25,

        /// <summary>タイムスタンプの検証</summary>
        TimestampVerify = 1 << 26,

        /// <summary>全て</summary>
        All = OperationLogTypeFlags.Reference
            | OperationLogTypeFlags.Output
            | OperationLogTypeFlags.Print
            | OperationLogTypeFlags.Pdf
            | OperationLogTypeFlags.TextFile
            | OperationLogTypeFlags.Excel
            | OperationLogTypeFlags.Word
            | OperationLogTypeFlags.Outlook
            | OperationLogTypeFlags.Html
            | OperationLogTypeFlags.Create
            | OperationLogTypeFlags.Modify
            | OperationLogTypeFlags.Erase
            | OperationLogTypeFlags.Execute
            | OperationLogTypeFlags.Begin
            | OperationLogTypeFlags.End
            | OperationLogTypeFlags.Import
            | OperationLogTypeFlags.Export
            | OperationLogTypeFlags.LogOn
            | OperationLogTypeFlags.LogOff
            | OperationLogTypeFlags.ChangeCode
            | OperationLogTypeFlags.ChangePassword
            | OperationLogTypeFlags.Approve
            | OperationLogTypeFlags.CancelApproval
            | OperationLogTypeFlags.Sign
            | OperationLogTypeFlags.SignVerify
            | OperationLogTypeFlags.Timestamp
            | OperationLogTypeFlags.TimestampVerify,

    }
}
