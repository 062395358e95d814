/*
 * Unit tests of TORMETO.BaseFramework helpers that run without a host. They cover Japanese era
 * formatting from a built-in table or GENGO.cfg, tax rounding, My Number check digits,
 * command-line and caller-id parsing, profile and XML settings, value equality of business
 * entities, holidays with substitute days, text file parsing, validation and writing, Zenginkyo
 * conversion and EntityValidator rules. Several lengths are counted in Shift-JIS bytes, so a
 * half-width kana counts 1 and a kanji or hiragana counts 2. WarekiDateInfo and
 * ApplicationConfigReader keep process-wide state, which the tests reset before relying on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.BaseFramework.TextFileTools;
using Xunit;

namespace TORMETO.BaseFramework.Tests
{
    public class WarekiTests
    {
        [Fact]
        public void BuiltinTableStopsAtHeiseiWithCompositeFormatAndEscapedEraLetter()
        {
            // Without GENGO.cfg the built-in table stops at Heisei.
            WarekiDateInfo.Reset(new WarekiConfigLoader(new string[0]));
            // yy pads the era year to two digits: 1989-01-08 is year 1 of 平成, shown as 01.
            Assert.Equal("平成01年01月08日", new DateTime(1989, 1, 8).ToWarekiString("ggyy年MM月dd日"));
            // The built-in table has no era after 平成, so 2019-05-01 stays 平成 and counts on to year
            // 31.
            Assert.Equal("平成31", new DateTime(2019, 5, 1).ToWarekiString("ggyy"));
            // In a composite format only the placeholder is converted: y gives 2 without padding
            // for 1990, and the g outside the braces is kept as text.
            Assert.Equal("平成2年度 g", new DateTime(1990, 4, 1).ToWarekiString("{0:ggy年度} g"));
            // The backslash makes the following g a literal letter.
            Assert.Equal("平成2g", new DateTime(1990, 4, 1).ToWarekiString(@"ggy\g"));
        }

        [Fact]
        public void GengoCfgMustStartAtMeijiAndNameTwoFullWidthChars()
        {
            string notMeiji = Path.Combine(Path.GetTempPath(), "gengo-" + Guid.NewGuid().ToString("N"));
            string valid = Path.Combine(Path.GetTempPath(), "gengo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(notMeiji);
            Directory.CreateDirectory(valid);
            // Code page 932 is Shift-JIS, the encoding the GENGO.cfg files are written in.
            Encoding sjis = Encoding.GetEncoding(932);
            try
            {
                File.WriteAllText(Path.Combine(notMeiji, "GENGO.cfg"), "[GENGO]\r\n1=19890108,H,平成\r\n2=20190501,X,未来\r\n", sjis);
                File.WriteAllText(Path.Combine(valid, "GENGO.cfg"),
                    "[GENGO]\r\n1=18680908,M,明治\r\n2=19120730,T,大正\r\n3=19261225,S,昭和\r\n4=19890108,H,平成\r\n5=20190501,R,令和\r\n", sjis);
                // The file of the first directory does not start at Meiji: the next directory's file is used.
                WarekiDateInfo.Reset(new WarekiConfigLoader(new[] { notMeiji, valid }));
                Assert.Equal("令和", WarekiDateInfo.Instance.GetName(new DateTime(2019, 5, 1)));
                // An era can be looked up by its letter as well as by a date.
                Assert.Equal("平成", WarekiDateInfo.Instance.GetName('H'));

                // Now the first file starts at 明治, but its name has three characters; Load throws
                // FormatException instead of falling back to the second folder.
                File.WriteAllText(Path.Combine(notMeiji, "GENGO.cfg"), "[GENGO]\r\n1=18680908,M,明治元\r\n", sjis);
                Assert.Throws<FormatException>(() => new WarekiConfigLoader(new[] { notMeiji, valid }).Load());
            }
            finally
            {
                // Reset with no loader restores the default table for the tests that follow.
                WarekiDateInfo.Reset();
                Directory.Delete(notMeiji, true);
                Directory.Delete(valid, true);
            }
        }
    }

    public class TaxTests
    {
        [Fact]
        public void UnspecifiedRoundTypeIsRefused()
        {
            // NoneSpecified has no rounding rule and is refused with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => TaxTool.Calculate(1000m, 0.1m, TaxCalcMode.Outside, TaxRoundType.NoneSpecified));
        }

        [Fact]
        public void TaxIsRoundedByRoundTypeAwayFromZeroAndNotCalcGivesNoTax()
        {
            // Inside: 1000 holds a tax of 1000 × 8 / 108 = 74.07, rounded down to 74.
            Assert.Equal(74m, TaxTool.Calculate(1000m, 8m, TaxCalcMode.Inside, TaxRoundType.RoundDown));
            // Rounding works away from zero: -74.07 rounded up is -75.
            Assert.Equal(-75m, TaxTool.Calculate(-1000m, 8m, TaxCalcMode.Inside, TaxRoundType.RoundUp));
            // Outside: -5 × 10% = -0.5, rounded off away from zero to -1.
            Assert.Equal(-1m, TaxTool.Calculate(-5m, 10m, TaxCalcMode.Outside, TaxRoundType.RoundOff));
            // NotCalc gives 0 whatever the amount and the round type.
            Assert.Equal(0m, TaxTool.Calculate(1000m, 10m, TaxCalcMode.NotCalc, TaxRoundType.RoundUp));
        }
    }

    public class MyNumberTests
    {
        [Fact]
        public void PersonNumberCheckDigit()
        {
            // Person check digit: over 12345678901, weights 2 to 7 and then 2 to 6, counted from
            // the right, give 212; 212 mod 11 = 3 and 11 − 3 = 8, the last digit.
            EntityValidator.CheckPersonMyNumber("123456789018", false);
            // The same number ending in 2 instead of 8 fails the check.
            Assert.Throws<TormetoBEException>(() => EntityValidator.CheckPersonMyNumber("123456789012", false));
        }

        [Fact]
        public void CorporateNumberCheckDigit()
        {
            // The corporate check digit is the first digit: weights 1 and 2 alternating from the
            // right over 000012050002 give 11, and 9 − (11 mod 9) = 7.
            EntityValidator.CheckCorporateMyNumber("7000012050002", false);
            Assert.Throws<TormetoBEException>(() => EntityValidator.CheckCorporateMyNumber("1234567890123", false));
        }

        [Fact]
        public void MyNumberOfWrongLengthOrWithFullWidthDigitsIsRefused()
        {
            // 11 digits is one short of a person number.
            Assert.ThrowsAny<TormetoBEException>(() => EntityValidator.CheckPersonMyNumber("12345678901", false));
            // Full-width digits are refused even though there are 13 of them.
            Assert.ThrowsAny<TormetoBEException>(() => EntityValidator.CheckCorporateMyNumber("８７００１１０００５９０１", false));
        }
    }

    public class CommandLineTests
    {
        [Fact]
        public void ParsesSwitchesAndPositionalArgument()
        {
            // Both / and - start a switch, the name is matched regardless of case (b is read as
            // B), and the quotes around x y are removed; an argument without a switch is stored
            // under the empty key.
            CommandLineParser parser = CommandLineParser.Parse(new[] { "/A:1", "-b:\"x y\"", "pos" });
            Assert.Equal("1", parser["A"]);
            Assert.Equal("x y", parser["B"]);
            Assert.Equal("pos", parser[""]);
        }

        [Fact]
        public void RepeatedPositionalArgumentOrSwitchKeepsTheLast()
        {
            // The second positional value replaces the first, and -a:2 overrides /A:1 under the
            // same key.
            CommandLineParser parser = CommandLineParser.Parse(new[] { "a", "b", "/A:1", "-a:2" });
            Assert.Equal("b", parser[""]);
            Assert.Equal("2", parser["A"]);
        }
    }

    public class CallerIdTests
    {
        [Fact]
        public void ValuesWithSemicolonsReadBackAsSetAndAsParsed()
        {
            CallerIdSettings settings = new CallerIdSettings();
            // Semicolons inside values, including the doubled ;; of B, must survive both a direct
            // read and a ToString/Parse round trip unchanged.
            settings["A"] = "x;y";
            settings["B"] = "p;;q";
            Assert.Equal("x;y", settings["A"]);

            CallerIdSettings parsed = CallerIdSettings.Parse(settings.ToString());
            Assert.Equal("x;y", parsed["A"]);
            Assert.Equal("p;;q", parsed["B"]);
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void TypedAndEncryptedEntriesRoundTrip()
        {
            // The test never creates this folder, so Save must create it; the finally deletes the
            // whole folder.
            string path = Path.Combine(Path.GetTempPath(), "profile-" + Guid.NewGuid().ToString("N"), "Test.config");
            try
            {
                using (ProfileSettings settings = new ProfileSettings(path))
                {
                    ProfileEntryCollection entries = settings.Sections["S"].Entries;
                    entries["I"].SetInt(42);
                    entries["B"].SetBool(true);
                    entries["E"].SetEnum(DayOfWeek.Friday);
                    // The encrypted value must not appear as plain text in the saved file, as the
                    // check after the using shows.
                    entries["P"].SetEncryptedString("秘密");
                    entries["X"].SetString("12a");
                    settings.Save();
                }
                Assert.DoesNotContain("秘密", File.ReadAllText(path));
                // A second ProfileSettings on the same path reads back what was saved.
                using (ProfileSettings settings = new ProfileSettings(path))
                {
                    ProfileEntryCollection entries = settings.Sections["S"].Entries;
                    Assert.Equal(42, entries["I"].GetInt(0));
                    Assert.True(entries["B"].GetBool(false));
                    Assert.Equal(DayOfWeek.Friday, entries["E"].GetEnum(DayOfWeek.Sunday));
                    Assert.Equal("秘密", entries["P"].GetEncryptedString());
                    Assert.Equal("12a", entries["X"].GetString());
                    // The text 12a does not parse as an int, so GetInt returns the default -1.
                    Assert.Equal(-1, entries["X"].GetInt(-1));
                    // A missing entry returns the default given to GetString.
                    Assert.Equal("既定", entries["Missing"].GetString("既定"));
                }
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }

        [Fact]
        public void XmlConfigReaderFallsBackOnBadValuesAndDecodesTripleDes()
        {
            string path = Path.Combine(Path.GetTempPath(), "xmlconfig-" + Guid.NewGuid().ToString("N") + ".config");
            // A is not a number, B is true, and P holds the TripleDES encoding of pass.
            File.WriteAllText(path, "<r><A>12a</A><B>true</B><P>" + Tool.EncodeByTripleDES("pass") + "</P></r>");
            try
            {
                XmlConfigReader reader = XmlConfigReader.FromFilePath(path);
                // 12a falls back to the default 7.
                Assert.Equal(7, reader.GetInt32("A", 7));
                Assert.True(reader.GetBool("B"));
                Assert.Equal("pass", reader.GetTripleDESString("P"));
                // A missing element decodes to an empty string rather than throwing.
                Assert.Equal("", reader.GetTripleDESString("Missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UserSettingsAreReadPerAppIdAndServerTypeFallsBackToTheMainFile()
        {
            // Two random AppIds keep the per-app folders under common app data unique to this
            // test.
            string dir = Path.Combine(Path.GetTempPath(), "appconfig-" + Guid.NewGuid().ToString("N"));
            string appA = "Test" + Guid.NewGuid().ToString("N");
            string appB = "Test" + Guid.NewGuid().ToString("N");
            string current = Environment.CurrentDirectory;
            try
            {
                // The user file of appA is also the original-alias file; it holds no server type.
                WriteEntries(Path.Combine(dir, ApplicationConfigReader.FileName), "ProgramEnvironment", "AppId", appA, "AppAlias", "SQL", "AppAliasOverride", "True");
                WriteEntries(Path.Combine(dir, ApplicationConfigReader.FileName), "ServerAccess", "DatabaseServerType", "SaaS");
                // Each AppId gets its own user file under the @SQL subfolder of its app data
                // folder, with a different DatabaseLogin.
                WriteEntries(Path.Combine(Tool.GetCustomAppDataPath(appA, Environment.SpecialFolder.CommonApplicationData), "@SQL", ApplicationConfigReader.FileName), "ServerAccess", "DatabaseLogin", "loginA");
                WriteEntries(Path.Combine(Tool.GetCustomAppDataPath(appB, Environment.SpecialFolder.CommonApplicationData), "@SQL", ApplicationConfigReader.FileName), "ServerAccess", "DatabaseLogin", "loginB");
                // The main file is found through the current directory, which is restored in
                // finally.
                Environment.CurrentDirectory = dir;
                // ClearCache drops readers cached by earlier tests, so the files written here are
                // the ones read.
                ApplicationConfigReader.ClearCache(false);

                using (ApplicationConfigReader readerA = ApplicationConfigReader.FromServerWithUserSettings(appA, false))
                using (ApplicationConfigReader readerB = ApplicationConfigReader.FromServerWithUserSettings(appB, false))
                {
                    Assert.Equal("loginA", readerA.DatabaseLogin);
                    Assert.Equal("loginB", readerB.DatabaseLogin);
                    // appA's user file has no DatabaseServerType, so SaaS comes from the main
                    // file.
                    Assert.Equal(DatabaseServerType.SaaS, readerA.DatabaseServerType);
                }
            }
            finally
            {
                Environment.CurrentDirectory = current;
                ApplicationConfigReader.ClearCache(false);
                Directory.Delete(dir, true);
                // The per-app folders lie outside dir and are removed separately.
                Tool.DeleteDirectory(Tool.GetCustomAppDataPath(appA, Environment.SpecialFolder.CommonApplicationData), true);
                Tool.DeleteDirectory(Tool.GetCustomAppDataPath(appB, Environment.SpecialFolder.CommonApplicationData), true);
            }
        }

        /// <summary>
        /// Writes name/value pairs into one section of the profile file at path and saves it;
        /// entriesAndValues is read two at a time, so it needs an even length.
        /// </summary>
        private static void WriteEntries(string path, string section, params string[] entriesAndValues)
        {
            using (ProfileSettings settings = new ProfileSettings(path))
            {
                for (int i = 0; i < entriesAndValues.Length; i += 2)
                {
                    settings.Sections[section].Entries[entriesAndValues[i]].SetString(entriesAndValues[i + 1]);
                }
                settings.Save();
            }
        }

        [Fact]
        public void ApplicationConfigIsReadFromCurrentDirectoryAndPasswordDecoded()
        {
            string dir = Path.Combine(Path.GetTempPath(), "appconfig-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string current = Environment.CurrentDirectory;
            try
            {
                using (ProfileSettings settings = new ProfileSettings(Path.Combine(dir, ApplicationConfigReader.FileName)))
                {
                    settings.Sections["ProgramEnvironment"].Entries["AppId"].SetString("Sales");
                    // The password is stored TripleDES-encoded and must read back decoded.
                    settings.Sections["ServerAccess"].Entries["DatabasePassword"].SetString(Tool.EncodeByTripleDES("pass"));
                    settings.Save();
                }
                Environment.CurrentDirectory = dir;
                ApplicationConfigReader.ClearCache(false);

                // FromServer reads the file in the current directory and decodes DatabasePassword.
                using (ApplicationConfigReader reader = ApplicationConfigReader.FromServer(false))
                {
                    Assert.Equal("Sales", reader.AppId);
                    Assert.Equal("pass", reader.DatabasePassword);
                }
                using (ApplicationConfigReader reader = ApplicationConfigReader.FromClient())
                {
                    // A client reader does not give out the database password: reading it throws
                    // InvalidOperationException.
                    Assert.Throws<InvalidOperationException>(() => reader.DatabasePassword);
                }
            }
            finally
            {
                Environment.CurrentDirectory = current;
                ApplicationConfigReader.ClearCache(false);
                Directory.Delete(dir, true);
            }
        }
    }

    [Serializable]
    public class SampleEntity : BusinessEntityBase
    {
        public string Name { get; set; }

        public IntDate Date { get; set; }

        public IntTime Time { get; set; }
    }

    [Serializable]
    public class ItemsEntity : BusinessEntityBase
    {
        public string[] Items;

        public Dictionary<string, string> Map = new Dictionary<string, string>();
    }

    public class EntityBaseTests
    {
        [Fact]
        public void EqualEntitiesHashAlike()
        {
            // 20240315 converts implicitly to IntDate.
            SampleEntity first = new SampleEntity { Name = "abc", Date = 20240315 };
            SampleEntity second = new SampleEntity { Name = "abc", Date = 20240315 };
            // Entities with the same property values are equal and hash alike, so the HashSet
            // keeps just one of them.
            Assert.Equal(first, second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
            Assert.Single(new HashSet<SampleEntity> { first, second });
        }

        [Fact]
        public void NullItemsCountInEqualsAndAreKeptByClone()
        {
            ItemsEntity withNull = new ItemsEntity { Items = new string[] { null } };
            ItemsEntity withValue = new ItemsEntity { Items = new[] { "x" } };
            // A null array element differs from a non-null one, in both directions of Equals.
            Assert.False(withNull.Equals(withValue));
            Assert.False(withValue.Equals(withNull));

            withNull.Map.Add("k", null);
            // Clone keeps the null dictionary value, and the copy equals the original.
            ItemsEntity copy = (ItemsEntity)withNull.Clone();
            Assert.Null(copy.Map["k"]);
            Assert.Equal(withNull, copy);
        }
    }

    public class HolidayTests
    {
        [Fact]
        public void FixedDateAndWeeklyHolidays()
        {
            // Date matches one day of one year, MonthDay the same day every year, and Week every
            // such weekday.
            BEHolidayCollection holidays = new BEHolidayCollection
            {
                new BEHoliday { Name = "創立記念日", InputMode = DateInputMode.Date, Year = 2023, Month = 6, Day = 1 },
                new BEHoliday { Name = "元日", InputMode = DateInputMode.MonthDay, Month = 1, Day = 1, LegalClass = true },
                new BEHoliday { Name = "土曜日", InputMode = DateInputMode.Week, DayOfWeek = DayOfWeek.Saturday },
            };

            // 2025-01-01 is a Wednesday, so only 元日 applies, and Date echoes the day asked for.
            HolidayInfo newYear = BEHoliday.CheckHoliday(holidays, 20250101);
            Assert.Equal(new[] { "元日" }, newYear.NameList);
            Assert.Equal(20250101, (int)newYear.Date);
            Assert.Equal(new[] { "創立記念日" }, BEHoliday.CheckHoliday(holidays, 20230601).NameList);
            // 2024-06-01 is a Saturday: the Date-mode holiday of 2023 does not repeat, and only
            // 土曜日 is named.
            Assert.False(BEHoliday.CheckHoliday(holidays, 20240601).NameList.Contains("創立記念日"));
            Assert.Equal(new[] { "土曜日" }, BEHoliday.CheckHoliday(holidays, 20240601).NameList);
            // 2024-06-03, a Monday, matches no rule.
            Assert.False(BEHoliday.CheckHoliday(holidays, 20240603).isHoliday);
        }

        [Fact]
        public void WeekdayRuleHolidaysAndSubstituteUpToTheFirstWorkingDay()
        {
            BEHolidayCollection holidays = new BEHolidayCollection
            {
                new BEHoliday { Name = "成人の日", InputMode = DateInputMode.MonthWeekDay, Month = 1, WeekIndex = WeekIndex.Second, DayOfWeek = DayOfWeek.Monday, LegalClass = true },
                new BEHoliday { Name = "建国記念の日", InputMode = DateInputMode.MonthDay, Month = 2, Day = 11, LegalClass = true },
                new BEHoliday { Name = "棚卸", InputMode = DateInputMode.MonthWeekDay, Month = 3, WeekIndex = WeekIndex.Fifth, DayOfWeek = DayOfWeek.Sunday },
            };
            // January 2024 starts on a Monday, so its second Monday is the 8th.
            Assert.Equal(new[] { "成人の日" }, BEHoliday.CheckHoliday(holidays, 20240108).NameList);
            Assert.False(BEHoliday.CheckHoliday(holidays, 20240103).isHoliday);
            // 2024-03-31, the last day of the month, is its fifth Sunday.
            Assert.Equal(new[] { "棚卸" }, BEHoliday.CheckHoliday(holidays, 20240331).NameList);
            // September 2025 starts on a Monday, so its Mondays are the 1st, 8th and 15th, and the
            // third is the 15th.
            Assert.Equal(20250915, (int)BEHoliday.GetDateByWeekIndex(2025, 9, WeekIndex.Third, DayOfWeek.Monday));

            // Sunday 2024-02-11: Monday is the substitute, Tuesday a working day again.
            Assert.Equal(new[] { "振替休日" }, BEHoliday.CheckHoliday(holidays, 20240212).NameList);
            // The substitute covers only the days up to the first working day, so 2024-02-13 is an
            // ordinary day.
            Assert.False(BEHoliday.CheckHoliday(holidays, 20240213).isHoliday);
            // 棚卸 on Sunday 2024-03-31 is no legal holiday: no substitute.
            Assert.False(BEHoliday.CheckHoliday(holidays, 20240401).isHoliday);
        }

        [Fact]
        public void ConfiguredHolidayColourIsShown()
        {
            BEHolidayCollection holidays = new BEHolidayCollection
            {
                new BEHoliday { Name = "建国記念の日", InputMode = DateInputMode.MonthDay, Month = 2, Day = 11, LegalClass = true, ForeColor = Color.Red },
                new BEHoliday { Name = "土曜日", InputMode = DateInputMode.Week, DayOfWeek = DayOfWeek.Saturday },
            };
            // 2025-02-11 is a Tuesday, and the holiday's own ForeColor is returned.
            Assert.Equal(Color.Red, BEHoliday.CheckHoliday(holidays, 20250211).ForeColor);
            // Monday 2024-02-12, the substitute for Sunday 2024-02-11, shows that holiday's colour.
            Assert.Equal(Color.Red, BEHoliday.CheckHoliday(holidays, 20240212).ForeColor);
            // A holiday without a colour keeps the default text colour.
            Assert.Equal(SystemColors.WindowText, BEHoliday.CheckHoliday(holidays, 20240601).ForeColor);
        }
    }

    public class TextFileTests
    {
        [Fact]
        public void InvalidDateIsReportedToErrorHandler()
        {
            // Errors of items whose schemas belong to this collection are collected by the
            // handler.
            TextFileErrorHandler handler = new TextFileErrorHandler();
            TextItemSchemaCollection schemas = new TextItemSchemaCollection(handler);
            TextItemSchema schema = new TextItemSchema("伝票日付", TextItemType.String);
            schema.Validators.Add(new DateValidator());
            schemas.Add(schema);

            // February has no 30th, so the date fails with the Day error code.
            Assert.False(new TextItem(schema, "20240230").ValidateText());
            Assert.Equal(TextErrorCodeItem.Day, handler.Errors[0].ErrorCode);
        }

        [Fact]
        public void CommaParserKeepsQuotedSeparatorsAndTabParserSplits()
        {
            // Quoted fields keep their commas, and a doubled quote inside quotes becomes one
            // quote.
            Assert.Equal(new[] { "a", "b,c", "d\"e" }, new TextLinePerser(TextFileSeparator.Comma).Parse("a,\"b,c\",\"d\"\"e\""));
            // The trailing tab gives a last empty field, and spaces inside a field are kept.
            Assert.Equal(new[] { "a", "b c", "" }, new TextLinePerser(TextFileSeparator.Tab).Parse("a\tb c\t"));
            // An empty line parses to null, not to one empty field.
            Assert.Null(new TextLinePerser(TextFileSeparator.Comma).Parse(""));
        }

        [Fact]
        public void FixedWidthParserCutsByShiftJisBytes()
        {
            TextItemSchemaCollection schemas = new TextItemSchemaCollection
            {
                new TextItemSchema("カナ", TextItemType.String) { ColumnNumber = 1, ItemLength = 2 },
                new TextItemSchema("漢字", TextItemType.String) { ColumnNumber = 2, ItemLength = 4 },
                new TextItemSchema("残り", TextItemType.String) { ColumnNumber = 3, ItemLength = 3 },
            };
            // ItemLength counts Shift-JIS bytes: ｱｲ is 2 bytes and あい is 4; the last item takes
            // the 2 bytes left, 12, though 3 were allowed.
            Assert.Equal(new[] { "ｱｲ", "あい", "12" }, new SpacedSeparatedLinePerser(schemas).Parse("ｱｲあい12"));
        }

        [Fact]
        public void ValidatorsReportTheirErrorCodes()
        {
            TextFileErrorHandler handler = new TextFileErrorHandler();
            TextItemSchemaCollection schemas = new TextItemSchemaCollection(handler);
            TextItemSchema amount = new TextItemSchema("金額", TextItemType.Money) { ColumnNumber = 1 };
            // Allows at most 3 integer digits and 2 decimal digits, and no minus sign.
            amount.Validators.Add(new NumericValidator(3, 2) { AllowMinus = false });
            TextItemSchema code = new TextItemSchema("コード", TextItemType.String) { ColumnNumber = 2 };
            code.Validators.Add(new RequiredValidator());
            code.Validators.Add(new StringValidator(4));
            schemas.Add(amount);
            schemas.Add(code);

            // 123.45 fits 3 integer and 2 decimal digits; each value after it breaks one rule.
            Assert.True(new TextItem(amount, "123.45").ValidateText());
            Assert.False(new TextItem(amount, "1234").ValidateText());
            Assert.False(new TextItem(amount, "1.234").ValidateText());
            Assert.False(new TextItem(amount, "-1").ValidateText());
            Assert.False(new TextItem(amount, "1a").ValidateText());
            // An empty value fails RequiredValidator; あいう is 6 bytes, over StringValidator's 4.
            Assert.False(new TextItem(code, "").ValidateText());
            Assert.False(new TextItem(code, "あいう").ValidateText());

            // One error per failing value, in the order validated; index 4 is the empty code,
            // reported with its column 2 and its name.
            Assert.Equal(new[] { TextErrorCodeItem.IntDigit, TextErrorCodeItem.DecDigit, TextErrorCodeItem.Minus, TextErrorCodeItem.Nnumeric, TextErrorCodeItem.Required, TextErrorCodeItem.Length },
                handler.Errors.Select(e => e.ErrorCode));
            Assert.Equal(2, handler.Errors[4].ColumnNumber);
            Assert.Equal("コード", handler.Errors[4].ItemName);
        }

        [Fact]
        public void MonthDayAndValueOverExclusiveMinimumPassAndOverlongIntegerFails()
        {
            TextItemSchema monthDay = new TextItemSchema("締日", TextItemType.String);
            // With these flags, 00000315, with year 0000, month 03 and day 15, passes.
            monthDay.Validators.Add(new DateValidator(false, true, true));
            TextItemSchema rate = new TextItemSchema("掛率", TextItemType.Money);
            NumericValidator overTen = new NumericValidator();
            // false makes 10 an exclusive minimum and true makes 100 inclusive, so 10.5 passes and
            // 10 fails.
            overTen.SetMinValue(10, false);
            overTen.SetMaxValue(100, true);
            rate.Validators.Add(overTen);
            TextItemSchema amount = new TextItemSchema("金額", TextItemType.Money);
            NumericValidator upTo1000 = new NumericValidator();
            upTo1000.SetMinValue(0, true);
            upTo1000.SetMaxValue(1000, true);
            amount.Validators.Add(upTo1000);

            Assert.True(new TextItem(monthDay, "00000315").ValidateText());
            Assert.True(new TextItem(rate, "10.5").ValidateText());
            Assert.False(new TextItem(rate, "10").ValidateText());
            // A 19-digit value fails the 0 to 1000 range.
            Assert.False(new TextItem(amount, "9999999999999999999").ValidateText());
        }

        [Fact]
        public void TimeWithoutSecondsIsWrittenWithTwoDigitMinutes()
        {
            TextItem time = new TextItem(new TextItemSchema("時刻", TextItemType.Time), null);
            // 90500 is 9:05:00; the text has no seconds, two-digit minutes and an unpadded hour.
            time.ConvertFromIntTime((IntTime)90500);
            Assert.Equal("9:05", time.Text);
        }

        [Fact]
        public void WriterCombinesHeaderAndEscapedItemsInColumnOrder()
        {
            TextFileWriter writer = new TextFileWriter();
            TextItemSchema name = new TextItemSchema("名称", TextItemType.String) { ColumnNumber = 2 };
            TextItemSchema code = new TextItemSchema("コード", TextItemType.String) { ColumnNumber = 1 };
            writer.Schemas.Add(name);
            writer.Schemas.Add(code);
            // Schemas and items are added name first, but the header and the line follow
            // ColumnNumber.
            writer.Items.Add(new TextItem(name, "a,\"b"));
            writer.Items.Add(new TextItem(code, "001"));

            TextLineConbiner combiner = new TextLineConbiner(writer, TextFileSeparator.Comma);
            Assert.Equal("コード,名称", combiner.ConbineLineFromSchemas());
            string line = combiner.CombineLineFromItems();
            // The comma and quote in the name are escaped, so the parser gets both values back
            // unchanged.
            Assert.Equal(new[] { "001", "a,\"b" }, new TextLinePerser(TextFileSeparator.Comma).Parse(line));
        }
    }

    public class ZenginkyoTests
    {
        [Fact]
        public void AccountNumberIsPaddedOrCutToSevenDigits()
        {
            // Shorter numbers are padded with zeros on the left, and longer ones keep their last
            // seven digits.
            Assert.Equal("0000123", ZenginkyoTool.ToAccountNumberChar("123"));
            Assert.Equal("2345678", ZenginkyoTool.ToAccountNumberChar("12345678"));
        }

        [Fact]
        public void ConversionUpperCasesCutsAndPads()
        {
            // The text is upper-cased; Character padding adds spaces on the right, Number padding
            // adds zeros on the left, and None only cuts to the length.
            Assert.Equal("AB  ", ZenginkyoTool.ToZenginkyoChar("ab", 4, ZenginkyoItemType.Normal, ZenginkyoPaddingType.Character));
            Assert.Equal("0012", ZenginkyoTool.ToZenginkyoChar("12", 4, ZenginkyoItemType.Normal, ZenginkyoPaddingType.Number));
            Assert.Equal("ABC", ZenginkyoTool.ToZenginkyoChar("abcd", 3, ZenginkyoItemType.Normal, ZenginkyoPaddingType.None));
        }

        [Fact]
        public void ValidatorRefusesCharactersOutsideTheZenginkyoSet()
        {
            // Half-width kana, space and capital letters are in the set; kanji are not.
            Assert.True(ZenginkyoTool.ConsistsEntirelyZenginkyoChar("ｱｲｳ ABC", ZenginkyoItemType.Normal));
            EntityValidator.CheckZenginkyoSafeString("ｶﾌﾞｼｷｶﾞｲｼﾔ");
            Assert.Throws<TormetoBEException>(() => EntityValidator.CheckZenginkyoSafeString("株式会社"));
        }
    }

    public class EntityValidatorTests
    {
        [Fact]
        public void LengthIsCountedInShiftJisBytes()
        {
            // 5 half-width kana are 5 bytes, within the limit; あいう is 6 bytes, so it throws and
            // names the item in its message.
            EntityValidator.CheckLength("ｱｲｳｴｵ", 5);
            TormetoBEStringLengthException ex = Assert.Throws<TormetoBEStringLengthException>(() => EntityValidator.CheckLength("あいう", 5, "名称", null));
            Assert.Contains("名称", ex.Message);
        }

        [Fact]
        public void TelZipYearDateAndEnumRules()
        {
            // Digits with parentheses pass; full-width digits do not.
            Assert.True(EntityValidator.IsSafeTel("03(1234)5678"));
            Assert.False(EntityValidator.IsSafeTel("０３-1234"));
            Assert.True(EntityValidator.IsSafeZip("100-0001"));
            Assert.False(EntityValidator.IsSafeZip("(100)"));
            // Year 0 passes only when the flag allows it, and 2100 is out of range.
            Assert.True(EntityValidator.IsSafeYear(0, true));
            Assert.False(EntityValidator.IsSafeYear(0, false));
            Assert.False(EntityValidator.IsSafeYear(2100));
            // An empty date passes the range check when allowed; 20250101 lies after the 2024
            // range and throws the typed range exception.
            Assert.True(EntityValidator.IsSafeDateRange(IntDate.Empty, 20240101, 20241231, true));
            Assert.Throws<TormetoBERangeException<IntDate>>(() => EntityValidator.CheckDateRange(20250101, 20240101, 20241231, false));
            // DayOfWeek defines values 0 to 6, so 9 is undefined.
            Assert.ThrowsAny<TormetoBEException>(() => EntityValidator.CheckEnum((DayOfWeek)9));
        }
    }
}
