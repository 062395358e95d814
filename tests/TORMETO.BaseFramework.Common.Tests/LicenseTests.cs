/*
 * Tests the license checks: template matching of license keys, CAL counts from edition and module
 * keys, and how subscription licenses fold into an edition. The helpers build an edition with two
 * modules and the ModuleRequired option, and licenses whose end date and last update are set in
 * days relative to today. Licenses that are invalid, ended or stale must add no CALs, mark no
 * module available and add no VisitorUse option; an AppAlias of Multi is refused outright.
 */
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
            // The evaluator is built from Template alone, so both calls below test a key against
            // that template.
            var evaluator = new LicenseKeyEvaluator(Template);

            // A key that does not fit gives false from Validate and a count of 0 from
            // CalculateCalCount, with no exception.
            Assert.False(evaluator.Validate("102030-ABCDEF-GHIJX"));
            Assert.Equal(0, evaluator.CalculateCalCount("102030-ABCDEF-GHIJX"));
        }

        [Fact]
        public void EditionAndModuleKeysWithoutATemplateCountNoStarts()
        {
            // With no evaluator template involved, Available edition and module keys still count 0
            // CALs on the system and on the single module.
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

        /// <summary>
        /// endDays sets EndDate from today, so -1 means it ended yesterday; cacheDays moves
        /// UpdateTime that many days back from now.
        /// </summary>
        private static SubscriptionLicense License(string productType, string module, LMLicenseType type, LMLicenseStatus status, int cal, int endDays, int cacheDays)
        {
            return new SubscriptionLicense
            {
                ProductType = productType,
                AppModule = module,
                LicenseType = type,
                LicenseStatus = status,
                CalNumber = cal,
                EndDate = IntDate.Today.AddDays(endDays),
                UpdateTime = DateTime.Now.AddDays(-cacheDays),
            };
        }

        [Fact]
        public void EditionCountsNoInvalidEndedOrStaleSubscriptionLicense()
        {
            BECommonEditionInfo edition = Edition();
            // All three are Invalid; module A was also last updated 20 days ago and module B ended
            // yesterday, so no case adds a CAL or an option.
            edition.SetSubscriptionLicenses(new ActivationProduct
            {
                AppId = "Sales",
                AppAlias = "SQL",
                Licenses = new List<SubscriptionLicense>
                {
                    License(LMProductType.Edition, null, LMLicenseType.VisitorUse, LMLicenseStatus.Invalid, 5, 40, 0),
                    License(LMProductType.Module, "A", LMLicenseType.WebAuth, LMLicenseStatus.Invalid, 2, 40, 20),
                    License(LMProductType.Module, "B", LMLicenseType.OfflineLicenseKey, LMLicenseStatus.Invalid, 3, -1, 0),
                },
            });

            Assert.Equal(0, edition.CalCount);
            // Every module ends up NotAvailable, so none is left usable under the ModuleRequired
            // option.
            Assert.All(edition.Modules, m => Assert.Equal(EditionStatus.NotAvailable, m.Status));
            Assert.False(edition.ContainsOption("VisitorUse"));
        }

        [Fact]
        public void SubscriptionLicensesOfMultiAreRefused()
        {
            // Only AppId and AppAlias are set; the alias Multi alone is enough for
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Edition().SetSubscriptionLicenses(new ActivationProduct { AppId = "Sales", AppAlias = "Multi" }));
        }
    }
}
