/*
 * Represents one file attached to a reminder task: its task id, name, raw bytes and create/update
 * times, plus a local temporary path and flags for whether it is stored and whether it has
 * changed. FileType classifies the attachment from its extension using the fixed groups in
 * BEReminderSystemInfo. Static helpers build per-attachment work folders under the application's
 * work directory, compare entities by their key fields, and leave the byte data and local path out
 * of property comparison. Validate runs every field validator with throwOnError true, collects the
 * failure messages for GetInvalidMessage, and returns whether none failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダータスク添付書類エンティティ
    /// </summary>
    public class BEReminderTaskFile : BusinessEntityBase
    {
        /// <summary>
        /// リマインダータスク添付書類エンティティ名
        /// </summary>
        public const string EntityName = "リマインダータスク添付書類";

        /// <summary>
        /// データ更新ロック名
        /// </summary>
        public const string LockName = "Reminder_Global_TaskFile";

        /// <summary>
        /// 物理テーブル名
        /// </summary>
        public const string PhysicalTableName = "Reminder_Global_TaskFile";

        #region キャプション

        /// <summary>
        /// タスクIDの表示名
        /// </summary>
        public const string TaskIdCaption = "タスクID";

        /// <summary>
        /// ファイル名の表示名
        /// </summary>
        public const string FileNameCaption = "ファイル名";

        /// <summary>
        /// ファイルデータの表示名
        /// </summary>
        public const string FileDataCaption = "ファイルデータ";

        /// <summary>
        /// 作成日時の表示名
        /// </summary>
        public const string CreateTimeCaption = "作成日時";

        /// <summary>
        /// 更新日時の表示名
        /// </summary>
        public const string UpdateTimeCaption = "更新日時";

        #endregion

        #region データベース定義値

        /// <summary>
        /// ファイル名の上限文字数
        /// </summary>
        public const int FileNameLength = 128;

        #endregion

        #region プロパティ

        // [高] フィールド値の初期値 ここから >>>>--------

        /// <summary>
        /// タスクID値
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// ファイル名値
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// ファイルデータ値
        /// </summary>
        public byte[] FileData { get; set; }

        /// <summary>
        /// 作成日時値
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新日時値
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// ファイルの種類を取得する
        /// </summary>
        public ReminderTaskFileType FileType
        {
            // A null or empty FileName gives a null extension, which matches no group and so
            // yields File.
            get
            {
                // Path.GetExtension keeps only the last suffix with its dot, so 'Report.PDF'
                // becomes 'pdf' and 'data.tar.gz' becomes 'gz'. A name without a suffix gives an
                // empty string.
                var extension = string.IsNullOrEmpty(this.FileName) ? null : Path.GetExtension(this.FileName).Replace(".", string.Empty).ToLower();

                // テキストファイル
                if (BEReminderSystemInfo.TextFileExtensions.Contains(extension))
                {
                    // The groups are tested in this order and share no extension, so at most one
                    // of them matches.
                    return ReminderTaskFileType.Text;
                }

                // 画像ファイル
                if (BEReminderSystemInfo.ImageFileExtensions.Contains(extension))
                {
                    return ReminderTaskFileType.Image;
                }

                // Wordファイル
                if (BEReminderSystemInfo.WordFileExtensions.Contains(extension))
                {
                    return ReminderTaskFileType.Word;
                }

                // Excelファイル
                if (BEReminderSystemInfo.ExcelFileExtensions.Contains(extension))
                {
                    return ReminderTaskFileType.Excel;
                }

                // PowerPointファイル
                if (BEReminderSystemInfo.PowerPointFileExtensions.Contains(extension))
                {
                    return ReminderTaskFileType.PowerPoint;
                }

                // Pdfファイル
                if (BEReminderSystemInfo.PdfFileExtensions.Contains(extension))
                {
                    return ReminderTaskFileType.Pdf;
                }

                // Anything else is reported as a generic File. This includes the executable
                // extensions, which no branch tests.
                return ReminderTaskFileType.File;
            }
        }

        /// <summary>
        /// ローカル一時ファイルフルパス
        /// </summary>
        public string LocalFileName { get; set; }

        /// <summary>
        /// ファイルの登録済み状態
        /// </summary>
        public bool IsCreated { get; set; }

        /// <summary>
        /// 項目が変更されたかを示す
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// Holds the failure text from the latest Validate call and stays empty until a run fails.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEReminderTaskFile()
            : base()
        {
            // CreateTime and UpdateTime start from one reading of the clock, so a new entity's two
            // times are equal to the tick.
            this.CreateTime = DateTime.Now;
            this.UpdateTime = this.CreateTime;
        }

        #region テーブル操作と非依存なメソッド

        /// <summary>
        /// 作業フォルダのパスを取得する
        /// </summary>
        /// <param name="appId">アプリケーションID。NULLまたは空の場合、システム管理が設定したアプリケーションIDを使用する。</param>
        /// <returns>作業フォルダのパス</returns>
        public static string GetWorkDirectory(string appId)
        {
            // The appId is joined to a fixed subfolder path, and the true argument is passed on to
            // Tool.GetWorkDirectory. String concatenation treats a null appId as empty, so the
            // path passed on is then just \Reminder\files.
            return Tool.GetWorkDirectory(appId + "\\Reminder\\files", true);
        }

        /// <summary>
        /// ローカル一時ファイルフルパスを生成する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="appId">アプリケーションID。NULLまたは空の場合、システム管理が設定したアプリケーションIDを使用する。</param>
        /// <returns>ローカル一時ファイルフルパス</returns>
        public static string CreateLocalFileName(string fileName, string appId)
        {
            // Each call adds a new subfolder named by the first 10 of the 32 hex digits of a fresh
            // Guid. Two attachments with the same file name therefore get different paths.
            var dir = Tool.GetWorkDirectory(GetWorkDirectory(appId)
                + "\\" + Guid.NewGuid().ToString("N").Substring(0, 10), true);

            // The file name is combined with that per-call folder exactly as given.
            return Path.Combine(dir, fileName);
        }

        /// <summary>
        /// エンティティのキー項目が等しいかを判定する
        /// </summary>
        /// <param name="x">比較対象1</param>
        /// <param name="y">比較対象2</param>
        /// <returns>true:等しい / false:異なる</returns>
        public static bool EqualEntityKeys(BEReminderTaskFile x, BEReminderTaskFile y)
        {
            // Both arguments must be non-null, since their members are read directly. The two
            // times are compared to the tick. FileData and LocalFileName play no part in the
            // comparison.
            return x.TaskId == y.TaskId
                && x.FileName == y.FileName
                && x.CreateTime == y.CreateTime
                && x.UpdateTime == y.UpdateTime;
        }

        /// <summary>
        /// 比較対象とするかどうか判定する
        /// </summary>
        /// <param name="propInfo">PropertyInfo</param>
        /// <returns>true:対象 / false:除外</returns>
        public static new bool IsCompareTarget(PropertyInfo propInfo)
        {
            // Static and declared new, so it hides the base method and takes effect only where
            // code calls it through this type. Properties are matched by exact name.
            if (propInfo.Name == "FileData")
            {
                // The file bytes are left out of comparison.
                return false;
            }

            if (propInfo.Name == "LocalFileName")
            {
                // The local temporary path is also excluded. Every other property is compared.
                return false;
            }

            return true;
        }

        #endregion

        #region 静的メソッド

        /// <summary>
        /// 「タスクID値」が異常か検証する
        /// </summary>
        /// <param name="taskId">値</param>
        /// <returns>正否</returns>
        public static bool ValidateTaskId(int taskId, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The task id is compared against 0.
                EntityValidator.CheckGreater(taskId, 0, TaskIdCaption, tag);
            });
        }

        /// <summary>
        /// 「ファイル名」が異常か検証する
        /// </summary>
        /// <param name="fileName">値</param>
        /// <returns>正否</returns>
        public static bool ValidateFileName(string fileName, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Null is checked first, then length up to FileNameLength (128), then empty.
                EntityValidator.CheckNull(fileName, FileNameCaption, tag);
                EntityValidator.CheckLength(fileName, FileNameLength, FileNameCaption, tag);
                EntityValidator.CheckEmpty(fileName, FileNameCaption, tag);
            });
        }

        /// <summary>
        /// 「ファイルデータ値」が異常か検証する
        /// </summary>
        /// <param name="fileData">値</param>
        /// <returns>正否</returns>
        public static bool ValidateFileData(byte[] fileData, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
            });
        }

        /// <summary>
        /// 「作成日時値」が異常か検証する
        /// </summary>
        /// <param name="createtTime">値</param>
        /// <returns>正否</returns>
        public static bool ValidateCreateTime(DateTime createtTime, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // CreateTime and UpdateTime go through the same CheckDateEmpty call, each with its
                // own caption.
                EntityValidator.CheckDateEmpty(createtTime, false, CreateTimeCaption, tag);
            });
        }

        /// <summary>
        /// 「更新日時値」が異常か検証する
        /// </summary>
        /// <param name="updateTime">値</param>
        /// <returns>正否</returns>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckDateEmpty(updateTime, false, UpdateTimeCaption, tag);
            });
        }

        #endregion

        #region インスタンス メソッド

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
            // Reset so that a passing run clears the text left by an earlier failed run.
            this.m_InvalidMessage = string.Empty;

            try
            {
                // Each field has its own try block and passes its value as tag, so every failing
                // field adds one line.
                ValidateTaskId(this.TaskId, true, this.TaskId);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                ValidateFileName(this.FileName, true, this.FileName);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                ValidateFileData(this.FileData, true, this.FileData);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                ValidateCreateTime(this.CreateTime, true, this.CreateTime);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            // 異常値が存在した場合、エラー通知
            if (0 < message.Length)
            {
                // One line per failed field, ending with a line break.
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// エンティティ複製
        /// </summary>
        /// <param name="obj">複製先</param>
        public void CopyTo(BEReminderTaskFile obj)
        {
            // Delegates to the base copy through its object parameter. The base class decides
            // which members are copied.
            base.CopyTo((object)obj);
        }

        /// <summary>
        /// オブジェクト複製
        /// </summary>
        /// <returns>複製したエンティティ</returns>
        public new BEReminderTaskFile Clone()
        {
            // Declared new, so the typed result is returned only when Clone is called through a
            // BEReminderTaskFile reference.
            return (BEReminderTaskFile)base.Clone();
        }

        #endregion

        #region Object

        /// <summary>
        /// オブジェクトを文字列にキャストする
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            // The display text is the file name itself, which is null if FileName was never set.
            return this.FileName;
        }

        #endregion
    }
}
