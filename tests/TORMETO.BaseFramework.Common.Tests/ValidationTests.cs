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
    }
}
