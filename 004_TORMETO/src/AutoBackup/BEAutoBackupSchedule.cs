/*
 * Turns a schedule into display text and into concrete backup work entries. DisplayDate picks a
 * text pattern by ScheduleType and fills it from the time, weekday, week-ordinal and day helpers.
 * CreateWorks clips the requested window to the schedule's validity period and aligns its start to
 * BackupTime. It then hands the window to a per-type generator. The recurring generators walk the
 * window one day at a time through CreateWorksCore, using the IsTarget* helpers to decide whether
 * each day qualifies. Every entry comes from CreateInitialiEntity, which builds it from Job and
 * links it back to this schedule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
	public partial class BEAutoBackupSchedule
	{
		#region Operation
		/// <summary>
		/// BusinessEntityプロパティから表示用日付プロパティを取得する
		/// </summary>
		[XmlIgnore]
		public string DisplayDate
		{
			get { return GetDisplayDateString(); }
		}
	
		/// <summary>
		/// 表示用日付文字列を取得する
		/// </summary>
		private string GetDisplayDateString()
		{
			// Once takes its date from StartDate; StartupComputer and WindowsLogOn show no time;
			// any ScheduleType not listed yields null.
			switch (ScheduleType)
			{
				case AutoBackupScheduleType.MonthlyDay:
					return string.Format("毎月 {0} {1}", GetDayStrinig(), GetTimeString());
				case AutoBackupScheduleType.MonthlyWeek:
					return string.Format("毎月 {0} {1} {2}", GetWeekIndexStrinig(), GetDayOfWeekStrinig(), GetTimeString());
				case AutoBackupScheduleType.Weekly:
					return string.Format("毎週 {0} {1}", GetDayOfWeekStrinig(), GetTimeString());
				case AutoBackupScheduleType.Daily:
					return string.Format("毎日 {0}", GetTimeString());
				case AutoBackupScheduleType.StartupComputer:
					return "Windowsサービス起動時";
				case AutoBackupScheduleType.WindowsLogOn:
					return "Windowsログオン時";
				case AutoBackupScheduleType.Once:
					return string.Format("{0} {1}", GetDateString(), GetTimeString());
				default:
					return null;
			}
		}

		/// <summary>
		/// 日の文字列を取得する
		/// </summary>
		private string GetDayStrinig()
		{
			// The day text is the field text Tool.GetEnumFieldText returns for the single Days
			// value, including Last.
			return Tool.GetEnumFieldText(typeof(Days), BackupDay);
		}

		/// <summary>
		/// 実行週次の文字列を取得する
		/// </summary>
		private string GetWeekIndexStrinig()
		{
			var list = new List<string>();
			var enumType = typeof(WeekIndexFlags);
			// Enum.GetValues returns flag values in ascending numeric order, so selected week
			// ordinals are listed in that order, comma separated; an empty selection gives an
			// empty string.
			var values = ((WeekIndexFlags[])Enum.GetValues(enumType)).ToList();
			// 'None' を除去
			values.Remove(WeekIndexFlags.None);

			foreach (var value in values)
			{
				if ((BackupWeekIndex & value) == 0)
					continue;

				list.Add(Tool.GetEnumFieldText(enumType, value));
			}
			return string.Join(",", list.ToArray());
		}

		/// <summary>
		/// 実行曜日の文字列を取得する
		/// </summary>
		private string GetDayOfWeekStrinig()
		{
			var list = new List<string>();
			var enumType = typeof(DayOfWeekFlags);
			var values =((DayOfWeekFlags[])Enum.GetValues(enumType)).ToList();

			// 'None' を除去
			values.Remove(DayOfWeekFlags.None);

			foreach (var value in values)
			{
				if ((BackupDayOfWeek & value) == 0)
					continue;

				// Only the first character of each selected weekday's text is kept; the characters
				// are joined with commas and a common suffix is appended.
				list.Add(Tool.GetEnumFieldText(enumType, value).Substring(0, 1));
			}
			
			return string.Format("{0}曜日", string.Join(",", list.ToArray()));
		}

		/// <summary>
		/// 年月日表示文字列を取得する
		/// </summary>
		private string GetDateString()
		{
			// Invariant culture keeps the digits and calendar fixed whatever the machine's
			// culture; only the date part of StartDate is shown.
			return StartDate.ToString("yyyy年MM月dd日", System.Globalization.DateTimeFormatInfo.InvariantInfo);
		}

		/// <summary>
		/// 時刻の文字列を取得する
		/// </summary>
		private string GetTimeString()
		{
			// Hour and minute are padded to two digits, e.g. 9:05 becomes 09:05; seconds are not
			// shown.
			return string.Format("{0:D2}:{1:D2}", BackupTime.Hour, BackupTime.Minute);
		}
		#endregion

		#region バックアップスケジュールからバックアップ結果生成
		/// <summary>
		/// 今から3ヶ月間のエントリを生成する
		/// </summary>
		public List<BEAutoBackupWork> CreateWorks()
		{
			// The default window runs from now to the same moment three calendar months later.
			return CreateWorks(DateTime.Now, DateTime.Now.AddMonths(3));
		}

		/// <summary>
		/// 指定した期間のエントリを生成する
		/// </summary>
		public List<BEAutoBackupWork> CreateWorks(DateTime startDate, DateTime endDate)
		{
			// Floor drops fractions of a second, so the comparisons and the second-alignment loop
			// below work on whole seconds.
			startDate = Floor(startDate);
			endDate = Floor(endDate);
			// The window is clipped to the validity period: never before StartDate and, when
			// EndDate is set, never past 23:59:59 on EndDate's day.
			if (startDate < StartDate)
				startDate = StartDate;
			if (EndDate != DateTime.MinValue && EndDate.Date.Add(new TimeSpan(23, 59, 59)) < endDate)
				endDate = EndDate.Date.Add(new TimeSpan(23, 59, 59));
			// An empty window gives an empty list, even for StartupComputer and WindowsLogOn.
			if (endDate < startDate)
				return new List<BEAutoBackupWork>();

			// Event-driven types return before alignment because they carry no time of day.
			if (ScheduleType == AutoBackupScheduleType.StartupComputer)
				return CreateWorks_StartupComputer(startDate, endDate);

			if (ScheduleType == AutoBackupScheduleType.WindowsLogOn)
				return CreateWorks_WindowsLogon(startDate, endDate);

			//
			// 秒まで同じになるように調整
			//
			while (startDate.Second != BackupTime.Second)
				startDate = startDate.AddSeconds(1.0d);
			//
			//  分と時間が同じになるように調整
			//
			while (startDate.Minute != BackupTime.Minute)
				startDate = startDate.AddMinutes(1.0d);
			// By here seconds and minutes already match BackupTime; this loop adds whole hours
			// until the hour matches too, so startDate lands on BackupTime's time of day at or
			// after the original start. For example, a start of 10:20:30 with BackupTime 09:00:00
			// moves to 10:21:00, then 11:00:00, then 09:00:00 on the next day.
			while (startDate.Hour != BackupTime.Hour)
				startDate = startDate.AddHours(1.0d);
			// Alignment can push the start past the end, e.g. a window that closes before that
			// day's backup time, so the empty check is repeated.
			if (endDate < startDate)
				return new List<BEAutoBackupWork>();

			if (ScheduleType == AutoBackupScheduleType.MonthlyDay)
				return CreateWorks_MonthlyDay(startDate, endDate);
			if (ScheduleType == AutoBackupScheduleType.MonthlyWeek)
				return CreateWorks_MonthlyWeek(startDate, endDate);
			if (ScheduleType == AutoBackupScheduleType.Weekly)
				return CreateWorks_Weekly(startDate, endDate);
			if (ScheduleType == AutoBackupScheduleType.Daily)
				return CreateWorks_Daily(startDate, endDate);
			if (ScheduleType == AutoBackupScheduleType.Once)
				return CreateWorks_Once(startDate, endDate);

			// A ScheduleType value not handled above throws ArgumentException.
			throw new ArgumentException();
		}

		private DateTime Floor(DateTime date)
		{
			// Rebuilding from parts drops sub-second ticks, and the result has
			// DateTimeKind.Unspecified.
			return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
		}

		/// <summary>
		/// 毎月某日あるいは最終日を指定したエントリを生成する
		/// </summary>
		private List<BEAutoBackupWork> CreateWorks_MonthlyDay(DateTime startDate, DateTime endDate)
		{
			// A day qualifies when its month is selected and it matches BackupDay; with BackupDay
			// 31, months of 30 days or fewer produce no entry, while Last picks each month's final
			// day.
			return CreateWorksCore(startDate, endDate, date => IsTargetMonth(date.Month) && IsTargetDay(date));
		}

		/// <summary>
		/// 毎月一週、曜日を指定したエントリを生成する
		/// </summary>
		private List<BEAutoBackupWork> CreateWorks_MonthlyWeek(DateTime startDate, DateTime endDate)
		{
			// Month, weekday and week ordinal must all match, so Tuesday with Second selected
			// gives only the second Tuesday of each selected month.
			return CreateWorksCore(startDate, endDate, date => IsTargetMonth(date.Month) && IsTargetDayOfWeek(date.DayOfWeek) && IsTargetWeekIndex(date));
		}

		/// <summary>
		/// 毎週曜日を指定したエントリを生成する
		/// </summary>
		private List<BEAutoBackupWork> CreateWorks_Weekly(DateTime startDate, DateTime endDate)
		{
			return CreateWorksCore(startDate, endDate, date => IsTargetDayOfWeek(date.DayOfWeek));
		}

		/// <summary>
		/// 毎日指定したエントリを生成する
		/// </summary>
		private List<BEAutoBackupWork> CreateWorks_Daily(DateTime startDate, DateTime endDate)
		{
			// Every day qualifies; an aligned start of 09:00 on the 1st with a window ending at
			// 23:59:59 on the 3rd gives three entries.
			return CreateWorksCore(startDate, endDate, date => true);
		}

		/// <summary>
		/// Windowsサービス起動時
		/// </summary>
		private List<BEAutoBackupWork> CreateWorks_StartupComputer(DateTime startDate, DateTime endDate)
		{
			// One entry is returned whatever the window, with ScheduleTime set to
			// DateTime.MinValue because this type has no clock time.
			var list = new List<BEAutoBackupWork>();
			var entity = CreateInitialiEntity();
			entity.WorkType = AutoBackupWorkType.StartupComputer;
			entity.ScheduleTime = DateTime.MinValue;
			list.Add(entity);
			return list;
		}


		/// <summary>
		/// Windowsログオン時
		/// </summary>
		private List<BEAutoBackupWork> CreateWorks_WindowsLogon(DateTime startDate, DateTime endDate)
		{
			var list = new List<BEAutoBackupWork>();
			var entity = CreateInitialiEntity();
			entity.WorkType = AutoBackupWorkType.WindowsLogon;
			entity.ScheduleTime = DateTime.MinValue;
			list.Add(entity);
			return list;
		}

		/// <summary>
		/// 1回のみの場合のエントリを生成する
		/// </summary>
		private List<BEAutoBackupWork> CreateWorks_Once(DateTime startDate, DateTime endDate)
		{
			var list = new List<BEAutoBackupWork>();
			// The run time combines StartDate's date with BackupTime; the aligned startDate only
			// serves as the window's lower bound, so the entry appears only when that moment lies
			// inside the window.
			var date = new DateTime(this.StartDate.Year, this.StartDate.Month, this.StartDate.Day,
				this.BackupTime.Hour, this.BackupTime.Minute, this.BackupTime.Second);
			if (startDate <= date && date <= endDate)
			{
				var entity = CreateInitialiEntity();
				entity.ScheduleTime = date;
				list.Add(entity);
			}

			return list;
		}

		/// <summary>
		/// 指定された条件に基づいてエントリを生成する
		/// </summary>
		/// <param name="startDate">対象範囲の開始日</param>
		/// <param name="endDate">対象範囲の終了日</param>
		/// <param name="isTargetDate">エントリを生成するかどうかの判定デリゲート</param>
		private List<BEAutoBackupWork> CreateWorksCore(DateTime startDate, DateTime endDate, Func<DateTime, bool> isTargetDate)
		{
			var list = new List<BEAutoBackupWork>();
			// AddDays keeps the aligned time of day, so each candidate is BackupTime on a
			// successive day until it passes endDate.
			for (var date = startDate; date <= endDate; date = date.AddDays(1.0d))
			{
				if (isTargetDate(date))
				{
					var entity = CreateInitialiEntity();
					entity.ScheduleTime = date;
					list.Add(entity);
				}
			}

			return list;
		}

		/// <summary>
		/// 現在のスケジュールに紐づく初期状態のエントリを生成する
		/// </summary>
		public BEAutoBackupWork CreateInitialiEntity()
		{
			// The entry is initialised from Job, then linked to this schedule both by Id and by
			// reference.
			var entity = BEAutoBackupWork.FromJob(Job);
			entity.ScheduleId = Id;
			entity.Schedule = this;
			return entity;
		}

		#region ヘルパ
		/// <summary>
		/// 指定した月がバックアップ対象月かどうかを判定する
		/// </summary>
		public bool IsTargetMonth(int value)
		{
			// An empty month selection rejects every month before the range check, so an
			// out-of-range value does not throw in that case.
			if (BackupMonth == MonthFlags.None)
				return false;

			if (value < 1 || 12 < value)
				throw new TormetoArgumentException();

			// Month n maps to bit n-1; for example, value 3 tests 1 << 2 = 4 in BackupMonth.
			var flag = (MonthFlags)(1 << (value - 1));
			return (BackupMonth & flag) != 0;
		}

		/// <summary>
		/// 指定した日がバックアップ対象日かどうかを判定する
		/// </summary>
		public bool IsTargetDay(DateTime date)
		{
			if (BackupDay == Days.None)
				return false;

			// Last matches the day whose following day falls in another month, e.g. the 30th of a
			// 30-day month.
			if (BackupDay == Days.Last)
				return date.Month != date.AddDays(1.0d).Month;

			// Any other BackupDay is compared by its integer value with the day of month.
			return date.Day == (int)BackupDay;
		}

		/// <summary>
		/// 指定した日が当月何週か
		/// </summary>
		private int GetWeekIndex(DateTime date)
		{
			// Days 1-7 give 1, days 8-14 give 2 and so on; day 15 gives (15 + 6) / 7 = 3, and days
			// 29-31 give 5.
			return (date.Day + 6) / 7;
		}

		/// <summary>
		/// 指定した日が、バックアップ対象週次かどうかを判定する
		/// </summary>
		public bool IsTargetWeekIndex(DateTime date)
		{
			if (this.BackupWeekIndex == WeekIndexFlags.None)
				return false;

			// With Last selected, the final seven days of the month always match, e.g. days 24 to
			// 30 in a 30-day month; other days fall through to the ordinal checks.
			if ((this.BackupWeekIndex & WeekIndexFlags.Last) != 0)
			{
				var startDateOfMonth = new DateTime(date.Year, date.Month, 1);
				startDateOfMonth = startDateOfMonth.AddMonths(1);
				var endDateOfMonth = startDateOfMonth.AddDays(-1.0d);	// 月末日

				if (endDateOfMonth.AddDays(-6.0d) <= date)
				{
					//
					// 月末日から6日以内の場合は、毎月最終週となる。
					// ex.
					// 08年08月について判定すると、25日, 26日, 27日, 28日, 29日, 30日, 31日で判定OKとなる。
					// 一方、24日については週の意味が変わるので、NG判定となる。
					//
					return true;
				}
			}

			// Days 29-31 always lie in the last seven days, so they can match only through Last
			// above; their index 5 otherwise returns false.
			int index = GetWeekIndex(date);

			if (index == 1)
				return (this.BackupWeekIndex & WeekIndexFlags.First) != 0;
			if (index == 2)
				return (this.BackupWeekIndex & WeekIndexFlags.Second) != 0;
			if (index == 3)
				return (this.BackupWeekIndex & WeekIndexFlags.Third) != 0;
			if (index == 4)
				return (this.BackupWeekIndex & WeekIndexFlags.Fourth) != 0;

			// 当月内にかかる最終週（５週目）には該当しない
			if (index == 5)
				return false;

			throw new ArgumentException();
		}

		/// <summary>
		/// 指定した曜日が、バックアップ対象曜日かどうかを判定する
		/// </summary>
		public bool IsTargetDayOfWeek(DayOfWeek value)
		{
			// With no weekday selected, every day is rejected; otherwise each DayOfWeek value is
			// mapped to its own flag one by one, so the flag values need not follow DayOfWeek's
			// numbering.
			if (BackupDayOfWeek == DayOfWeekFlags.None)
				return false;

			if (value == DayOfWeek.Sunday)
				return (BackupDayOfWeek & DayOfWeekFlags.Sunday) != 0;

			if (value == DayOfWeek.Monday)
				return (BackupDayOfWeek & DayOfWeekFlags.Monday) != 0;

			if (value == DayOfWeek.Tuesday)
				return (BackupDayOfWeek & DayOfWeekFlags.Tuesday) != 0;

			if (value == DayOfWeek.Wednesday)
				return (BackupDayOfWeek & DayOfWeekFlags.Wednesday) != 0;

			if (value == DayOfWeek.Thursday)
				return (BackupDayOfWeek & DayOfWeekFlags.Thursday) != 0;

			if (value == DayOfWeek.Friday)
				return (BackupDayOfWeek & DayOfWeekFlags.Friday) != 0;

			if (value == DayOfWeek.Saturday)
				return (BackupDayOfWeek & DayOfWeekFlags.Saturday) != 0;

			throw new ArgumentException();
		}
		#endregion
		#endregion
	}
}
