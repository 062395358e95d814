using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Subscription;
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
        public void EditionAndModuleKeysWithoutATemplateCountNoStarts()
        {
            var system = new BECommonSystemInfo();
            system.SetFromEditionInfo(new BECommonEditionInfo
            {
                AppId = "Sales",
                Status = EditionStatus.Available,
                License = "900000-ABCDEF-GHIJK",
                Modules = new List<BECommonModuleInfo> { new BECommonModuleInfo { ModuleName = "A", Status = EditionStatus.Available, License = "500000-ABCDEF-GHIJK" } },
            });

            Assert.Equal(0, system.CalCount);
            Assert.Equal(0, system.AppModules.Single().CalCount);
        }

        private static BECommonEditionInfo Edition()
        {
            return new BECommonEditionInfo
            {
                AppId = "Sales",
                Options = "ModuleRequired",
                Modules = new List<BECommonModuleInfo> { new BECommonModuleInfo { ModuleName = "A" }, new BECommonModuleInfo { ModuleName = "B" } },
            };
        }

        private static SubscriptionLicense License(string productType, string module, LMLicenseType type, int cal, int endDays)
        {
            return new SubscriptionLicense
            {
                ProductType = productType,
                AppModule = module,
                LicenseType = type,
                LicenseStatus = LMLicenseStatus.Valid,
                CalNumber = cal,
                EndDate = IntDate.Today.AddDays(endDays),
                UpdateTime = DateTime.Now,
            };
        }

        [Fact]
        public void EditionCountsOnlyUsableSubscriptionLicenses()
        {
            BECommonEditionInfo edition = Edition();
            edition.SetSubscriptionLicenses(new ActivationProduct
            {
                AppId = "Sales",
                AppAlias = "SQL",
                Licenses = new List<SubscriptionLicense>
                {
                    License(LMProductType.Edition, null, LMLicenseType.VisitorUse, 5, 40),
                    License(LMProductType.Module, "A", LMLicenseType.OfflineLicenseKey, 2, 40),
                    License(LMProductType.Module, "B", LMLicenseType.OfflineLicenseKey, 3, -1),
                },
            });

            Assert.Equal(7, edition.CalCount);
            Assert.Equal(EditionStatus.Available, edition.Modules[0].Status);
            Assert.Equal(EditionStatus.NotAvailable, edition.Modules[1].Status);
            Assert.True(edition.ContainsOption("VisitorUse"));
        }

        [Fact]
        public void EditionOutsideLicenseManagerGetsOneStartPerModuleAndMultiIsRefused()
        {
            BECommonEditionInfo edition = Edition();
            edition.SetSubscriptionLicenses(new ActivationProduct { AppId = "Sales", AppAlias = "SystemB", SetupMode = "7", Licenses = new List<SubscriptionLicense>() });
            Assert.Equal(2, edition.CalCount);

            Assert.Throws<ArgumentException>(() => Edition().SetSubscriptionLicenses(new ActivationProduct { AppId = "Sales", AppAlias = "Multi" }));
        }
    }
}
