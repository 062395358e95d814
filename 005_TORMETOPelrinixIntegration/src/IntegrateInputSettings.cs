/*
 * Reads the caller's input-screen settings through a client proxy, maps them into a versioned
 * settings entity and returns that entity serialized as XML in an IntegratedResult. Find fetches a
 * list of BEAMC records for the caller id. When that call succeeds, Find passes the list to
 * CopyToAPEntity, which picks records by fixed amc_pgkey values and copies string slices and
 * integer fields into one settings object per screen. On any other status the proxy result is
 * carried over and no XML is produced. The other accessor operations all return ThrowException(),
 * so only reading is supported.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Read-only accessor; the entity path and caller id it works with are kept by the base class.
    /// </summary>
    internal sealed class IntegrateInputSettings : PelrinixAccessorCore
    {
        public IntegrateInputSettings(string entityPath, string callerId)
            : base(entityPath, callerId)
        { }

        public override IntegratedResult Find(NameValueCollection query)
        {
            IntegratedResult result = new IntegratedResult();
            // The lookup key is the CallerId held by the base class, so every call for the same
            // caller asks the proxy for the same settings.
            BusinessEntityResult<List<BEAMC>> resultAMC = CPInputCommonExFactory.Create().FindInputSettings(this.CallerId);

            // Only an exact Success status leads to mapping and serialization.
            if (resultAMC.Status == BusinessStatus.Success)
            {
                BEInputSettings entity = new BEInputSettings();
                // A new entity is filled on each call and turned into an XML string stored in
                // BusinessValue.
                result.BusinessValue = IntegrationHelper.SerializeToXml(this.CopyToAPEntity(resultAMC.Target, entity));
            }
            else
            {
                // The failed proxy result is carried into the returned result, and this method
                // sets no BusinessValue.
                result.FromBusinessResult(resultAMC);
            }
            return result;
        }

        /// <summary>
        /// Each screen's settings come from the first record whose amc_pgkey equals a fixed key.
        /// When no record matches, that settings property is not assigned here. The same instance
        /// passed in is filled and returned.
        /// </summary>
        private BEInputSettings CopyToAPEntity(List<BEAMC> be, BEInputSettings ap)
        {
            // The version is set before any lookup, so it is 2 even when the list holds no
            // matching record.
            ap.BEVersion = 2;

            BEInputSettings apb = ap;

            // List.Find returns the first match or null, so a later record with the same key is
            // ignored.
            BEAMC amc = be.Find(delegate(BEAMC target)
            {
                return target.amc_pgkey == "H210001";
            });

            if (amc != null)
            {
                // amc_str holds four 18-character fields at offsets 0, 18, 36 and 54, each trimmed
                // of trailing spaces; for example, characters 18 to 35 become DefaultNonyuBasyo.
                ap.InputMITSettings = new BEInputMITSettings()
                {
                    DefaultNonyuKijitsu = StringTool.GetSubString(amc.amc_str, 0, 18).TrimEnd(),
                    DefaultNonyuBasyo = StringTool.GetSubString(amc.amc_str, 18, 18).TrimEnd(),
                    DefaultShiharaiHoho = StringTool.GetSubString(amc.amc_str, 36, 18).TrimEnd(),
                    DefaultYukoKigen = StringTool.GetSubString(amc.amc_str, 54, 18).TrimEnd(),
                    TantosyaType = amc.amc_intg32,
                    BumonType = amc.amc_intg33,
                    GenkaType = amc.amc_intg34,
                    BaiTankaType = amc.amc_intg35,
                    SyohinMeiType = amc.amc_intg37,
                    TankaType = amc.amc_intg38,
                    ShireTankaType = amc.amc_intg39
                };
            }

            // 受注入力画面
            amc = be.Find(delegate(BEAMC target)
            {
                return target.amc_pgkey == "H310001";
            });

            if (amc != null)
            {
                // Same integer layout as the block above, plus amc_intg36 as HachuMarkType and
                // amc_intg40 as IsLotShireTanka.
                ap.InputJUCSettings = new BEInputJUCSettings()
                {
                    TantosyaType = amc.amc_intg32,
                    BumonType = amc.amc_intg33,
                    GenkaType = amc.amc_intg34,
                    BaiTankaType = amc.amc_intg35,
                    HachuMarkType = amc.amc_intg36,
                    SyohinMeiType = amc.amc_intg37,
                    TankaType = amc.amc_intg38,
                    ShireTankaType = amc.amc_intg39,
                    IsLotShireTanka = amc.amc_intg40
                };
            }


            amc = be.Find(delegate(BEAMC target)
            {
                return target.amc_pgkey == "H410001";
            });

            if (amc != null)
            {
                // Here amc_intg36 becomes NyukaMarkType instead, and amc_intg31 supplies
                // DefaultDenku.
                ap.InputSYKSettings = new BEInputSYKSettings()
                {
                    DefaultDenku = amc.amc_intg31,
                    TantosyaType = amc.amc_intg32,
                    BumonType = amc.amc_intg33,
                    GenkaType = amc.amc_intg34,
                    BaiTankaType = amc.amc_intg35,
                    NyukaMarkType = amc.amc_intg36,
                    SyohinMeiType = amc.amc_intg37,
                    TankaType = amc.amc_intg38,
                    ShireTankaType = amc.amc_intg39,
                    IsLotShireTanka = amc.amc_intg40
                };
            }


            // 発注入力画面
            amc = be.Find(delegate(BEAMC target)
            {
                return target.amc_pgkey == "S310001";
            });

            if (amc != null)
            {
                // Only four of the integer columns are used for this key: 32, 33, 37 and 38.
                ap.InputHACSettings = new BEInputHACSettings()
                {
                    TantosyaType = amc.amc_intg32,
                    BumonType = amc.amc_intg33,
                    SyohinMeiType = amc.amc_intg37,
                    TankaType = amc.amc_intg38
                };
            }

            // 入荷入力画面
            amc = be.Find(delegate(BEAMC target)
            {
                return target.amc_pgkey == "S410001";
            });

            if (amc != null)
            {
                // amc_intg30 and amc_intg31 supply the default purchase account and slip type for
                // this screen.
                ap.InputNYKSettings = new BEInputNYKSettings()
                {
                    DefaultShireKamoku = amc.amc_intg30,
                    DefaultDenku = amc.amc_intg31,
                    TantosyaType = amc.amc_intg32,
                    BumonType = amc.amc_intg33,
                    SyohinMeiType = amc.amc_intg37,
                    TankaType = amc.amc_intg38
                };
            }

            amc = be.Find(delegate(BEAMC target)
            {
                return target.amc_pgkey == "S610001";
            });

            if (amc != null)
            {
                // This key reads amc_intg21, outside the 30 to 40 range that most other keys use.
                ap.InputSKNSettings = new BEInputSKNSettings()
                {
                    DefaultShireKamoku = amc.amc_intg21,
                };
            }

            amc = be.Find(delegate(BEAMC target)
            {
                return target.amc_pgkey == "S210001";
            });

            if (amc != null)
            {
                // Tax calculation, staff and department types come from columns 21 to 23, not the
                // 32 and 33 used by other screens.
                ap.InputURISettings = new BEInputURISettings()
                {
                    ZeiKeisanType = amc.amc_intg21,
                    TantosyaType = amc.amc_intg22,
                    BumonType = amc.amc_intg23,
                };
            }

            amc = be.Find(delegate(BEAMC target)
            {
                return target.amc_pgkey == "S350001";
            });

            if (amc != null)
            {
                ap.InputTEHSettings = new BEInputTEHSettings()
                {
                    ShizaiMeiType = amc.amc_intg37,
                    TankaType = amc.amc_intg38
                };
            }

            amc = be.Find(delegate(BEAMC target)
            {
                return target.amc_pgkey == "S440001";
            });

            if (amc != null)
            {
                ap.InputKNSSettings = new BEInputKNSSettings()
                {
                    DefaultDenku = amc.amc_intg31,
                    TantosyaType = amc.amc_intg32,
                    BumonType = amc.amc_intg33,
                    SyohinMeiType = amc.amc_intg37,
                    TankaType = amc.amc_intg38
                };
            }

            // apb refers to the same object as ap, so the entity the caller passed in is the one
            // returned.
            return apb;
        }

        /// <summary>
        /// Search, create, modify and erase all return ThrowException from the base class instead
        /// of doing any work.
        /// </summary>
        public override IntegratedResult FindByCondition(string condition) { return ThrowException(); }

        public override IntegratedResult Create(string entity, NameValueCollection query) { return ThrowException(); }

        public override IntegratedResult Modify(string entity, NameValueCollection query) { return ThrowException(); }

        public override IntegratedResult Erase(string entity, NameValueCollection query) { return ThrowException(); }
    }
}
