/*
 * Holds the attachment policy for reminder tasks: configurable allow and deny extension lists, a
 * file-count cap of 5 and a default size cap of 1,048,576 bytes. It also holds fixed extension
 * groups that BEReminderTaskFile uses to classify attachments by type. GetFilterLevel normalizes
 * an extension and looks it up in the deny list before the allow list, and ToFileSizeString
 * formats byte counts for display. Validate checks both lists with the static validators and
 * collects each failure message into m_InvalidMessage for GetInvalidMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダータスクシステム情報エンティティ
    /// </summary>
    public class BEReminderSystemInfo : BusinessEntityBase
    {
        /// <summary>
        /// リマインダータスクシステム情報エンティティ名
        /// </summary>
        public const string EntityName = "リマインダータスクシステム情報";

        /// <summary>
        /// データ更新ロック名
        /// </summary>
        public const string LockName = "Reminder_Global_SystemInfo";

        /// <summary>
        /// 物理テーブル名
        /// </summary>
        public const string PhysicalTableName = "Reminder_Global_SystemInfo";

        /// <summary>
        /// 許容される拡張子の表示名
        /// </summary>
        public const string AllowFileExtensionsCaption = "許容される拡張子";

        /// <summary>
        /// 禁止される拡張子の表示名
        /// </summary>
        public const string DenyFileExtensionsCaption = "禁止される拡張子";

        /// <summary>
        /// テキストファイルの拡張子
        /// </summary>
        public static readonly string[] TextFileExtensions = new string[]
        {
            "txt",
            "xml",
            "csv",
        };

        /// <summary>
        /// 画像ファイルの拡張子
        /// </summary>
        public static readonly string[] ImageFileExtensions = new string[]
        {
            "jpg",
            "jpeg",
            "png",
            "gif",
            "bmp",
            "tif",
            "tiff",
        };

        /// <summary>
        /// Wordファイルの拡張子
        /// </summary>
        public static readonly string[] WordFileExtensions = new string[]
        {
            "doc",
            "docx",
            "docm",
            "dotx",
            "dotm",
        };

        /// <summary>
        /// Excelファイルの拡張子
        /// </summary>
        public static readonly string[] ExcelFileExtensions = new string[]
        {
            "xls",
            "xlsx",
            "xlsm",
            "xltx",
            "xltm",
            "xlam",
        };
        /// <summary>
        /// PowerPointファイルの拡張子
        /// </summary>
        public static readonly string[] PowerPointFileExtensions = new string[]
        {
            "ppt",
            "pptx",
            "pptm",
            "potx",
            "potm",
            "ppam",
            "ppsx",
            "ppsm",
        };
        /// <summary>
        /// Pdfファイルの拡張子
        /// </summary>
        public static readonly string[] PdfFileExtensions = new string[]
        {
            "pdf",
        };

        /// <summary>
        /// 実行ファイルの拡張子
        /// </summary>
        public static readonly string[] ExecutableFileExtensions = new string[]
        {
            "exe",
            "bat",
            "cmd",
            "vbs",
            "vbe",
            "wsf",
            "wsh",
            "msc",
            "scr",
            "cpl",
            "lnk",
            "chm",
            "js",
            "jse",
            "jar",
            "hta",
        };

        /// <summary>
        /// ファイルの拡張子からファイルのレベルを取得する
        /// </summary>
        /// <param name="extension">拡張子</param>
        /// <returns>ファイルのレベル</returns>
        public ReminderTaskFileFilterLevel GetFilterLevel(string extension)
        {
            // NULLはエラー。空は想定しない。
            if (extension == null)
            {
                // Null is rejected with an ArgumentNullException that carries no parameter name.
                // An empty string is not treated specially and goes through the lookups below.
                throw new ArgumentNullException();
            }

            // ドットは除去して小文字に変換し比較する
            extension = extension.Replace(".", string.Empty).ToLower();

            // 禁止リストに含まれるか？
            if (this.DenyFileExtensions.Contains(extension))
            {
                // Every dot has been removed and the text lowercased, so '.TXT' becomes 'txt' and
                // 'tar.gz' becomes 'targz'. List.Contains compares exactly, so list entries match
                // only if they are stored lowercase and without dots. The deny list is checked
                // first, so an extension found in both lists is Danger.
                return ReminderTaskFileFilterLevel.Danger;
            }

            // 許可リストに含まれるか？
            if (this.AllowFileExtensions.Contains(extension))
            {
                // Reached only for extensions that are not in the deny list. Anything found in
                // neither list falls through to None.
                return ReminderTaskFileFilterLevel.Safe;
            }

            // その他
            return ReminderTaskFileFilterLevel.None;
        }

        /// <summary>
        /// ファイルサイズ文字列を取得する
        /// </summary>
        /// <param name="size">サイズ</param>
        /// <returns>ファイルサイズ文字列</returns>
        public static string ToFileSizeString(long size)
        {
            // Zero is special-cased. Any other size below 1024 bytes also comes out as 0 KB in the
            // last branch through truncation.
            if (size == 0)
            {
                return "0 KB";
            }
            else if (size >= 1024 * 1024 * 1024)
            {
                // The thresholds are int products but size is long, so the division is done in
                // long. Integer division truncates, so 1,610,612,736 bytes (1.5 GB) shows 1 GB.
                return string.Format("{0} GB", (int)(size / (1024 * 1024 * 1024)));
            }
            else if (size >= 1024 * 1024)
            {
                // The default MaxFileSize of 1,048,576 bytes shows 1 MB, and 1,572,864 bytes also
                // shows 1 MB after truncation.
                return string.Format("{0} MB", (int)(size / (1024 * 1024)));
            }
            else
            {
                // Sizes below 1 MB show whole KB, e.g. 1,500 bytes gives 1 KB.
                return string.Format("{0} KB", (int)(size / (1024)));
            }
        }

        /// <summary>
        /// 「許容される拡張子」の値が正当かを評価する
        /// </summary>
        /// <param name="allowFileExtensions">「許容される拡張子」の値</param>
        /// <param name="throwOnError">検証結果が不正な場合に例外をスローするかどうか。</param>
        /// <param name="tag">例外に渡されるユーザー定義データ。</param>
        /// <returns>「許容される拡張子」の値が妥当である場合は true、それ以外の場合は false。</returns>
        public static bool ValidateAllowFileExtensions(List<string> allowFileExtensions, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The list is null-checked before ForEach reads it, and then each entry is
                // null-checked. Empty strings and duplicate entries are not rejected here.
                EntityValidator.CheckNull(allowFileExtensions, AllowFileExtensionsCaption, tag);

                allowFileExtensions.ForEach(value =>
                {
                    EntityValidator.CheckNull(value, AllowFileExtensionsCaption, tag);
                });
            });
        }

        /// <summary>
        /// 「禁止される拡張子」の値が正当かを評価する
        /// </summary>
        /// <param name="denyFileExtensions">「禁止される拡張子」の値</param>
        /// <param name="throwOnError">検証結果が不正な場合に例外をスローするかどうか。</param>
        /// <param name="tag">例外に渡されるユーザー定義データ。</param>
        /// <returns>「禁止される拡張子」の値が妥当である場合は true、それ以外の場合は false。</returns>
        public static bool ValidateDenyFileExtensions(List<string> denyFileExtensions, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Same rules as the allow list. Lowercase, dot-free entries are not enforced here,
                // although GetFilterLevel compares against lowercase, dot-free text.
                EntityValidator.CheckNull(denyFileExtensions, DenyFileExtensionsCaption, tag);

                denyFileExtensions.ForEach(value =>
                {
                    EntityValidator.CheckNull(value, DenyFileExtensionsCaption, tag);
                });
            });
        }

        /// <summary>
        /// エンティティ不正の際には通知メッセージを返却する
        /// </summary>
        /// <returns>通知メッセージ</returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// エンティティが異常値であるかの検証
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            StringBuilder message = new StringBuilder();
            // Reset first so that the message reflects only this run.
            this.m_InvalidMessage = string.Empty;

            try
            {
                // Both lists are checked in separate try blocks, so a failure in one still lets
                // the other be reported. Each list is passed as its own tag.
                ValidateAllowFileExtensions(this.AllowFileExtensions, true, this.AllowFileExtensions);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                ValidateDenyFileExtensions(this.DenyFileExtensions, true, this.DenyFileExtensions);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            // 異常値が存在した場合、エラー通知
            if (0 < message.Length)
            {
                // One line per failed list, ending with a line break.
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// エンティティ複製
        /// </summary>
        /// <param name="obj">複製先</param>
        public void CopyTo(BEReminderSystemInfo obj)
        {
            // Delegates to the base copy through its object parameter. The base class decides what
            // is copied.
            base.CopyTo((object)obj);
        }

        /// <summary>
        /// オブジェクト複製
        /// </summary>
        /// <returns>複製したエンティティ</returns>
        public new BEReminderSystemInfo Clone()
        {
            // Declared new, so the typed result is returned only when Clone is called through a
            // BEReminderSystemInfo reference.
            return (BEReminderSystemInfo)base.Clone();
        }

        // [高] フィールド定義一覧 ここから >>>>--------
        private string m_InvalidMessage = string.Empty;

        // 許容される拡張子
        public List<string> AllowFileExtensions { get; set; } = new List<string>();

        // 禁止される拡張子
        public List<string> DenyFileExtensions { get; set; } = new List<string>();

        // 最大ファイル添付数
        public int MaxFileCount { get; set; } = 5;

        // 最大アップロードファイルサイズ
        public long MaxFileSize { get; set; } = 1 * 1024 * 1024;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEReminderSystemInfo()
            : base()
        {
        }
    }
}
