/*
 * Checks validation results: a condition's Validate returns false and GetInvalidMessage names the
 * failing field's caption. The static Validate methods called as (value, false, null) report a bad
 * value by returning false, not by throwing. The SMTP password length declared by one type is
 * accepted by two classes, and reminder conditions that filter by an id list alone are valid.
 */
using System.Collections.Generic;
using TORMETO.AutoBackup;
using TORMETO.Reminder;
using Xunit;

namespace TORMETO.BaseFramework.Common.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void ConditionWithEmptyUserIdIsInvalid()
        {
            var condition = new BECommonSystemUserCondition { UserId = string.Empty, AppCertify = ApplicationCertifyType.Original };

            Assert.False(condition.Validate());
            Assert.Contains(BECommonSystemUser.UserIdCaption, condition.GetInvalidMessage());
        }

        [Fact]
        public void InvalidCertifyTypeIsReportedByReturnValue()
        {
            // The cast turns 9 into an ApplicationCertifyType without checking that such a member
            // exists.
            Assert.False(BECommonSystemUserCondition.ValidateAppCertify((ApplicationCertifyType)9, false, null));
        }

        [Fact]
        public void SmtpPasswordOfDeclaredLengthIsValid()
        {
            // A password exactly SmtpPasswordLength characters long is the longest one checked
            // here.
            var password = new string('a', BECommonSystemUserMailAccount.SmtpPasswordLength);

            Assert.True(BECommonSystemUserMailAccount.ValidateSmtpPassword(password, false, null));
            Assert.True(BEAutoBackupMailSender.ValidateSmtpPassword(password, false, null));
        }

        [Fact]
        public void ReminderConditionsFilteringByIdListAreValid()
        {
            Assert.True(new BEReminderTaskCondition { IdCollection = new List<int> { 1, 2 } }.Validate());
            Assert.True(new BEReminderTaskFileCondition { TaskIdCollection = new List<int> { 1, 2 } }.Validate());
            Assert.True(new BEReminderTaskProgramCondition { TaskIdCollection = new List<int> { 1, 2 } }.Validate());
        }
    }
}
