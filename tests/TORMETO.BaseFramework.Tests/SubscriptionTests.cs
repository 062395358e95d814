/*
 * Exercises licence storage for the subscription module by saving an ActivationProduct through
 * TormetoLicenseConfig and loading it back under a throwaway application id. The tests check that
 * unusable, stale, missing, foreign, altered and hand-written licence files are refused or marked
 * unusable on load. They also check how ActivationProduct picks its certify type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TORMETO.Subscription;
using Xunit;

namespace TORMETO.BaseFramework.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so each test gets its
    /// own fresh m_AppId and storage folder.
    /// </summary>
    public class SubscriptionTests : IDisposable
    {
        // A unique application under CommonApplicationData\TORMETO, removed after each test.
        private readonly string m_AppId = "Test" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// The true argument is passed so the whole per-application folder is removed, not only the
        /// licence file.
        /// </summary>
        public void Dispose()
        {
            Tool.DeleteDirectory(Tool.GetCustomAppDataPath(m_AppId, Environment.SpecialFolder.CommonApplicationData), true);
        }

        /// <summary>
        /// Only type, status, end date and update time vary, so each test controls just the fields
        /// that decide usability.
        /// </summary>
        private static SubscriptionLicense License(LMLicenseType type, LMLicenseStatus status, IntDate endDate, DateTime updateTime)
        {
            return new SubscriptionLicense
            {
                ProductType = LMProductType.Edition,
                LicenseType = type,
                LicenseStatus = status,
                SerialNumber = "SN-0001",
                CalNumber = 3,
                StartDate = IntDate.Today.AddDays(-100),
                EndDate = endDate,
                UpdateTime = updateTime,
            };
        }

        [Fact]
        public void InvalidOrStaleLicensesInTheFileAreRefused()
        {
            // The same now is reused so both licences share one clock reading.
            DateTime now = DateTime.Now;
            TormetoLicenseConfig config = new TormetoLicenseConfig(m_AppId, AppAliases.SQL);
            config.Save(new ActivationProduct
            {
                AppId = m_AppId,
                AppAlias = AppAliases.SQL,
                Licenses = new List<SubscriptionLicense>
                {
                    License(LMLicenseType.OfflineLicenseKey, LMLicenseStatus.Invalid, IntDate.Today.AddDays(40), now),
                    // A WebAuth licence ended 10 days ago whose cache is 20 days old: not usable until checked again.
                    License(LMLicenseType.WebAuth, LMLicenseStatus.Invalid, IntDate.Today.AddDays(-10), now.AddDays(-20)),
                },
            });

            ActivationProduct product = config.Load(AppAliases.SQL);
            // The expected order matches the saved list, so Load must keep licence order: the
            // Invalid offline key maps to Disable and the stale WebAuth one to ExpiredCache.
            Assert.Equal(new[] { LMLicenseUsageStatus.Disable, LMLicenseUsageStatus.ExpiredCache }, product.Licenses.Select(l => l.UsageStatus).ToArray());
            Assert.All(product.Licenses, l => Assert.False(l.CanUse));
        }

        [Fact]
        public void MissingForeignTamperedOrHandWrittenLicenseFileIsRefused()
        {
            TormetoLicenseConfig config = new TormetoLicenseConfig(m_AppId, AppAliases.SQL);
            // Nothing was saved yet, so both aliases must throw instead of returning an empty
            // product.
            Assert.False(config.Exists(AppAliases.SQL));
            Assert.Throws<InvalidOperationException>(() => config.Load(AppAliases.SQL));
            Assert.Throws<InvalidOperationException>(() => config.Load(AppAliases.Multi));

            // A file encrypted for another application does not decrypt under this one.
            TormetoLicenseConfig other = new TormetoLicenseConfig(m_AppId + "X", AppAliases.SQL);
            // Cal = 5 only gives the foreign file some content to encrypt.
            other.Save(new ActivationProduct { AppId = m_AppId + "X", AppAlias = AppAliases.SQL, Cal = 5 });
            string path = config.GetLicenseConfigPath(AppAliases.SQL);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The target folder is created first because File.Copy does not create missing
            // directories.
            File.Copy(other.GetLicenseConfigPath(AppAliases.SQL), path);
            // Dispose only removes m_AppId's folder, so the second application's folder is deleted
            // here.
            Tool.DeleteDirectory(Tool.GetCustomAppDataPath(m_AppId + "X", Environment.SpecialFolder.CommonApplicationData), true);
            // The wrong key fails the padding, or (about once in 256 keys) yields bytes that are no licence XML.
            Assert.ThrowsAny<Exception>(() => config.Load(AppAliases.SQL));

            // A tampered file (the licence status cut short) and a hand-written one (plain values) fail to load too.
            config.Save(new ActivationProduct
            {
                AppId = m_AppId,
                AppAlias = AppAliases.SQL,
                Licenses = new List<SubscriptionLicense> { License(LMLicenseType.OfflineLicenseKey, LMLicenseStatus.Invalid, IntDate.Today.AddDays(40), DateTime.Now) },
            });
            XDocument doc = XDocument.Load(path);
            XElement status = doc.Descendants("LicenseStatus").Single();
            // Dropping the first two characters breaks the stored value, so it no longer matches
            // what Save wrote.
            status.Value = status.Value.Substring(2);
            doc.Save(path);
            Assert.ThrowsAny<Exception>(() => config.Load(AppAliases.SQL));
            // Both fields are written as plain numbers rather than as Save would store them, so
            // Load must reject the file.
            File.WriteAllText(path, "<configuration><ActivationProduct><Licenses><SubscriptionLicense><LicenseType>1</LicenseType><LicenseStatus>0</LicenseStatus></SubscriptionLicense></Licenses></ActivationProduct></configuration>");
            Assert.ThrowsAny<Exception>(() => config.Load(AppAliases.SQL));
            // A hand-written licence without an encrypted status loads, but is not usable.
            File.WriteAllText(path, "<configuration><ActivationProduct><Licenses><SubscriptionLicense><LicenseType>1</LicenseType></SubscriptionLicense></Licenses></ActivationProduct></configuration>");
            // Leaving out LicenseStatus means no status check fails, so this shows a missing
            // status still never makes CanUse true.
            Assert.False(config.Load(AppAliases.SQL).Licenses.Single().CanUse);
        }

        [Fact]
        public void CertifyTypeDependsOnAliasAndSetupMode()
        {
            Assert.Equal(ActivationCertifyType.Cloud, new ActivationProduct { AppAlias = "SaaS" }.GetCertifyType());
            // The test expects SetupMode "7" to switch SystemB from OnPremises to CloudEmergency.
            Assert.Equal(ActivationCertifyType.CloudEmergency, new ActivationProduct { AppAlias = "SystemB", SetupMode = "7" }.GetCertifyType());
            Assert.Equal(ActivationCertifyType.OnPremises, new ActivationProduct { AppAlias = "SystemB" }.GetCertifyType());
        }
    }
}
