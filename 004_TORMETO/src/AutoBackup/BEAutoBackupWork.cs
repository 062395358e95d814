/*
 * Represents one queued backup work item, either a scheduled one or a manual one, whose stored
 * properties mirror the columns of its table. Paths such as the backup, root and transfer folders
 * are derived from the linked Job, its Environment and BackupTime. For a retry (RetryCount above
 * 0), each path is resolved through Original instead, so every attempt in a retry chain uses the
 * folder of the first attempt. FromJob and CreateRetryEntity create new items. CanBackup and
 * CheckCustomerContract share CheckCore, which turns a reason message into either an exception or
 * false. Validate runs every static validator, and GetInvalidMessage returns what the last failing
 * run collected.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{   /// <summary>
    /// 自動バックアップ作業項目(実行予約)
    /// </summary>
    [Serializable]
    public class BEAutoBackupWork : TORMETO.BaseFramework.BusinessEntityBase,
        TORMETO.BaseFramework.IEntityId, TORMETO.BaseFramework.IEntityUpdateTime, TORMETO.BaseFramework.IMasterIntId
    {
        /// <summary>
        /// バックアップフォルダ名に書式設定
        /// </summary>
        [XmlIgnore]
        public const string DirectoryFormat = "yyyyMMdd_HHmmssff";
        #region ModelView用に定義した定数
        /// <summary>
        /// エンティティ名
        /// </summary>
        public const string EntityName = "自動バックアップ作業項目";
        /// <summary>
        /// ロック名
        /// </summary>
        public const string LockName = "AutoBackup_App_Work";
        /// <summary>
        /// 物理テーブル名
        /// </summary>
        public const string PhysicalTableName = "AutoBackup_App_Work";
        /// <summary>
        /// プロパティ名ID
        /// </summary>
        public const string IdCaption = "ID";
        /// <summary>
        /// プロパティ名JobId
        /// </summary>
        public const string JobIdCaption = "実行条件ID";
        /// <summary>
        /// プロパティ名ScheduleId
        /// </summary>
        public const string ScheduleIdCaption = "スケジュールID";
        /// <summary>
        /// プロパティ名WorkType
        /// </summary>
        public const string WorkTypeCaption = "種類";
        /// <summary>
        /// プロパティ名WorkStatus
        /// </summary>
        public const string WorkStatusCaption = "状態";
        /// <summary>
        /// プロパティ名ScheduleTime
        /// </summary>
        public const string ScheduleTimeCaption = "実行予定日時";
        /// <summary>
        /// プロパティ名BackupTime
        /// </summary>
        public const string BackupTimeCaption = "実行日時";
        /// <summary>
        /// プロパティ名TaskResult
        /// </summary>
        public const string TaskResultCaption = "タスク実行結果";
        /// <summary>
        /// プロパティ名RetryCount
        /// </summary>
        public const string RetryCountCaption = "リトライ回数";
        /// <summary>
        /// プロパティ名OriginalId
        /// </summary>
        public const string OriginalIdCaption = "リトライ元ID";
        /// <summary>
        /// プロパティ名CreateTime
        /// </summary>
        public const string CreateTimeCaption = "作成日時";
        /// <summary>
        /// プロパティ名UpdateTime
        /// </summary>
        public const string UpdateTimeCaption = "更新日時";
        #endregion

        /// <summary>
        /// Each constant equals the name of the matching stored property, so renaming a property
        /// requires the same change here.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "Id";
            public const string JobId = "JobId";
            public const string ScheduleId = "ScheduleId";
            public const string WorkType = "WorkType";
            public const string WorkStatus = "WorkStatus";
            public const string ScheduleTime = "ScheduleTime";
            public const string BackupTime = "BackupTime";
            public const string TaskResult = "TaskResult";
            public const string RetryCount = "RetryCount";
            public const string OriginalId = "OriginalId";
            public const string CreateTime = "CreateTime";
            public const string UpdateTime = "UpdateTime";
        }

        #region プロパティの定義
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of AutoBackup_App_Job
        /// </summary>
        public int JobId { get; set; }

        /// <summary>
        /// Id of AutoBackup_App_Schedule
        /// </summary>
        public int ScheduleId { get; set; }

        /// <summary>
        /// 作業項目の種類
        /// </summary>
        public AutoBackupWorkType WorkType { get; set; }

        /// <summary>
        /// 作業項目の状態
        /// </summary>
        public AutoBackupWorkStatus WorkStatus { get; set; }

        /// <summary>
        /// 実行予定日時
        /// </summary>
        public DateTime ScheduleTime { get; set; }

        /// <summary>
        /// バックアップ開始（実行）時に設定する
        /// </summary>
        public DateTime BackupTime { get; set; }

        /// <summary>
        /// 実行結果編集データ
        /// </summary>
        public string TaskResult { get; set; }

        /// <summary>
        /// リトライ回数、0は通常スケジュール
        /// </summary>
        public int RetryCount { get; set; }

        /// <summary>
        /// リトライ元作業項目Id
        /// </summary>
        public int OriginalId { get; set; }

        /// <summary>作成日時</summary>
        public DateTime CreateTime { get; set; }

        /// <summary>更新日時</summary>
        public DateTime UpdateTime { get; set; }
        #endregion

        /// <summary>
        /// 実行条件
        /// </summary>
        public BEAutoBackupJob Job { get; set; }

        /// <summary>
        /// スケジュール
        /// </summary>
        public BEAutoBackupSchedule Schedule { get; set; }

        /// <summary>
        /// リトライ元作業項目
        /// </summary>
        /// <remarks>動的解決</remarks>
        [XmlIgnore]
        public BEAutoBackupWork Original { get; set; }

        /// <summary>
        /// データベース
        /// </summary>
        public string DatabaseInstance { get; set; }

        /// <summary>
        /// ファイル名（形式を守ることが必須）
        /// </summary>
        [XmlIgnore]
        public string FileName
        {
            get
            {
                // ScheduleId is padded to at least four digits and Id to at least six; for
                // example, ScheduleId 12 and Id 345 give "0012_000345.xml". Wider numbers are not
                // cut, so Id 1234567 keeps all seven digits.
                return string.Format(
                    "{0:D4}_{1:D6}.xml", this.ScheduleId, this.Id
                );
            }
        }

        /// <summary>
        /// キューを格納するディレクトリ名（ここでは、データベース名を返す）
        /// </summary>
        [XmlIgnore]
        public string QueueDirectoryName
        {
            // Work items that share a DatabaseInstance map to the same queue directory. The result
            // is null while DatabaseInstance is unset.
            get { return this.DatabaseInstance; }
        }
        /// <summary>
        /// バックアップフォルダ名
        /// </summary>
        [XmlIgnore]
        private string BackupDirectoryName
        {
            // The result is relative, either Job.Name joined with a timestamp or the folder of the
            // original attempt. BackupDirectory and TransferDirectory both build on it, so the
            // backup and transfer folders share the same relative layout.
            get
            {
                // リトライならリトライ元を取得する
                if (0 < this.RetryCount)
                {
                    // Recursion follows Original until it reaches the attempt with RetryCount 0. A
                    // retry of a retry therefore resolves to the folder of the first run, as long
                    // as every link in the chain has Original set.
                    if (this.Original != null)
                        return this.Original.BackupDirectoryName;

                    // Original is excluded from XML, so a deserialized retry returns an empty name
                    // here until Original has been resolved again.
                    return string.Empty;
                }
                // 同じ秒数にバックアップを複数実行すると、格納先に同じフォルダ名を指定する
                // 可能性があるため、フォルダ名に実行条件名を加える
                // 格納先フォルダ
                return System.IO.Path.Combine(
                    this.Job.Name, this.BackupTime.ToString(
                    DirectoryFormat, DateTimeFormatInfo.InvariantInfo
                    )
                );
            }
        }
        /// <summary>
        /// バックアップフォルダの絶対パス
        /// </summary>
        [XmlIgnore]
        public string BackupDirectory // フルパスだと実行環境に依存するためエンティティには不向き
        {
            // Absolute counterpart of BackupDirectoryName. For a first attempt it needs Job and
            // Job.Environment to be non-null.
            get
            {
                // リトライならリトライ元を取得する
                if (0 < this.RetryCount)
                {
                    // A retry with Original set takes the absolute folder of the first attempt, so
                    // a retried backup writes into the same location.
                    if (this.Original != null)
                        return this.Original.BackupDirectory;

                    return string.Empty;
                }
                // For example, BackupPath "D:\Backup" and Job.Name "Daily" give
                // "D:\Backup\Daily\<timestamp>".
                return System.IO.Path.Combine(
                    this.Job.Environment.BackupPath, this.BackupDirectoryName);
            }
        }
        /// <summary>
        /// バックアップフォルダのルート絶対パス
        /// </summary>
        [XmlIgnore]
        public string BackupRootDirectory
        {
            get
            {
                // リトライならリトライ元を取得する
                if (0 < this.RetryCount)
                {
                    if (this.Original != null)
                        return this.Original.BackupRootDirectory;

                    return string.Empty;
                }
                // GetDirectoryName removes the timestamp folder. In the example above the root is
                // "D:\Backup\Daily", the folder that collects every run of one job.
                return Path.GetDirectoryName(this.BackupDirectory);
            }
        }
        /// <summary>
        /// 転送するフォルダの絶対パス
        /// </summary>
        [XmlIgnore]
        public string TransferDirectory
        {
            get
            {
                // リトライならリトライ元を取得する
                if (0 < this.RetryCount)
                {
                    if (this.Original != null)
                        return this.Original.TransferDirectory;

                    return string.Empty;
                }
                // The same relative name is placed under TransferPath instead of BackupPath, so
                // "Daily\<timestamp>" appears under both roots.
                return Path.Combine(
                    this.Job.Environment.TransferPath, this.BackupDirectoryName);
            }
        }

        /// <summary>
        /// 実行済みのエンティティであるかどうかを取得する。
        /// </summary>
        [XmlIgnore]
        public bool Executed
        {
            get
            {
                // Only Active, Suspend and Running count as not yet executed. Every other status,
                // including Skip and any value not listed here, falls through to true.
                switch (this.WorkStatus)
                {
                    case AutoBackupWorkStatus.Active: return false;
                    case AutoBackupWorkStatus.Suspend: return false;
                    case AutoBackupWorkStatus.Running: return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 顧客契約チェックによる作業項目処理を実行するか
        /// </summary>
        /// <remarks>スケジュールによる作業項目処理の場合にtrue</remarks>
        [XmlIgnore]
        public bool CustomerContractEnabled { get; set; }

        /// <summary>
        /// 顧客契約チェックによって処理を中断した場合に表示する製品名
        /// </summary>
        [XmlIgnore]
        public string CustomerContractApplicationCaption { get; set; }
        /// <summary>
        /// 顧客契約チェックによる制限の期間
        /// </summary>
        [XmlIgnore]
        public static readonly TimeSpan CustomerContractLimit = new TimeSpan(2, 0, 0, 0, 0);
        /// <summary>
        /// バックアップ作業項目処理に関する注釈
        /// </summary>
        /// <remarks>
        /// キュー、バックアップ画面やログなどに表示する作業項目処理に関する備考、計算フィールド
        /// </remarks>
        [XmlIgnore]
        public string Note
        {
            get
            {
                // Each applicable note is joined with "、" in a fixed order: manual, then retry
                // count, then skip. For example, a scheduled item on its second retry that was
                // skipped gives "再試行2回目、スキップ", and a scheduled first attempt with any status other
                // than Skip gives "-".
                List<string> notes = new List<string>();

                // A missing Schedule is what marks an item as manual. FromJob leaves Schedule
                // unset, so items built by FromJob are listed as manual.
                if (this.Schedule == null)
                    notes.Add("手動実行");

                if (0 < this.RetryCount)
                    notes.Add(string.Format("再試行{0}回目", this.RetryCount));

                if (this.WorkStatus == AutoBackupWorkStatus.Skip)
                    notes.Add("スキップ");

                if (0 < notes.Count)
                    return string.Join("、", notes.ToArray());

                return "-";
            }
        }
        /// <summary>本エンティティの不正原因</summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BEAutoBackupWork()
        {
            // DateTime.MinValue marks an item whose backup has not started yet.
            // BackupDirectoryName formats this value if it is read before BackupTime is set.
            this.BackupTime = DateTime.MinValue;
        }

        #region ファクトリメソッド
        /// <summary>
        /// 実行条件エンティティに基づいて作業項目エンティティを作成する
        /// </summary>
        /// <param name="job">実行条件エンティティ</param>
        /// <returns>作業項目エンティティ</returns>
        /// <remarks>
        /// 新規に作業項目エンティティを作成します。
        /// 実行条件エンティティから引き継ぐ情報は、その参照と実行条件Idのみです。
        /// </remarks>
        public static BEAutoBackupWork FromJob(BEAutoBackupJob job)
        {
            // Id, ScheduleId, RetryCount and OriginalId stay 0, and Schedule stays null. As a
            // result, CheckCustomerContractCore lets the item pass, and because ScheduleTime is
            // set to now, CanBackupCore's date check passes at once. A null job throws at job.Id.
            // DatabaseInstance is not filled in.
            return new BEAutoBackupWork
            {
                WorkType = AutoBackupWorkType.Date,
                WorkStatus = AutoBackupWorkStatus.Active,
                ScheduleTime = DateTime.Now,
                BackupTime = DateTime.MinValue,
                JobId = job.Id,
                Job = job,
            };
        }

        /// <summary>
        /// 再試行用の作業項目エンティティを作成する
        /// </summary>
        /// <returns>正規化した作業項目エンティティ</returns>
        public BEAutoBackupWork CreateRetryEntity()
        {
            // The clone must still reach Job.Environment, because RetryInterval is read from it. A
            // null Job or Environment throws here. For example, with RetryInterval 10, the retry
            // becomes due ten minutes from now, and CanBackup refuses it before then. A first
            // attempt (RetryCount 0) yields a retry with RetryCount 1, and retrying that retry
            // yields 2.
            BEAutoBackupWork work = this.Clone();

            // 作業項目Idは、新規の作業項目とするために、0を設定する
            work.Id = 0;
            // 再試行時にキューに追加するため、作業項目の種類は、特定日時に実施するモードに設定する
            work.WorkType = AutoBackupWorkType.Date;
            // 作業項目の状態は有効にする
            work.WorkStatus = AutoBackupWorkStatus.Active;
            // 再試行間隔は、環境情報に定義してあるリトライ間隔（分）を起点とする
            work.ScheduleTime = DateTime.Now.AddMinutes(this.Job.Environment.RetryInterval);
            // この項目は、バックアップ開始時に設定する。再試行用の作業項目では、新しい値を設定するべきで
            // あるため、最小値を設定する。
            work.BackupTime = DateTime.MinValue;
            // 前回の実行結果は引き継がないため、nullを設定する
            work.TaskResult = null;
            // 再試行回数を進める
            work.RetryCount++;
            // リトライ元を設定する
            work.OriginalId = this.Id;
            // Original points to the attempt just made, not to the first one. The path properties
            // still reach the first attempt by following the chain recursively.
            work.Original = this;

            // OriginalId and Original point to this item, the attempt being retried.
            return work;
        }
        #endregion

        #region 特殊メソッド
        /// <summary>
        /// 自身のデータベースインスタンスに対応したキーを返す。
        /// </summary>
        /// <param name="value">キーの後方に追加する任意値</param>
        /// <returns>キー</returns>
        public string GetDatabaseInstanceKey(Object value)
        {
            // The value is appended after a "%" separator. For example, DatabaseInstance "DB1" and
            // value 5 give "DB1%5", and a null value gives "DB1%".
            return string.Format("{0}%{1}", this.DatabaseInstance, value);
        }
        /// <summary>
        /// 実行する作業項目チェック
        /// </summary>
        /// <returns>問題がなければtrue</returns>
        private bool CheckCore(bool throwOnError, Func<string> check)
        {
            // The check reports a failure by returning a non-empty reason. An empty or null string
            // means the check passed.
            string result = check();

            if (!string.IsNullOrEmpty(result))
            {
                // With throwOnError set, the reason text becomes the message of a
                // TormetoBEException. Without it, the reason is discarded and only false comes
                // back.
                if (throwOnError)
                    throw new TORMETO.BaseFramework.TormetoBEException(result);
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// バックアップが実行できる状態であるかを判定する
        /// </summary>
        public bool CanBackup(bool throwOnError)
        {
            // Returns true only when CanBackupCore finds no reason to refuse.
            return this.CheckCore(throwOnError, this.CanBackupCore);
        }
        /// <summary>
        /// バックアップが実行できる状態であるかを判定する中核ロジック
        /// </summary>
        /// <returns>実行できない場合はその理由、それ以外は空文字</returns>
        private string CanBackupCore()
        {
            // The status test runs first, so an item that is both inactive and early reports only
            // its status. The time test applies only to Date items; other work types skip it.
            StringBuilder sb = new StringBuilder();

            // 作業項目が有効かを確認する
            if (this.WorkStatus != AutoBackupWorkStatus.Active)
            {
                // The status is shown through its enum field text, followed on the next line by
                // the fixed rule text.
                sb.AppendLine(string.Format(
                    "状態[{0}]の作業項目のバックアップが要求されました。",
                    TORMETO.BaseFramework.Tool.GetEnumFieldText(
                        typeof(AutoBackupWorkStatus), this.WorkStatus)
                ));
                sb.Append("状態[有効]以外の作業項目のバックアップを実行することはできません。");
                return sb.ToString();
            }
            // 作業項目の予定時刻を経過したか確認する
            else if (this.WorkType == AutoBackupWorkType.Date
                && DateTime.Now < this.ScheduleTime)
            {
                // For example, ScheduleTime 10:30 with the current time 10:25 is refused. At 10:30
                // itself or later the item passes, because the test is a strict less-than.
                sb.AppendLine(string.Format(
                    "実行予定日時[{0}]の作業項目のバックアップが要求されました。",
                    this.ScheduleTime.ToSeirekiString("yyyy/MM/dd HH:mm:ss")
                ));
                sb.Append("予定時刻に達していないバックアップを実行することはできません。");
                return sb.ToString();
            }

            // Reaching this point means no test failed, so the builder is still empty and
            // CheckCore treats the result as a pass.
            return sb.ToString();
        }
        /// <summary>
        /// 顧客契約認証が必要かつ、クリアされているか判定する。
        /// </summary>
        /// <returns>要求を満たす場合はtrue、それ以外はfalse</returns>
        public bool CheckCustomerContract(bool throwOnError)
        {
            // Passes for manual items, and for scheduled items only when CustomerContractEnabled
            // is true.
            return this.CheckCore(throwOnError, this.CheckCustomerContractCore);
        }
        /// <summary>
        /// 顧客契約認証が必要かつ、クリアされているか判定する中核ロジック。
        /// </summary>
        /// <returns>要求を満たさない場合はその理由、それ以外は空文字</returns>
        private string CheckCustomerContractCore()
        {
            // The message is built in pieces so that the product caption can be inserted between
            // the fixed parts.
            StringBuilder sb = new StringBuilder();

            // スケジュールによる作業項目か確認する
            if (!this.CustomerContractEnabled && this.Schedule != null)
            {
                // Fails only when the item has a Schedule and CustomerContractEnabled is false. An
                // item with no Schedule passes whatever the flag says.
                sb.Append("スケジュールによるバックアップを実行するには、");
                // When the caption is null or empty, the product name is left out and the sentence
                // still reads as a whole.
                if (!string.IsNullOrEmpty(this.CustomerContractApplicationCaption))
                {
                    sb.AppendFormat("[{0}]の", this.CustomerContractApplicationCaption);
                }
                sb.Append("製品サービスライセンスの登録が必要です。");
                return sb.ToString();
            }

            return sb.ToString();
        }
        #endregion

        #region Validation
        /// <summary>
        /// Id を検証する
        /// </summary>
        /// <param name="id">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateId(int id, bool throwOnError, object tag)
        {
            // Each static validator wraps its checks in ValidateItemHelper together with
            // throwOnError. Validate calls them with throwOnError true and catches
            // TormetoBEException, so it counts on failures surfacing as that exception type.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(id, IdCaption, tag);
            });
        }

        /// <summary>
        /// JobId を検証する
        /// </summary>
        /// <param name="jobId">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateJobId(int jobId, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(jobId, JobIdCaption, tag);
            });
        }

        /// <summary>
        /// ScheduleId を検証する
        /// </summary>
        /// <param name="scheduleId">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateScheduleId(int scheduleId, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(scheduleId, ScheduleIdCaption, tag);
            });
        }

        /// <summary>
        /// WorkType を検証する
        /// </summary>
        /// <param name="type">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateWorkType(AutoBackupWorkType type, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(type, WorkTypeCaption, tag);
                // The enum check runs after the null check, inside the same delegate, and rejects
                // values outside AutoBackupWorkType.
                TORMETO.BaseFramework.EntityValidator.CheckEnum(type, typeof(AutoBackupWorkType), WorkTypeCaption, tag);
            });
        }

        /// <summary>
        /// WorkStatus を検証する
        /// </summary>
        /// <param name="status">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateWorkStatus(AutoBackupWorkStatus status, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(status, WorkStatusCaption, tag);
                // Same pattern as WorkType, checked against the AutoBackupWorkStatus enum.
                TORMETO.BaseFramework.EntityValidator.CheckEnum(status, typeof(AutoBackupWorkStatus), WorkStatusCaption, tag);
            });
        }

        /// <summary>
        /// ScheduleTime を検証する
        /// </summary>
        /// <param name="date">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateScheduleTime(DateTime date, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(date, ScheduleTimeCaption, tag);
            });
        }

        /// <summary>
        /// BackupTime を検証する
        /// </summary>
        /// <param name="date">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateBackupTime(DateTime date, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(date, BackupTimeCaption, tag);
            });
        }

        /// <summary>
        /// TaskResult を検証する
        /// </summary>
        /// <param name="taskResult">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateTaskResult(string taskResult, bool throwOnError, object tag)
        {
            // The delegate is empty, so TaskResult has no rule and null is accepted as well;
            // FromJob and CreateRetryEntity both leave it null.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate { });
        }

        /// <summary>
        /// RetryCount を検証する
        /// </summary>
        /// <param name="retryCount">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateRetryCount(int retryCount, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(retryCount, RetryCountCaption, tag);
            });
        }

        /// <summary>
        /// OriginalId を検証する
        /// </summary>
        /// <param name="originalId">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateOriginalId(int originalId, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(originalId, OriginalIdCaption, tag);
            });
        }

        /// <summary>
        /// CreateTime を検証する
        /// </summary>
        /// <param name="createTime">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateCreateTime(DateTime createTime, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(createTime, CreateTimeCaption, tag);
            });
        }

        /// <summary>
        /// UpdateTime を検証する
        /// </summary>
        /// <param name="updateTime">対象</param>
        /// <param name="throwOnError">データ不正時の例外発生の有無</param>
        /// <param name="tag">対象データ識別用のオブジェクト</param>
        /// <returns>正否</returns>
        /// <remarks>ValidateItemHelper() の項参照のこと</remarks>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate
            {
                TORMETO.BaseFramework.EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
            });
        }

        /// <summary>
        /// エンティティのプロパティの正しさを検証する
        /// </summary>
        /// <returns>問題が一つでもあると false</returns>
        public bool Validate()
        {
            // Every validator runs, even after an earlier one has failed, and each failure adds
            // one line. The value being checked is also passed as the tag that identifies the
            // data.
            StringBuilder emsg = new StringBuilder();

            try { ValidateId(this.Id, true, this.Id); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateJobId(this.JobId, true, this.JobId); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateScheduleId(this.ScheduleId, true, this.ScheduleId); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateWorkType(this.WorkType, true, this.WorkType); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateWorkStatus(this.WorkStatus, true, this.WorkStatus); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateScheduleTime(this.ScheduleTime, true, this.ScheduleTime); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateBackupTime(this.BackupTime, true, this.BackupTime); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateTaskResult(this.TaskResult, true, this.TaskResult); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateRetryCount(this.RetryCount, true, this.RetryCount); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateOriginalId(this.OriginalId, true, this.OriginalId); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateCreateTime(this.CreateTime, true, this.CreateTime); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            try { ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime); }
            catch (TORMETO.BaseFramework.TormetoBEException e) { emsg.AppendLine(e.Message); }

            // Any collected text marks the entity as invalid. Only a failing run writes
            // m_InvalidMessage; a passing run leaves whatever an earlier failing run stored.
            if (0 < emsg.Length)
            {
                this.m_InvalidMessage = emsg.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// エンティティが不正な状態になっている原因を取得する
        /// </summary>
        /// <returns>メッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns an empty string until Validate has failed at least once, and afterwards the
            // text of the most recent failure.
            return this.m_InvalidMessage;
        }
        #endregion

        #region ICloneable メンバー
        /// <summary>
        /// 本エンティティの全ての値を目的のエンティティにコピーする
        /// </summary>
        /// <param name="obj">対象のエンティティ</param>
        public void CopyTo(BEAutoBackupWork obj)
        {
            // All copying is done by the base class. This overload only narrows the parameter
            // type.
            base.CopyTo(obj);
        }
        /// <summary>
        /// 複製を作成する
        /// </summary>
        /// <returns>複製</returns>
        public new BEAutoBackupWork Clone()
        {
            // Hides the base Clone with a typed result. CreateRetryEntity depends on this cast and
            // then overwrites the fields that a retry must not inherit.
            return (BEAutoBackupWork)base.Clone();
        }
        #endregion
    }
}
