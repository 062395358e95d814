/*
 * Models one execution-log entry of the automatic backup task, with the captions, length limits
 * and property names used to store and show it. Create copies the static Default* values into a
 * new entry at call time, so they must be assigned before any factory runs. FromWork then lays the
 * job's AppId and the job, environment and schedule names over them, and each Service* factory
 * sets the type, the status and a one-line summary. GetLogMessage writes eleven tab-separated
 * fields and FromLogMessage reads them back by position, so the two must change together. Validate
 * runs every static Validate* check and keeps the failures for GetInvalidMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップアプリケーション 実行ログビジネスエンティティ
    /// </summary>
    [System.SerializableAttribute()]
    public class BEAutoBackupTaskLog : BusinessEntityBase, IEntityId, IEntityUpdateTime, IMasterIntId
    {
        #region エンティティ定義 ------------------------------------------------------------------
        /// <summary>
        /// 空表示名取得用
        /// </summary>
        public const string ValueEmpty = "-";

        public const string OrderUserIdService = "(サービス)";

        public const string OrderUserIdExternalProgram = "(外部連携)";

        /// <summary>
        /// エンティティ名取得用
        /// </summary>
        public const string EntityName = "自動バックアップタスク実行ログ";

        /// <summary>
        /// ロック名取得用
        /// </summary>
        public const string LockName = "AutoBackup_App_TaskLog";

        /// <summary>
        /// テーブル名取得用
        /// </summary>
        public const string PhysicalTableName = "AutoBackup_App_TaskLog";

        /// <summary>
        /// フィールド名 ID 取得用
        /// </summary>
        public const string IdCaption = "ID";
        /// <summary>
        /// フィールド名 アプリケーション識別ID 取得用
        /// </summary>
        public const string AppIdCaption = "アプリケーション識別ID";
        /// <summary>
        /// フィールド名 コンピュータID 取得用
        /// </summary>
        public const string ComputerIdCaption = "コンピュータID";
        /// <summary>
        /// フィールド名 タスク実行ユーザーID 取得用
        /// </summary>
        public const string TaskUserIdCaption = "タスク実行ユーザーID";
        /// <summary>
        /// フィールド名 実行指示ユーザーID 取得用
        /// </summary>
        public const string OrderUserIdCaption = "実行指示ユーザーID";
        /// <summary>
        /// フィールド名 実行環境名 取得用
        /// </summary>
        public const string EnvironmentNameCaption = "実行環境名";
        /// <summary>
        /// フィールド名 実行条件名 取得用
        /// </summary>
        public const string JobNameCaption = "実行条件名";
        /// <summary>
        /// フィールド名 スケジュール名 取得用
        /// </summary>
        public const string ScheduleNameCaption = "スケジュール名";
        /// <summary>
        /// フィールド名 種類 取得用
        /// </summary>
        public const string LogTypeCaption = "種類";
        /// <summary>
        /// フィールド名 状態 取得用
        /// </summary>
        public const string LogStatusCaption = "状態";
        /// <summary>
        /// フィールド名 操作内容 取得用
        /// </summary>
        public const string SummaryCaption = "操作内容";
        /// <summary>
        /// フィールド名 作成日時 取得用
        /// </summary>
        public const string CreateTimeCaption = "作成日時";
        /// <summary>
        /// フィールド名 更新日時 取得用
        /// </summary>
        public const string UpdateTimeCaption = "更新日時";

        /// <summary>
        /// フィールドの最大長 アプリケーション識別ID
        /// </summary>
        public const int AppIdLength = 10;
        /// <summary>
        /// フィールドの最大長 コンピュータID
        /// </summary>
        public const int ComputerIdLength = 36;
        /// <summary>
        /// フィールドの最大長 タスク実行ユーザーID
        /// </summary>
        public const int TaskUserIdLength = 256;
        /// <summary>
        /// フィールドの最大長 実行指示ユーザーID
        /// </summary>
        public const int OrderUserIdLength = 256;
        /// <summary>
        /// フィールドの最大長 実行環境名
        /// </summary>
        public const int EnvironmentNameLength = 30;
        /// <summary>
        /// フィールドの最大長 実行条件名
        /// </summary>
        public const int JobNameLength = 30;
        /// <summary>
        /// フィールドの最大長 スケジュール名
        /// </summary>
        public const int ScheduleNameLength = 30;

        /// <summary>
        /// プロパティ名定義
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// Each constant spells the name of the matching property below, so renaming a property
            /// means changing the string here too.
            /// </summary>
            public const string Id = "Id";
            public const string AppId = "AppId";
            public const string ComputerId = "ComputerId";
            public const string TaskUserId = "TaskUserId";
            public const string OrderUserId = "OrderUserId";
            public const string EnvironmentName = "EnvironmentName";
            public const string JobName = "JobName";
            public const string ScheduleName = "ScheduleName";
            public const string LogType = "LogType";
            public const string LogStatus = "LogStatus";
            public const string Summary = "Summary";
            public const string CreateTime = "CreateTime";
            public const string UpdateTime = "UpdateTime";
        }
        #endregion エンティティ定義 ---------------------------------------------------------------

        #region 静的パラメータ --------------------------------------------------------------------
        /// <summary>
        /// アプリ識別ID
        /// </summary>
        public static string DefaultAppId { get; set; }
        /// <summary>
        /// コンピュータID
        /// </summary>
        public static Guid DefaultComputerId { get; set; }
        /// <summary>
        /// サービス実行ユーザーID
        /// </summary>
        public static string DefaultTaskUserId { get; set; }
        /// <summary>
        /// 実行指示ユーザーID
        /// </summary>
        public static string DefaultOrderUserId { get; set; }
        #endregion --------------------------------------------------------------------------------

        #region 動的パラメーター ------------------------------------------------------------------
        /// <summary>
        /// デバッグログ有効性
        /// </summary>
        public bool DebugOnly
        {
            // True only when LogType is Debug, which among the factories only ServiceDebug sets.
            get { return LogType == AutoBackupTaskLogType.Debug; }
        }
        /// <summary>
        /// 画面表示用 ユーザーID
        /// </summary>
        public string DisplayUserId
        {
            // Shows the user who ordered the run (OrderUserId), not TaskUserId, the account that
            // executed the task.
            get { return OrderUserId; }
        }
        #endregion --------------------------------------------------------------------------------
        /// <summary>
        /// Must hold the same separator that Join writes, or FromLogMessage will no longer find
        /// eleven fields.
        /// </summary>
        private static readonly string[] Splitter = new string[] { "\t" };

        /// <summary>
        /// Starts from Create's defaults and overwrites only what a non-null work provides. With a
        /// null work, or a null Job or Schedule, the "-" placeholders and DefaultAppId stay. A null
        /// name on a job or schedule that is present replaces the placeholder with null.
        /// </summary>
        private static BEAutoBackupTaskLog FromWork(BEAutoBackupWork work)
        {
            var result = Create();
            if (work != null)
            {
                if (work.Job != null)
                {
                    // The job's AppId replaces DefaultAppId for entries tied to a job.
                    result.AppId = work.Job.AppId;
                    result.JobName = work.Job.Name;
                    if (work.Job.Environment != null)
                    {
                        result.EnvironmentName = work.Job.Environment.Name;
                    }
                }
                if (work.Schedule != null)
                {
                    result.ScheduleName = work.Schedule.Name;
                }
            }
            return result;
        }

        /// <summary>
        /// CreateTime takes the local clock at the moment of creation. Id and UpdateTime keep their
        /// type defaults, and LogType, LogStatus and Summary are left for the calling factory.
        /// </summary>
        private static BEAutoBackupTaskLog Create()
        {
            return new BEAutoBackupTaskLog
            {
                AppId = DefaultAppId,
                ComputerId = DefaultComputerId,
                TaskUserId = DefaultTaskUserId,
                OrderUserId = DefaultOrderUserId,
                EnvironmentName = ValueEmpty,
                JobName = ValueEmpty,
                ScheduleName = ValueEmpty,
                CreateTime = DateTime.Now,
            };
        }

        #region 他のアプリケーションとの情報の受け渡し用メソッド ----------------------------------
        /// <summary>
        /// プログレスログ表示用の文字列から実行ログインスタンスを作成します。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static BEAutoBackupTaskLog FromLogMessage(string text)
        {
            BEAutoBackupTaskLog result = null;
            if (string.IsNullOrEmpty(text))
            {
                return result;
            }
            try
            {
                var l = BEAutoBackupTaskLog.Split(text);
                // Eleven is the number of fields GetLogMessage writes. Any other count returns
                // null without throwing, for example a Summary that itself holds a tab and splits
                // into twelve parts.
                if (l.Length == 11)
                {
                    // Fields are read by index in exactly the order GetLogMessage writes them, and
                    // the post-increment moves on after each read.
                    var index = 0;
                    // A plain constructor is used instead of Create, so the static Default* values
                    // are not applied. Id and UpdateTime are absent from the text and keep their
                    // type defaults.
                    result = new BEAutoBackupTaskLog();
                    // Parsed with the same invariant format GetLogMessage writes, so the round
                    // trip does not depend on the current culture. Fractions of a second are not
                    // written and are lost.
                    result.CreateTime = Convert.ToDateTime(l[index++], System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    result.ComputerId = new Guid(l[index++]);
                    result.AppId = l[index++];
                    // Enum.Parse accepts the member name written by ToString() and throws on an
                    // unknown name, which lands in the catch below.
                    result.LogType = (AutoBackupTaskLogType)Enum.Parse(typeof(AutoBackupTaskLogType), l[index++]);
                    result.LogStatus = (AutoBackupTaskLogStatus)Enum.Parse(typeof(AutoBackupTaskLogStatus), l[index++]);
                    result.TaskUserId = l[index++];
                    result.OrderUserId = l[index++];
                    result.EnvironmentName = l[index++];
                    result.JobName = l[index++];
                    result.ScheduleName = l[index++];
                    result.Summary = l[index++];
                }
            }
            catch (Exception)
            {
                // Any parse failure ends here. If it happens after the instance was created, the
                // partly filled instance is returned, not null.
                return result;
            }
            return result;
        }

        /// <summary>
        /// プログレスログ表示用の文字列を取得します。
        /// </summary>
        /// <returns></returns>
        public string GetLogMessage()
        {
            // Writes eleven fields joined by a tab, in the order FromLogMessage reads them.
            // string.Join writes a null field as an empty string, so that field comes back as
            // empty, not null.
            return Join(new string[]
            {
                CreateTime.ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo),
                ComputerId.ToString(),
                AppId,
                LogType.ToString(),
                LogStatus.ToString(),
                TaskUserId,
                OrderUserId,
                EnvironmentName,
                JobName,
                ScheduleName,
                Summary
            });
        }
        #endregion ---------------------------------------------------------------------------------

        #region BEAutoBackupTaskLog Factroy methods -----------------------------------------------
        public static BEAutoBackupTaskLog ServiceInfo(string message, params object[] args)
        {
            // With a null work the call resolves to the overload that takes a work, and FromWork
            // then supplies only the static defaults and placeholders.
            return ServiceInfo(null, message, args);
        }
        public static BEAutoBackupTaskLog ServiceInfo(BEAutoBackupWork work, string message, params object[] args)
        {
            var result = FromWork(work);

            // Info and debug entries get status None, while warnings and errors start as
            // Unconfirmed.
            result.LogType = AutoBackupTaskLogType.Info;
            result.LogStatus = AutoBackupTaskLogStatus.None;
            result.Summary = ToSummaryString(message, args);

            return result;
        }

        public static BEAutoBackupTaskLog ServiceWarning(string message, params object[] args)
        {
            return ServiceWarning(null, message, args);
        }
        public static BEAutoBackupTaskLog ServiceWarning(BEAutoBackupWork work, string message, params object[] args)
        {
            var result = FromWork(work);

            result.LogType = AutoBackupTaskLogType.Warning;
            result.LogStatus = AutoBackupTaskLogStatus.Unconfirmed;
            result.Summary = ToSummaryString(message, args);

            return result;
        }

        public static BEAutoBackupTaskLog ServiceError(Exception ex)
        {
            return ServiceError(null, ex);
        }

        public static BEAutoBackupTaskLog ServiceError(BEAutoBackupWork work, Exception ex)
        {
            // The error text is passed with no format arguments, so ToSummaryString skips
            // string.Format and braces in the exception message, such as "{0}", stay literal.
            return ServiceError(work, GetErrorMessage(ex));
        }

        public static BEAutoBackupTaskLog ServiceError(BusinessResult result)
        {
            return ServiceError(null, result);
        }

        public static BEAutoBackupTaskLog ServiceError(BEAutoBackupWork work, BusinessResult result)
        {
            // Takes the same path as the exception overload: the chained ErrorMessage texts become
            // the summary without being formatted.
            return ServiceError(work, GetErrorMessage(result));
        }

        public static BEAutoBackupTaskLog ServiceError(string message, params object[] args)
        {
            return ServiceError(null, message, args);
        }
        public static BEAutoBackupTaskLog ServiceError(BEAutoBackupWork work, string message, params object[] args)
        {
            var result = FromWork(work);
            result.LogType = AutoBackupTaskLogType.Error;
            result.LogStatus = AutoBackupTaskLogStatus.Unconfirmed;
            result.Summary = ToSummaryString(message, args);

            return result;
        }

        public static BEAutoBackupTaskLog ServiceDebug(string message, params object[] args)
        {
            return ServiceDebug(null, message, args);
        }

        public static BEAutoBackupTaskLog ServiceDebug(BEAutoBackupWork work, string message, params object[] args)
        {
            var result = FromWork(work);
            result.LogType = AutoBackupTaskLogType.Debug;
            result.LogStatus = AutoBackupTaskLogStatus.None;
            result.Summary = ToSummaryString(message, args);

            return result;
        }

        /// <summary>
        /// Concatenates the message of ex and of each InnerException down the chain, with no
        /// separator. An outer "Copy failed." wrapping "Disk full." gives "Copy failed.Disk full.".
        /// ex must not be null.
        /// </summary>
        private static string GetErrorMessage(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ex.Message);
            Exception inner = ex.InnerException;
            while (inner != null)
            {
                sb.Append(inner.Message);
                inner = inner.InnerException;
            }
            // ToSummaryString runs here and again inside ServiceError; the second pass has no
            // arguments and finds no Environment.NewLine left, so it changes nothing.
            return ToSummaryString(sb.ToString());
        }

        /// <summary>
        /// Walks the InnerResult chain the same way the exception overload walks InnerException;
        /// result must not be null.
        /// </summary>
        private static string GetErrorMessage(BusinessResult result)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(result.ErrorMessage);
            BusinessResult inner = result.InnerResult;
            while (inner != null)
            {
                sb.Append(inner.ErrorMessage);
                inner = inner.InnerResult;
            }
            return ToSummaryString(sb.ToString());
        }

        /// <summary>
        /// Produces the one-line Summary text. Null or empty gives an empty string, format items
        /// are filled only when arguments were passed, and line breaks are removed afterwards.
        /// </summary>
        private static string ToSummaryString(string text, params object[] args)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            // With no arguments the text is kept verbatim, so a lone brace cannot raise an error.
            // With arguments, mismatched braces make string.Format throw FormatException to the
            // factory's caller.
            if (args.Length > 0)
            {
                // string format 処理。{#} ブレースにより、処理を行う
                text = string.Format(text, args);
            }
            // Splitting on Environment.NewLine and rejoining with nothing removes the breaks
            // without adding spaces: on Windows "Line1\r\nLine2" becomes "Line1Line2". Only the
            // platform's newline sequence is matched, so a lone "\n" there stays, and tabs are
            // left alone.
            var lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            text = string.Join(string.Empty, lines);
            return text;
        }

        private string Join(params string[] args)
        {
            return string.Join("\t", args);
        }

        private static string[] Split(string text)
        {
            // StringSplitOptions.None keeps empty fields, so "a\t\tb" gives three parts and a
            // blank value keeps its slot. Dropping empty fields would shift every later field.
            return text.Split(BEAutoBackupTaskLog.Splitter, StringSplitOptions.None);
        }

        #endregion --------------------------------------------------------------------------------

        #region ビジネスエンティティ静的検証メソッド ----------------------------------------------
        /// <summary>
        /// ID 取得用
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateId(int id, bool throwOnError, object tag)
        {
            // Each Validate* method hands its checks to BusinessEntityBase.ValidateItemHelper as a
            // delegate. Validate below calls each one with throwOnError true and the checked value
            // as tag.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                // ID は純粋な識別子のため、文字長チェックは無し
                EntityValidator.CheckNull(id, IdCaption, tag);
            });
        }

        /// <summary>
        /// アプリケーション識別ID 取得用
        /// </summary>
        /// <param name="appId">アプリケーション識別IDを文字列で表現したもの</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateAppId(string appId, bool throwOnError, object tag)
        {
            // Checks run in the order null, empty, length, with AppIdLength as the limit.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                EntityValidator.CheckNull(appId, AppIdCaption, tag);
                EntityValidator.CheckEmpty(appId, AppIdCaption, tag);
                EntityValidator.CheckLength(appId, AppIdLength, AppIdCaption, tag);
            });
        }

        /// <summary>
        /// コンピュータID 取得用
        /// </summary>
        /// <param name="computerId">コンピュータID</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateComputerId(Guid computerId, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                EntityValidator.CheckNull(computerId, ComputerIdCaption, tag);
            });
        }

        /// <summary>
        /// タスク実行ユーザー 取得用
        /// </summary>
        /// <param name="accountName">アカウント名</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateTaskUserId(string accountName, bool throwOnError, object tag)
        {
            // On factory-built entries TaskUserId and OrderUserId come from DefaultTaskUserId and
            // DefaultOrderUserId, so if those statics were never assigned, the values are null
            // when checked here.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                EntityValidator.CheckNull(accountName, TaskUserIdCaption, tag);
                EntityValidator.CheckEmpty(accountName, TaskUserIdCaption, tag);
                EntityValidator.CheckLength(accountName, TaskUserIdLength, TaskUserIdCaption, tag);
            });
        }

        /// <summary>
        /// 実行指示ユーザー 取得用
        /// </summary>
        /// <param name="accountName">アカウント名</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateOrderUserId(string accountName, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                EntityValidator.CheckNull(accountName, OrderUserIdCaption, tag);
                EntityValidator.CheckEmpty(accountName, OrderUserIdCaption, tag);
                EntityValidator.CheckLength(accountName, OrderUserIdLength, OrderUserIdCaption, tag);
            });
        }

        /// <summary>
        /// 実行環境名 取得用
        /// </summary>
        /// <param name="environmentName">実行環境名</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateEnvironmentName(string environmentName, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                // An entry built without a work keeps "-" in EnvironmentName, JobName and
                // ScheduleName, which passes the empty check. A null copied from a job or schedule
                // name reaches CheckNull instead.
                EntityValidator.CheckNull(environmentName, EnvironmentNameCaption, tag);
                EntityValidator.CheckEmpty(environmentName, EnvironmentNameCaption, tag);
                EntityValidator.CheckLength(environmentName, EnvironmentNameLength, EnvironmentNameCaption, tag);
            });
        }

        /// <summary>
        /// 実行条件名 取得用
        /// </summary>
        /// <param name="jobName">実行条件名</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateJobName(string jobName, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                EntityValidator.CheckNull(jobName, JobNameCaption, tag);
                EntityValidator.CheckEmpty(jobName, JobNameCaption, tag);
                EntityValidator.CheckLength(jobName, JobNameLength, JobNameCaption, tag);
            });
        }

        /// <summary>
        /// スケジュール名 取得用
        /// </summary>
        /// <param name="scheduleName">スケジュール名</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateScheduleName(string scheduleName, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                EntityValidator.CheckNull(scheduleName, ScheduleNameCaption, tag);
                EntityValidator.CheckEmpty(scheduleName, ScheduleNameCaption, tag);
                EntityValidator.CheckLength(scheduleName, ScheduleNameLength, ScheduleNameCaption, tag);
            });
        }

        /// <summary>
        /// 種類 取得用
        /// </summary>
        /// <param name="type">種類を表現したもの</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateLogType(AutoBackupTaskLogType type, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                // LogType and LogStatus are enums, so only CheckNull runs here; values are not
                // compared against the defined members.
                EntityValidator.CheckNull(type, LogTypeCaption, tag);
            });
        }

        /// <summary>
        /// 状態 取得用
        /// </summary>
        /// <param name="type">状態を表現したもの</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateLogStatus(AutoBackupTaskLogStatus type, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                EntityValidator.CheckNull(type, LogStatusCaption, tag);
            });
        }

        /// <summary>
        /// 操作内容 取得用
        /// </summary>
        /// <param name="summary">説明</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateSummary(string summary, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                // Summary has no length constant, so only null and empty are checked. A factory
                // given a null or empty message produces an empty Summary, which reaches the empty
                // check here.
                EntityValidator.CheckNull(summary, SummaryCaption, tag);
                EntityValidator.CheckEmpty(summary, SummaryCaption, tag);
            });
        }

        /// <summary>
        /// 作成日時 取得用
        /// </summary>
        /// <param name="updateTime">作成日時</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateCreateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                EntityValidator.CheckNull(updateTime, CreateTimeCaption, tag);
            });
        }

        /// <summary>
        /// 更新日時 取得用
        /// </summary>
        /// <param name="updateTime">更新日時</param>
        /// <param name="throwOnError">エラーをスローするか</param>
        /// <param name="tag">キャッシュキー用のオブジェクト</param>
        /// <returns>成否</returns>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
                // Create, the factories and FromLogMessage do not set UpdateTime, so on those
                // entries it still holds DateTime's default when this check runs.
                EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
            });
        }
        #endregion

        #region ビジネスエンティティ共通メソッド --------------------------------------------------
        /// <summary>
        /// エンティティの妥当性を検証します。
        /// </summary>
        /// <returns>検証に成功したら true</returns>
        public bool Validate()
        {
            // Each check is run independently, so all failures are collected, one per line, rather
            // than stopping at the first. Only TormetoBEException is caught; any other exception
            // escapes.
            StringBuilder sb = new StringBuilder();
            // Id is checked first; on an entry from a factory it is still 0 here.
            try { ValidateId(this.Id, true, this.Id); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateAppId(this.AppId, true, this.AppId); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateComputerId(this.ComputerId, true, this.ComputerId); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateTaskUserId(this.TaskUserId, true, this.TaskUserId); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateOrderUserId(this.OrderUserId, true, this.OrderUserId); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateEnvironmentName(this.EnvironmentName, true, this.EnvironmentName); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateJobName(this.JobName, true, this.JobName); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateScheduleName(this.ScheduleName, true, this.ScheduleName); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateLogType(this.LogType, true, this.LogType); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateLogStatus(this.LogStatus, true, this.LogStatus); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateSummary(this.Summary, true, this.Summary); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateCreateTime(this.CreateTime, true, this.CreateTime); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            try { ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }
            // Non-empty text means at least one check failed; GetInvalidMessage returns that text
            // afterwards.
            if (sb.Length > 0)
            {
                m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// エンティティの妥当性検証の失敗理由を取得します。
        /// </summary>
        /// <returns>失敗理由</returns>
        public string GetInvalidMessage()
        {
            // Returns the text from the latest Validate call that failed; it is empty until one
            // fails.
            return m_InvalidMessage;
        }

        /// <summary>
        /// エンティティの内容を複製します。
        /// </summary>
        /// <param name="obj">複製先エンティティ</param>
        public void CopyTo(BEAutoBackupTaskLog obj)
        {
            // BusinessEntityBase.CopyTo does the copying; this overload only narrows the parameter
            // type.
            base.CopyTo(obj);
        }

        /// <summary>
        /// エンティティの内容を複製した新しいエンティティを作成します。
        /// </summary>
        /// <returns>複製したエンティティ</returns>
        public new BEAutoBackupTaskLog Clone()
        {
            // Hides the base Clone to return the derived type; the cast relies on base.Clone
            // producing a BEAutoBackupTaskLog.
            return (BEAutoBackupTaskLog)base.Clone();
        }
        #endregion --------------------------------------------------------------------------------

        #region プロパティ ------------------------------------------------------------------------
        /// <summary>
        /// ログID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// アプリケーション識別ID
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// コンピュータID
        /// </summary>
        public Guid ComputerId { get; set; }

        /// <summary>
        /// タスク実行ユーザーID
        /// </summary>
        public string TaskUserId { get; set; }

        /// <summary>
        /// 実行指示ユーザーID
        /// </summary>
        public string OrderUserId { get; set; }

        /// <summary>
        /// 実行環境名
        /// </summary>
        public string EnvironmentName { get; set; }

        /// <summary>
        /// 実行条件名
        /// </summary>
        public string JobName { get; set; }

        /// <summary>
        /// スケジュール名
        /// </summary>
        public string ScheduleName { get; set; }

        /// <summary>
        /// 種類
        /// </summary>
        public AutoBackupTaskLogType LogType { get; set; }

        /// <summary>
        /// 状態
        /// </summary>
        public AutoBackupTaskLogStatus LogStatus { get; set; }

        /// <summary>
        /// 操作内容
        /// </summary>
        public string Summary { get; set; }

        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateTime { get; set; }
        #endregion

        /// <summary>
        /// Written only by Validate on failure, and read by GetInvalidMessage.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
    }
}
