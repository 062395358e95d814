/*
 * Exercises data-access logging two ways: directly through DataAccessLogger inside a throwaway
 * AppDomain, and through the client logger switched on in the common profile. Each test writes to
 * a log file under its own GUID-named temp folder, then reads the tab-separated lines back. The
 * level test sets the path and level in a fresh domain and passes the path in through domain data,
 * so its settings reach no other test. The profile test puts back the common profile file, or
 * deletes it, whether or not the call succeeds.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using Xunit;

namespace TORMETO.ApplicationIntegration.Tests
{
    /// <summary>
    /// Data-access logging. DataAccessLogger takes its output path and level once per AppDomain.
    /// </summary>
    public partial class IntegrationChainTests
    {
        /// <summary>
        /// A new GUID folder per call keeps two tests from reading each other's log lines.
        /// </summary>
        private static string NewLogPath()
        {
            return Path.Combine(Path.GetTempPath(), "TORMETO.Tests." + Guid.NewGuid().ToString("N"), "DataAccess.log");
        }

        /// <summary>Runs in an AppDomain of its own, so the level is the one chosen here.</summary>
        private static void LogASuccessAndAFailure()
        {
            // The callback takes no arguments, so the path comes from the domain data set before
            // DoCallBack; ErrorOnly drops successful calls and Detail adds the input XML under a
            // failed call's line.
            DataAccessLogger.SetOutputPath((string)AppDomain.CurrentDomain.GetData("LogPath"), IntegrationLogLevel.ErrorOnly | IntegrationLogLevel.Detail);
            using (var logger = DataAccessLogger.Start("Find", "MasterRms?Code=R01"))
            {
                logger.Stop(new IntegratedResult { Status = IntegratedStatus.Success, BusinessValue = "<ArrayOfBEMasterRms />" }, null);
            }
            using (var logger = DataAccessLogger.Start("Create", "MasterRms", "<BEMasterRms />"))
            {
                logger.Stop(new IntegratedResult { Status = IntegratedStatus.Failure, ErrorCode = "E01", ErrorMessage = "仕入先コードが重複\nしています。" }, null);
            }
        }

        [Fact]
        public void DataAccessLogGetsTheCallsLinesAtTheChosenLevel()
        {
            var path = NewLogPath();
            // Passing the current SetupInformation lets the new domain resolve the same assemblies
            // as the test domain.
            var domain = AppDomain.CreateDomain("DataAccessLog", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("LogPath", path);
                domain.DoCallBack(LogASuccessAndAFailure);
            }
            finally
            {
                // Unloading in finally removes the domain even when the callback throws.
                AppDomain.Unload(domain);
            }

            // ErrorOnly: the successful Find is left out; Detail: the failed Create's input follows its line.
            var lines = File.ReadAllLines(path);
            var fields = lines[0].Split('\t');
            // Field 6 is 15, the character count of the Create input "<BEMasterRms />", and the
            // message's "\n" is gone, so the record stays on one line after the "[E01]" prefix.
            Assert.Equal(new[] { "Failure", "Create", "MasterRms", "15", "0", "[E01]仕入先コードが重複しています。" }, new[] { fields[2], fields[4], fields[5], fields[6], fields[7], fields[8] });
            Assert.Equal(new[] { "------- Input XML -------", "<BEMasterRms />" }, lines.Skip(1).Take(2));
            // No line for the successful Find may appear at the ErrorOnly level.
            Assert.DoesNotContain(lines, l => l.Contains("\tFind\t"));
        }

        [Fact]
        public void ClientLoggerWritesItsLogWhenEnabledInCommonProfile()
        {
            var path = NewLogPath();
            var profilePath = ProfileSettings.GetCommonProfilePath("Pelrinix");
            // The existing profile's bytes are kept so the finally block can put the file back
            // exactly; null means there was none and it is deleted instead.
            var saved = File.Exists(profilePath) ? File.ReadAllBytes(profilePath) : null;
            try
            {
                using (var profile = ProfileSettings.CreateCommonProfile("Pelrinix"))
                {
                    var section = profile.Sections["ApplicationIntegration"];
                    // Injections names the client logger, and the two entries after it give its
                    // path and a Detail level.
                    section.Entries["Injections"].SetString("IntegrationClientLogger");
                    section.Entries["ClientLogPath"].SetString(path);
                    section.Entries["ClientLogLevel"].SetEnum(IntegrationLogLevel.Detail);
                    profile.Save();
                }

                // TORMETO.Pelrinix.Integration.config names 005's DataAreaAccessor; the holiday
                // calendars come from the TORMETO server stand-in's settings.
                InDataArea(app => Assert.Contains("<KyujitsuCalendarCode>0001</KyujitsuCalendarCode>", app.Find("HolidayCalendar").BusinessValue));
            }
            finally
            {
                if (saved != null)
                    File.WriteAllBytes(profilePath, saved);
                else
                    File.Delete(profilePath);
            }

            // The log is read only after the profile is restored; at Detail a successful Find also
            // gets an output XML block.
            var lines = File.ReadAllLines(path);
            Assert.Contains(lines, l => l.Contains("\tSuccess\t") && l.Contains("\tFind\tHolidayCalendar\t"));
            Assert.Contains("------- Output XML ------", lines);
        }
    }
}
