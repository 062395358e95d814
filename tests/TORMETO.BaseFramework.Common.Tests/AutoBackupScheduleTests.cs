/*
 * Checks how a backup schedule turns into dated works. CreateWorks takes a date range and yields
 * one work per matching day, each set to the schedule's BackupTime and tagged with its job and
 * schedule ids. The Schedule helper fills in the shared fields, and each test then adds its own
 * day, month or weekday rule.
 */
using System;
using System.Linq;
using TORMETO.AutoBackup;
using Xunit;

namespace TORMETO.BaseFramework.Common.Tests
{
    public class AutoBackupScheduleTests
    {
        private static BEAutoBackupSchedule Schedule(AutoBackupScheduleType type)
        {
            // BackupTime 223000 shows up in the expected works as 22:30:00; StartDate 2024-01-01
            // opens the valid period at the range start.
            return new BEAutoBackupSchedule
            {
                Id = 5,
                ScheduleType = type,
                StartDate = new DateTime(2024, 1, 1),
                BackupTime = (IntTime)223000,
                Job = new BEAutoBackupJob { Id = 7 },
            };
        }

        [Fact]
        public void MonthlyLastDayRunsAtMonthEndsOfChosenMonths()
        {
            var schedule = Schedule(AutoBackupScheduleType.MonthlyDay);
            schedule.BackupDay = Days.Last;
            schedule.BackupMonth = MonthFlags.February | MonthFlags.April;

            // Days.Last picks each chosen month's last day: 2024 is a leap year, so February gives
            // the 29th, and April gives the 30th.
            var works = schedule.CreateWorks(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));

            Assert.Equal(new[] { new DateTime(2024, 2, 29, 22, 30, 0), new DateTime(2024, 4, 30, 22, 30, 0) },
                works.Select(w => w.ScheduleTime));
            // Every work carries Job.Id 7 as JobId and the schedule's Id 5 as ScheduleId.
            Assert.All(works, w => { Assert.Equal(7, w.JobId); Assert.Equal(5, w.ScheduleId); });
        }

        [Fact]
        public void WeeklyRunsOnChosenDaysWithinValidPeriod()
        {
            var schedule = Schedule(AutoBackupScheduleType.Weekly);
            schedule.BackupDayOfWeek = DayOfWeekFlags.Monday | DayOfWeekFlags.Wednesday;
            schedule.EndDate = new DateTime(2024, 1, 10);

            // 2024-01-01 is a Monday; the schedule's last day, Wednesday 01-10, still runs.
            var works = schedule.CreateWorks(new DateTime(2024, 1, 1), new DateTime(2024, 1, 31));

            // Mondays and Wednesdays give 01, 03, 08 and 10; EndDate stops the list there even
            // though the range runs to 01-31.
            Assert.Equal(new[] { new DateTime(2024, 1, 1, 22, 30, 0), new DateTime(2024, 1, 3, 22, 30, 0), new DateTime(2024, 1, 8, 22, 30, 0), new DateTime(2024, 1, 10, 22, 30, 0) },
                works.Select(w => w.ScheduleTime));
        }
    }
}
