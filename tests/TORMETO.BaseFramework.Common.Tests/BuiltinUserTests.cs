/*
 * Checks that a built-in user's CreateCallerId rewrites a caller id string: LogOnId moves to
 * BackupLogOnId, the ad hoc data area and user id are added, and the password is stored as its
 * salted hash. A string that has already been converted is refused with InvalidOperationException.
 */
using System;
using Xunit;

namespace TORMETO.BaseFramework.Common.Tests
{
    public class BuiltinUserTests
    {
        [Fact]
        public void CallerIdIsConvertedOnceOnly()
        {
            var user = new BECommonBuiltinUser("Sales") { UserId = "@batch", Password = "pw", Salt = new byte[] { 1, 2 } };
            Assert.True(user.IsBuiltin);

            var converted = CallerIdSettings.Parse(user.CreateCallerId("LogOnId=abc;", "Area1", "SQL"));

            Assert.False(converted.ContainsKey("LogOnId"));
            Assert.Equal("abc", converted["BackupLogOnId"]);
            Assert.Equal("Area1", converted["AdhocDataArea"]);
            Assert.Equal("@batch", converted["AdhocUserId"]);
            // The stored password matches StringTool.ConvertToPasswordHash of "pw" with the same
            // two salt bytes, not the plain text.
            Assert.Equal(StringTool.ConvertToPasswordHash("pw", new byte[] { 1, 2 }), converted["AdhocPassword"]);
            Assert.Throws<InvalidOperationException>(() => user.CreateCallerId(converted.ToString(), "Area1", "SQL"));
        }
    }
}
