/*
 * Tests add-in packaging and app-id switching on disk. AddinZipPackage packs the Config and Script
 * trees of a home folder with their write times, restores them under a folder named for the
 * add-in, and refuses entries that point outside that folder. AddinDeploySettings and
 * AppIdSwitchProfileIO save and reload their data under a per-test app id, and AppIdSwitcher maps
 * only its own app id to a GUID subfolder. xUnit builds a new instance for every test, so the
 * constructor and Dispose give each test an empty temp folder and remove it, and the app-id data,
 * afterwards.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using TORMETO.BaseFramework.AppIdSwitch;
using Xunit;

namespace TORMETO.BaseFramework.Tests
{
    public class AddinAndSwitchTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps each test's files apart from every other test.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "addin-" + Guid.NewGuid().ToString("N"));

        // Unique names under CommonApplicationData\TORMETO, removed after each test.
        private readonly string m_AppId = "Test" + Guid.NewGuid().ToString("N");

        public AddinAndSwitchTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
            // Also removes the common application data saved under m_AppId by the settings and
            // profile tests.
            Tool.DeleteDirectory(Tool.GetCustomAppDataPath(m_AppId, Environment.SpecialFolder.CommonApplicationData), true);
        }

        [Fact]
        public void AddinPackageRestoresConfigAndScriptWithTimes()
        {
            string home = Path.Combine(m_Dir, "home");
            Directory.CreateDirectory(Path.Combine(home, "Config"));
            Directory.CreateDirectory(Path.Combine(home, "Script", "Sub"));
            File.WriteAllText(Path.Combine(home, "Config", "a.xml"), "<a/>");
            File.WriteAllText(Path.Combine(home, "Script", "Sub", "b.sql"), "select 1");
            File.WriteAllText(Path.Combine(home, "readme.txt"), "not packed");
            DateTime written = new DateTime(2024, 3, 15, 9, 30, 0);
            // Only a.xml gets a set time, so the restored time can be compared exactly.
            File.SetLastWriteTime(Path.Combine(home, "Config", "a.xml"), written);

            string package = Path.Combine(m_Dir, "Sales.zip");
            new AddinZipPackage("Sales").Compress(home, package);
            string output = Path.Combine(m_Dir, "out");
            Directory.CreateDirectory(output);
            // Decompress puts the files in an output subfolder named after the add-in id, here
            // out\Sales.
            new AddinZipPackage("Sales").Decompress(package, output);

            string restored = Path.Combine(output, "Sales");
            Assert.Equal("<a/>", File.ReadAllText(Path.Combine(restored, "Config", "a.xml")));
            Assert.Equal(written, File.GetLastWriteTime(Path.Combine(restored, "Config", "a.xml")));
            Assert.Equal("select 1", File.ReadAllText(Path.Combine(restored, "Script", "Sub", "b.sql")));
            // readme.txt sits outside Config and Script, so it is left out of the package.
            Assert.False(File.Exists(Path.Combine(restored, "readme.txt")));
        }

        [Fact]
        public void AddinPackageHomePathMayEndWithSeparator()
        {
            string home = Path.Combine(m_Dir, "home");
            Directory.CreateDirectory(Path.Combine(home, "Config"));
            File.WriteAllText(Path.Combine(home, "Config", "a.xml"), "<a/>");

            string package = Path.Combine(m_Dir, "Sales.zip");
            // The trailing separator must not change the relative entry paths, so the file still
            // lands at Sales\Config\a.xml.
            new AddinZipPackage("Sales").Compress(home + Path.DirectorySeparatorChar, package);
            new AddinZipPackage("Sales").Decompress(package, m_Dir);

            Assert.Equal("<a/>", File.ReadAllText(Path.Combine(m_Dir, "Sales", "Config", "a.xml")));
        }

        [Fact]
        public void AddinPackageEntryOutsideTheHomeFolderIsRefused()
        {
            string package = Path.Combine(m_Dir, "evil.zip");
            // The package is built by hand with System.IO.Packaging so its relationship target can
            // point where Compress would never point.
            using (Package zip = Package.Open(package, FileMode.Create))
            {
                PackagePart part = zip.CreatePart(PackUriHelper.CreatePartUri(new Uri("evil.txt", UriKind.Relative)), "text/plain");
                using (Stream stream = part.GetStream())
                {
                    stream.Write(Encoding.ASCII.GetBytes("x"), 0, 1);
                }
                // The relationship target begins with "../", so extracting it would climb out of
                // the Sales folder.
                zip.CreateRelationship(part.Uri, TargetMode.Internal, "../evil.txt|0|0");
            }
            string output = Path.Combine(m_Dir, "out");
            Directory.CreateDirectory(output);

            // Decompress must stop with the "展開先フォルダ外" message and write nothing, so evil.txt must
            // be missing afterwards.
            InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => new AddinZipPackage("Sales").Decompress(package, output));
            Assert.Contains("展開先フォルダ外", ex.Message);
            Assert.False(File.Exists(Path.Combine(output, "evil.txt")));
        }

        [Fact]
        public void DeploySettingsKeepItemsAndVerifyTheirStatus()
        {
            AddinDeploySettings settings = new AddinDeploySettings(m_AppId);
            Assert.Empty(settings.Addins);
            settings.Addins.Add(new AddinDeployItem { AddinId = "Sales", DataVersion = "1.2", PackageSize = 1234, PackageHash = "AB", DeployStatus = AddinDeployStatus.Valid });
            settings.Addins.Add(new AddinDeployItem { AddinId = "Stock", DataVersion = "1.0", DeployStatus = AddinDeployStatus.Invalid });
            settings.Save();

            // A new instance reads the saved file back, so these checks prove Save wrote the two
            // items.
            AddinDeploySettings loaded = new AddinDeploySettings(m_AppId);
            Assert.Equal(1234, loaded.GetItem("Sales").PackageSize);
            // The one-argument GetItem returns null for the Invalid Stock item, while the overload
            // with a second null argument still returns it.
            Assert.Null(loaded.GetItem("Stock"));
            Assert.Equal("1.0", loaded.GetItem("Stock", null).DataVersion);
            // Verify returns false with the Invalid item among the saved ones.
            Assert.False(loaded.Verify());
        }

        [Fact]
        public void SwitcherRedirectsOnlyItsOwnAppId()
        {
            Guid guid = Guid.NewGuid();
            AppIdSwitcher switcher = new AppIdSwitcher("Sales", "SalesSwitch", guid);
            // Its own app id maps to the switch name plus the GUID in "D" format; any other app id
            // comes back unchanged.
            Assert.Equal(Path.Combine("SalesSwitch", guid.ToString("D")), switcher.GetAppIdPath("Sales"));
            Assert.Equal("Stock", switcher.GetAppIdPath("Stock"));
            // The parameterless switcher leaves every app id as it is, and Guid.Empty is refused
            // as a switch GUID.
            Assert.Equal("Sales", new AppIdSwitcher().GetAppIdPath("Sales"));
            Assert.Throws<ArgumentException>(() => new AppIdSwitcher("Sales", "SalesSwitch", Guid.Empty));
        }

        [Fact]
        public void SwitchProfilesAreSavedAndLoadedPerGuidFolder()
        {
            // A separate SaaS tenant is described by SaaSwitch.ini in CommonAppData\TORMETO\SaaSwitch\<guid>.
            string tenant = Guid.NewGuid().ToString("D");
            string tenantDir = Path.Combine(Tool.GetCustomAppDataPath("SaaSwitch", Environment.SpecialFolder.CommonApplicationData), tenant);
            Directory.CreateDirectory(tenantDir);
            // The ini is written in code page 932, Shift_JIS, so the Japanese tenant name must
            // read back in that encoding.
            File.WriteAllText(Path.Combine(tenantDir, "SaaSwitch.ini"), "[Common]\r\nGUID=" + tenant + "\r\nName=テナントA\r\n", Encoding.GetEncoding(932));
            try
            {
                AppIdSwitchProfileIO io = new AppIdSwitchProfileIO(m_AppId);
                AppIdSwitchProfile sql = new AppIdSwitchProfile { Name = "本社", DatabaseServerType = DatabaseServerType.SQLServer, DatabaseInstanceName = @"HOST\PCADB" };
                AppIdSwitchProfile saas = new AppIdSwitchProfile
                {
                    Name = "クラウド",
                    DatabaseServerType = DatabaseServerType.SaaS,
                    SaaSwitchType = AppIdSwitchProfileSaaSwitchType.Separated,
                    SaaSwitchGuidString = tenant,
                };
                io.Save(sql);
                io.Save(saas);
                // A profile with an empty Name is refused at Save.
                Assert.Throws<InvalidOperationException>(() => io.Save(new AppIdSwitchProfile { Name = "" }));

                var loaded = io.Load().ToDictionary(p => p.Name);
                Assert.Equal(sql.Guid, loaded["本社"].Guid);
                // The instance string HOST\PCADB is split into server and instance names on load.
                Assert.Equal("HOST", loaded["本社"].SQLServerName);
                Assert.Equal("PCADB", loaded["本社"].SQLInstanceName);
                Assert.Equal(AppIdSwitchProfileSaaSwitchType.Separated, loaded["クラウド"].SaaSwitchType);
                // SaaSwitchName is not set on the saved profile; it is read from the tenant ini's
                // Name.
                Assert.Equal("テナントA", loaded["クラウド"].SaaSwitchName);

                // Delete removes only the given profile, leaving the SaaS one.
                io.Delete(sql);
                Assert.Equal(new[] { "クラウド" }, io.Load().Select(p => p.Name));
            }
            finally
            {
                Directory.Delete(tenantDir, true);
                // The SaaSwitch parent folder is removed only when this tenant was its last entry,
                // so other tenants' folders are left in place.
                if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(tenantDir)).Any())
                {
                    Directory.Delete(Path.GetDirectoryName(tenantDir));
                }
            }
        }
    }
}
