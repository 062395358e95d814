using System;
using Xunit;

namespace TORMETO.BaseFramework.Common.Tests
{
    public class LicenseTests
    {
        private const string Template = "X0X0X0-ABCDEF-GHIJK";

        [Fact]
        public void KeyNotFittingTheTemplateIsRefused()
        {
            var evaluator = new LicenseKeyEvaluator(Template);

            Assert.False(evaluator.Validate("102030-ABCDEF-GHIJX"));
            Assert.Equal(0, evaluator.CalculateCalCount("102030-ABCDEF-GHIJX"));
        }

        [Fact]
        public void TemplateOfWrongShapeIsRejected()
        {
            Assert.Throws<ArgumentException>(() => new LicenseKeyEvaluator("X0X0X0_ABCDEF_GHIJK"));
        }
    }
}
