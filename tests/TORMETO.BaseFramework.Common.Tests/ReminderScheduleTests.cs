/*
 * Checks that a monthly reminder's due date keeps its distance from the start date when moved to a
 * later task start. Start 04/10 with due 04/20 gives a task starting 07/10 the due date 07/20, ten
 * days on, as in the first assertion.
 */
using System;
using TORMETO.Reminder;
using Xunit;

namespace TORMETO.BaseFramework.Common.Tests
{
    public class ReminderScheduleTests
    {
        [Fact]
        public void MonthlyDueDateMovesByTheTaskMonthsAndAMonthEndStaysAtMonthEnd()
        {
            Assert.Equal(new DateTime(2024, 7, 20), BEReminderSchedule.CalcDueDate(ReminderScheduleType.Monthly,
                new DateTime(2024, 4, 10), new DateTime(2024, 4, 20), new DateTime(2024, 7, 10)));
            // Start 04/10, due 05/31: a task starting 08/10 is due at the end of the next month.
            Assert.Equal(new DateTime(2024, 9, 30), BEReminderSchedule.CalcDueDate(ReminderScheduleType.Monthly,
                new DateTime(2024, 4, 10), new DateTime(2024, 5, 31), new DateTime(2024, 8, 10)));
        }
    }
}
