using System;
using System.IO;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.BaseFramework.TextFileTools;
using Xunit;

namespace TORMETO.BaseFramework.Tests
{
    public class WarekiTests
    {
        [Fact]
        public void FormatsEraNameAndPaddedEraYear()
        {
            WarekiDateInfo.Reset(new WarekiConfigLoader(new string[0]));
            Assert.Equal("平成01年01月08日", new DateTime(1989, 1, 8).ToWarekiString("ggyy年MM月dd日"));
        }

        [Fact]
        public void ReiwaComesOnlyFromGengoCfg()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gengo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // Without GENGO.cfg the built-in table stops at Heisei.
                WarekiDateInfo.Reset(new WarekiConfigLoader(new[] { dir }));
                Assert.Equal("平成31", new DateTime(2019, 5, 1).ToWarekiString("ggyy"));

                File.WriteAllText(Path.Combine(dir, "GENGO.cfg"),
                    "[GENGO]\r\n1=18680908,M,明治\r\n2=19120730,T,大正\r\n3=19261225,S,昭和\r\n4=19890108,H,平成\r\n5=20190501,R,令和\r\n",
                    Encoding.GetEncoding(932));
                WarekiDateInfo.Reset(new WarekiConfigLoader(new[] { dir }));
                Assert.Equal("令和02", new DateTime(2020, 1, 1).ToWarekiString("ggyy"));
            }
            finally
            {
                WarekiDateInfo.Reset();
                Directory.Delete(dir, true);
            }
        }
    }

    public class TaxTests
    {
        [Fact]
        public void InsideTaxIsRoundedByRoundType()
        {
            Assert.Equal(74m, TaxTool.Calculate(1000m, 0.08m, TaxCalcMode.Inside, TaxRoundType.RoundDown));
            Assert.Equal(75m, TaxTool.Calculate(1000m, 0.08m, TaxCalcMode.Inside, TaxRoundType.RoundUp));
        }

        [Fact]
        public void UnspecifiedRoundTypeIsRefused()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => TaxTool.Calculate(1000m, 0.1m, TaxCalcMode.Outside, TaxRoundType.NoneSpecified));
        }

        [Fact]
        public void RoundUpGoesAwayFromZero()
        {
            Assert.Equal(-1.3m, Tool.Round(-1.21m, 1, FractionRoundType.RoundUp));
        }
    }

    public class MyNumberTests
    {
        [Fact]
        public void PersonNumberCheckDigit()
        {
            EntityValidator.CheckPersonMyNumber("123456789018", false);
            Assert.Throws<TormetoBEException>(() => EntityValidator.CheckPersonMyNumber("123456789012", false));
        }

        [Fact]
        public void CorporateNumberCheckDigit()
        {
            EntityValidator.CheckCorporateMyNumber("7000012050002", false);
            Assert.Throws<TormetoBEException>(() => EntityValidator.CheckCorporateMyNumber("1234567890123", false));
        }
    }

    public class CommandLineTests
    {
        [Fact]
        public void ParsesSwitchesAndPositionalArgument()
        {
            CommandLineParser parser = CommandLineParser.Parse(new[] { "/A:1", "-b:\"x y\"", "pos" });
            Assert.Equal("1", parser["A"]);
            Assert.Equal("x y", parser["B"]);
            Assert.Equal("pos", parser[""]);
        }

        [Fact]
        public void SecondPositionalArgumentIsRefused()
        {
            Assert.Throws<ArgumentException>(() => CommandLineParser.Parse(new[] { "a", "b" }));
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void ProfileSettingsRoundTrip()
        {
            string path = Path.Combine(Path.GetTempPath(), "profile-" + Guid.NewGuid().ToString("N"), "Test.config");
            try
            {
                using (ProfileSettings settings = new ProfileSettings(path))
                {
                    settings.Sections["S"].Entries["K"].SetString("値");
                    settings.Save();
                }
                using (ProfileSettings settings = new ProfileSettings(path))
                {
                    Assert.Equal("値", settings.Sections["S"].Entries["K"].GetString());
                }
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }
    }

    public class SampleEntity : BusinessEntityBase
    {
        public string Name { get; set; }

        public IntDate Date { get; set; }

        public IntTime Time { get; set; }
    }

    public class IntegrationHelperTests
    {
        [Fact]
        public void XmlRoundTripKeepsDateAndTime()
        {
            SampleEntity entity = new SampleEntity { Name = "abc", Date = 20240315, Time = 93005 };
            string xml = IntegrationHelper.SerializeToXml(entity);
            SampleEntity copy = IntegrationHelper.DeserializeFromXml<SampleEntity>(xml);
            Assert.Equal("abc", copy.Name);
            Assert.Equal(20240315, (int)copy.Date);
            Assert.Equal(93005, (int)copy.Time);
        }
    }

    public class HolidayTests
    {
        [Fact]
        public void LegalHolidayOnSundayGivesSubstituteHolidayOnMonday()
        {
            BEHolidayCollection holidays = new BEHolidayCollection
            {
                new BEHoliday { Name = "元日", InputMode = DateInputMode.MonthDay, Month = 1, Day = 1, LegalClass = true },
            };
            HolidayInfo info = BEHoliday.CheckHoliday(holidays, new IntDate(new DateTime(2023, 1, 2)));
            Assert.True(info.isHoliday);
            Assert.Equal(new[] { "振替休日" }, info.NameList);
        }
    }

    public class TextFileTests
    {
        [Fact]
        public void InvalidDateIsReportedToErrorHandler()
        {
            TextFileErrorHandler handler = new TextFileErrorHandler();
            TextItemSchemaCollection schemas = new TextItemSchemaCollection(handler);
            TextItemSchema schema = new TextItemSchema("伝票日付", TextItemType.String);
            schema.Validators.Add(new DateValidator());
            schemas.Add(schema);

            Assert.False(new TextItem(schema, "20240230").ValidateText());
            Assert.Equal(TextErrorCodeItem.Day, handler.Errors[0].ErrorCode);
        }
    }

    public class ZenginkyoTests
    {
        [Fact]
        public void AccountNumberIsPaddedToSevenDigits()
        {
            Assert.Equal("0000123", ZenginkyoTool.ToAccountNumberChar("123"));
        }
    }
}
