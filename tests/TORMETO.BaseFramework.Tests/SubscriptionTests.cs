using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORMETO.Subscription;
using Xunit;

namespace TORMETO.BaseFramework.Tests
{
    public class SubscriptionTests : IDisposable
    {
        // A unique application under CommonApplicationData\TORMETO, removed after each test.
        private readonly string m_AppId = "Test" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            Tool.DeleteDirectory(Tool.GetCustomAppDataPath(m_AppId, Environment.SpecialFolder.CommonApplicationData), true);
        }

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
        public void UsageStatusComesFromTheEncryptedLicenseFile()
        {
            DateTime now = DateTime.Now;
            TormetoLicenseConfig config = new TormetoLicenseConfig(m_AppId, AppAliases.SQL);
            config.Save(new ActivationProduct
            {
                AppId = m_AppId,
                AppAlias = AppAliases.SQL,
                Cal = 5,
                Licenses = new List<SubscriptionLicense>
                {
                    License(LMLicenseType.OfflineLicenseKey, LMLicenseStatus.Valid, IntDate.Today.AddDays(40), now),
                    License(LMLicenseType.OfflineLicenseKey, LMLicenseStatus.Valid, IntDate.Today.AddDays(20), now),
                    License(LMLicenseType.VisitorUse, LMLicenseStatus.Valid, IntDate.Today.AddDays(20), now),
                    License(LMLicenseType.OfflineLicenseKey, LMLicenseStatus.Valid, IntDate.Today.AddDays(-1), now),
                    License(LMLicenseType.OfflineLicenseKey, LMLicenseStatus.Invalid, IntDate.Today.AddDays(40), now),
                    License(LMLicenseType.WebAuth, LMLicenseStatus.Valid, IntDate.Today.AddDays(-1), now.AddDays(-15)),
                    License(LMLicenseType.OfflineLicenseKey, LMLicenseStatus.Valid, IntDate.Empty, now),
                },
            });

            string text = File.ReadAllText(config.GetLicenseConfigPath(AppAliases.SQL));
            Assert.DoesNotContain("SN-0001", text);
            Assert.DoesNotContain("<Cal>5</Cal>", text);

            ActivationProduct product = config.Load(AppAliases.SQL);
            Assert.Equal(5, product.Cal);
            Assert.Equal(new[]
            {
                LMLicenseUsageStatus.Valid, LMLicenseUsageStatus.NotifyRemainDays, LMLicenseUsageStatus.Valid, LMLicenseUsageStatus.Lapse,
                LMLicenseUsageStatus.Disable, LMLicenseUsageStatus.ExpiredCache, LMLicenseUsageStatus.Valid,
            }, product.Licenses.Select(l => l.UsageStatus).ToArray());
            Assert.Equal(new[] { true, false, true, false, false, true, true }, product.Licenses.Select(l => l.CanUse));
            Assert.All(product.Licenses, l => Assert.Equal("SN-0001", l.SerialNumber));
        }

        [Fact]
        public void MissingOrMultiLicenseFileIsRefusedAndForeignKeyFails()
        {
            TormetoLicenseConfig config = new TormetoLicenseConfig(m_AppId, AppAliases.SQL);
            Assert.False(config.Exists(AppAliases.SQL));
            Assert.Throws<InvalidOperationException>(() => config.Load(AppAliases.SQL));
            Assert.Throws<InvalidOperationException>(() => config.Load(AppAliases.Multi));

            // A file encrypted for another application does not decrypt under this one.
            TormetoLicenseConfig other = new TormetoLicenseConfig(m_AppId + "X", AppAliases.SQL);
            other.Save(new ActivationProduct { AppId = m_AppId + "X", AppAlias = AppAliases.SQL, Cal = 5 });
            string path = config.GetLicenseConfigPath(AppAliases.SQL);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(other.GetLicenseConfigPath(AppAliases.SQL), path);
            Tool.DeleteDirectory(Tool.GetCustomAppDataPath(m_AppId + "X", Environment.SpecialFolder.CommonApplicationData), true);
            // The wrong key fails the padding, or (about once in 256 keys) yields bytes that are no licence XML.
            Assert.ThrowsAny<Exception>(() => config.Load(AppAliases.SQL));
        }

        [Fact]
        public void CertifyTypeDependsOnAliasAndSetupMode()
        {
            Assert.Equal(ActivationCertifyType.Cloud, new ActivationProduct { AppAlias = "SaaS" }.GetCertifyType());
            Assert.Equal(ActivationCertifyType.CloudEmergency, new ActivationProduct { AppAlias = "SystemB", SetupMode = "7" }.GetCertifyType());
            Assert.Equal(ActivationCertifyType.OnPremises, new ActivationProduct { AppAlias = "SystemB" }.GetCertifyType());
        }
    }
}
