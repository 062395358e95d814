/*
 * Holds one automatic backup schedule record: the job it belongs to, the kind of recurrence, the
 * validity period, and the time, months, week ordinals, weekdays and day it runs on, plus audit
 * fields. Validate runs the static per-field checks one after another and collects every failure
 * message instead of stopping at the first. It keeps the joined text for GetInvalidMessage. The
 * static Validate* methods take the value itself, so a caller can check one field before assigning
 * it. The constructor sets defaults that the scheduling code reads: StartDate is today, EndDate is
 * DateTime.MinValue for no end, and every month is selected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
	[Serializable]
	public partial class BEAutoBackupSchedule : BusinessEntityBase, IEntityId, IEntityUpdateTime, IMasterIntId, IBusinessEntityBase
	{
		#region Constant Defines
		/// <summary>
		/// Each check passes its caption to EntityValidator or TormetoBEException as the field
		/// argument, so editing a caption changes the label attached to that field's validation
		/// failure.
		/// </summary>
		public const string JobCaption = "実行条件";
		public const string EntityName = "自動バックアップ実行スケジュール";
		public const string LockName = "AutoBackup_App_Schedule";
		public const string PhysicalTableName = "AutoBackup_App_Schedule";
		public const string IdCaption = "スケジュールID";
		public const string JobIdCaption = "実行条件ID";
		public const string NameCaption = "スケジュール名";
		public const string ScheduleTypeCaption = "種類";
		public const string StartDateCaption = "有効期間開始日";
		public const string EndDateCaption = "有効期間終了日";
		public const string BackupTimeCaption = "実行時刻";
		public const string BackupMonthCaption = "実行月";
		public const string BackupWeekIndexCaption = "実行週次";
		public const string BackupDayOfWeekCaption = "実行曜日";
		public const string BackupDayCaption = "実行日";
		public const string UpdateUserIdCaption = "最終更新ユーザーID";
		public const string CreateTimeCaption = "作成日時";
		public const string UpdateTimeCaption = "更新日時";

		/// <summary>
		/// NameLength is the limit ValidateName passes to CheckLength for Name.
		/// </summary>
		public const int NameLength = 30;
		public const int UpdateUserIdLength = 90;
		#endregion
		
		#region Fields
		/// <summary>
		/// FieldNames gives each property's name as a string constant, so code that refers to a
		/// property by name can use these instead of literals; each value must stay equal to its
		/// property's name below.
		/// </summary>
		public class FieldNames
		{
			public const string Id = "Id";
			public const string JobId = "JobId";
			public const string Name = "Name";
			public const string ScheduleType = "ScheduleType";
			public const string StartDate = "StartDate";
			public const string EndDate = "EndDate";
			public const string BackupTime = "BackupTime";
			public const string BackupMonth = "BackupMonth";
			public const string BackupWeekIndex = "BackupWeekIndex";
			public const string BackupDayOfWeek = "BackupDayOfWeek";
			public const string BackupDay = "BackupDay";
			public const string UpdateUserId = "UpdateUserId";
			public const string CreateTime = "CreateTime";
			public const string UpdateTime = "UpdateTime";
		}

		/// <summary>
		/// 実行スケジュールID
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// 実行条件ID
		/// </summary>
		public int JobId { get; set; }

		/// <summary>
		/// スケジュール名
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 種類
		/// </summary>
		public AutoBackupScheduleType ScheduleType { get; set; }

		/// <summary>
		/// 有効期間開始日
		/// </summary>
		public DateTime StartDate { get; set; }

		/// <summary>
		/// 有効期間終了日
		/// </summary>
		public DateTime EndDate { get; set; }

		/// <summary>
		/// 実行時刻
		/// </summary>
		public IntTime BackupTime { get; set; }

		/// <summary>
		/// 実行月
		/// </summary>
		public MonthFlags BackupMonth { get; set; }

		/// <summary>
		/// 実行週次
		/// </summary>
		public WeekIndexFlags BackupWeekIndex { get; set; }

		/// <summary>
		/// 実行曜日
		/// </summary>
		public DayOfWeekFlags BackupDayOfWeek { get; set; }

		/// <summary>
		/// 実行日
		/// </summary>
		public Days BackupDay { get; set; }

		/// <summary>
		/// 最終更新ユーザーID
		/// </summary>
		public string UpdateUserId { get; set; }

		/// <summary>
		/// 作成日時
		/// </summary>
		public DateTime CreateTime { get; set; }

		/// <summary>
		/// 更新日時
		/// </summary>
		public DateTime UpdateTime { get; set; }


		/// <summary>
		/// Job is excluded from XML serialization, so a deserialized schedule keeps JobId but has
		/// Job unset until it is assigned again; CreateInitialiEntity passes Job straight to
		/// BEAutoBackupWork.FromJob.
		/// </summary>
		[XmlIgnore]
		public BEAutoBackupJob Job { get; set; }

		/// <summary>毎月の全てのフラグが立った状態のMonthFlags</summary>
		[XmlIgnore]
		public static readonly MonthFlags MonthAll = MonthFlags.January | MonthFlags.February | MonthFlags.March | MonthFlags.April |
			MonthFlags.May | MonthFlags.June | MonthFlags.July | MonthFlags.August | MonthFlags.September | MonthFlags.October |
			MonthFlags.November | MonthFlags.December;

		/// <summary>
		/// Written only by a Validate call that finds an error, and read back through
		/// GetInvalidMessage.
		/// </summary>
		private string m_InvalidMessage = string.Empty;
		#endregion
		
		#region Constructors
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BEAutoBackupSchedule()
		{
			// 文字列フィールドの初期化
			this.Name					= string.Empty;
			// StartDate is built from today's date parts, so it carries no time of day;
			// CreateWorks never produces an entry before it.
			this.StartDate				= new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
			// DateTime.MinValue is treated as an open-ended period: ValidateEndDate skips its
			// order check and CreateWorks skips its upper clamp when EndDate has this value.
			this.EndDate				= DateTime.MinValue;
			// All twelve months are selected by default, so IsTargetMonth accepts every month
			// until BackupMonth is narrowed.
			this.BackupMonth			= MonthAll;
		}
		#endregion

		#region メソッド
		/// <summary>
		/// スケジュール名を返す
		/// </summary>
		public override string ToString()
		{
			// Gives the schedule name, which the constructor starts as an empty string.
			return Name;
		}

		/// <summary>
		/// Validateはインスタンスのフィールドを検査して、エラーならエラーフィールドリスト、エラーメッセージリストにインデックスを合わせて登録し、
		/// 必須エラーチェックのメッセージが入った文字列型のフィールドに追記して、それらの文字列型のフィールドをbool値で返す
		/// </summary>
		public bool Validate()
		{
			// Every field check below is called with throwOnError set to true and sits in its own
			// try block, so a TormetoBEException from one field adds its message as one line here
			// and the remaining fields are still checked.
			StringBuilder errMessage = new StringBuilder("");

			try
			{
				ValidateId(this.Id, true, this.Id);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateName(this.Name, true, this.Name);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateJobId(this.JobId, true, this.JobId);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateScheduleType(this.ScheduleType, true, this.ScheduleType);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateStartDate(this.StartDate, true, this.StartDate);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				// EndDate is checked together with StartDate because its only rule concerns the
				// order of the two dates.
				ValidateEndDate(this.StartDate, this.EndDate, true, this.EndDate);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateBackupTime(this.BackupTime, true, this.BackupTime);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateBackupMonth(this.BackupMonth, true, this.BackupMonth);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateBackupWeekIndex(this.BackupWeekIndex, true, this.BackupWeekIndex);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateBackupDayOfWeek(this.BackupDayOfWeek, true, this.BackupDayOfWeek);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateBackupDay(this.BackupDay, true, this.BackupDay);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateUpdateUserId(this.UpdateUserId, true, this.UpdateUserId);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateCreateTime(this.CreateTime, true, this.CreateTime);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			try
			{
				ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime);
			}
			catch (TormetoBEException ex)
			{
				errMessage.AppendLine(ex.Message);
			}

			// A non-empty builder means at least one check failed; the lines, one per failing
			// field, become the text GetInvalidMessage returns.
			if (0 < errMessage.Length)
			{
				m_InvalidMessage = errMessage.ToString();
				return false;
			}
			return true;
		}

		/// <summary>
		/// 実行スケジュールIDを検証する
		/// </summary>
		public static bool ValidateId(int id, bool throwOnError, object tag)
		{
			// Each static check wraps its EntityValidator calls in a lambda handed to
			// ValidateItemHelper along with throwOnError, and returns that helper's result; tag is
			// passed on unchanged, and Validate uses the field value itself as tag.
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(id, IdCaption, tag);
			});
		}

		/// <summary>
		/// スケジュール名を検証する
		/// </summary>
		public static bool ValidateName(string name, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				// Name goes through null, empty and length checks in that order, with the length
				// measured against NameLength.
				EntityValidator.CheckNull(name, NameCaption, tag);
				EntityValidator.CheckEmpty(name, NameCaption, tag);
				EntityValidator.CheckLength(name, NameLength, NameCaption, tag);
			});
		}

		/// <summary>
		/// 実行条件IDを検証する
		/// </summary>
		public static bool ValidateJobId(int jobId, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(jobId, JobIdCaption, tag);
			});
		}

		/// <summary>
		/// 種類を検証する
		/// </summary>
		public static bool ValidateScheduleType(AutoBackupScheduleType scheduleType, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(scheduleType, ScheduleTypeCaption, tag);
			});
		}

		/// <summary>
		/// 有効期間開始日を検証する
		/// </summary>
		public static bool ValidateStartDate(DateTime startDate, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}

		/// <summary>
		/// 有効期間終了日を検証する
		/// </summary>
		public static bool ValidateEndDate(DateTime startDate, DateTime endDate, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				// DateTime.MinValue means no end date and is accepted as is; otherwise an end
				// earlier than the start throws and an equal one passes. For example, a start at
				// midnight on the 10th with an end at midnight on the 9th fails, while both on the
				// 10th pass.
				if (endDate != DateTime.MinValue && startDate > endDate)
					throw new TormetoBEException(EndDateCaption, "有効期間終了日に開始日よりも小さな値を設定することはできません。", tag);
			});
		}

		/// <summary>
		/// 実行時刻を検証する
		/// </summary>
		public static bool ValidateBackupTime(IntTime backupTime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(backupTime, BackupTimeCaption, tag);
			});
		}

		/// <summary>
		/// 実行月を検証する
		/// </summary>
		public static bool ValidateBackupMonth(MonthFlags backupMonth, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(backupMonth, BackupMonthCaption, tag);
			});
		}

		/// <summary>
		/// 実行週次を検証する
		/// </summary>
		public static bool ValidateBackupWeekIndex(WeekIndexFlags backupWeekIndex, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(backupWeekIndex, BackupWeekIndexCaption, tag);
			});
		}

		/// <summary>
		/// 実行曜日を検証する
		/// </summary>
		public static bool ValidateBackupDayOfWeek(DayOfWeekFlags backupDayOfWeek, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(backupDayOfWeek, BackupDayOfWeekCaption, tag);
			});
		}

		/// <summary>
		/// 実行日を検証する
		/// </summary>
		public static bool ValidateBackupDay(Days backupDay, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(backupDay, BackupDayCaption, tag);
			});
		}

		/// <summary>
		/// 最終更新ユーザーIDを検証する
		/// </summary>
		public static bool ValidateUpdateUserId(string UpdateUserId, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				// The user id is checked only for null and for emptiness.
				EntityValidator.CheckNull(UpdateUserId, UpdateUserIdCaption, tag);
				EntityValidator.CheckEmpty(UpdateUserId, UpdateUserIdCaption, tag);
			});
		}

		/// <summary>
		/// 作成日時を検証する
		/// </summary>
		public static bool ValidateCreateTime(DateTime createTime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(createTime, CreateTimeCaption, tag);
			});
		}

		/// <summary>
		/// 更新日時を検証する
		/// </summary>
		public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
			});
		}

		/// <summary>
		/// Validateメソッドでエラーの場合は、必須エラーチェックのメッセージが入った文字列型のフィールドのメッセージが返る
		/// </summary>
		public string GetInvalidMessage()
		{
			// Returns the text stored by a failing Validate call, or the initial empty string if
			// none has failed on this instance.
			return m_InvalidMessage;
		}

		/// <summary>
		/// CopyToはこのインスタンスのフィールドの値を引数で指定したクラスのインスタンスのフィールドにコピーする
		/// </summary>
		public void CopyTo(BEAutoBackupSchedule obj)
		{
			// Delegates to BusinessEntityBase.CopyTo; the typed parameter only restricts the
			// target to another schedule.
			base.CopyTo(obj);
		}

		/// <summary>
		/// Cloneはこのインスタンスのフィールド値をフィールドの値を持ったの別のクラスのインスタンスにして返す
		/// ディープクローンを行わないため、クラス型のフィールドは参照渡しとなる
		/// </summary>
		public new BEAutoBackupSchedule Clone()
		{
			// The new modifier hides the base Clone so callers get a BEAutoBackupSchedule without
			// casting; the object itself is produced by the base class.
			return (BEAutoBackupSchedule)base.Clone();
		}


		#endregion
	}


}
