/*
 * Extends the public system definition with license keys, seat counts and local settings. Its
 * SetFromEditionInfo runs the base copy first, which rebuilds AppModules with licenses cleared,
 * then puts the licenses back. It also computes seat counts for the edition, its option licenses,
 * each module and each module option. ClearLicenses empties the keys again, and
 * GetValidOptionLicenseIds reads the option licenses and modules to list usable option IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 企業定義情報
    /// </summary>
    [Serializable]
    public class BECommonSystemInfo : BECommonPublicSystemInfo
    {
        #region 定義

        /// <summary>
        /// 装置認証ＩＤの文字列長
        /// </summary>
        public const int UnitIdLength = 10;

        /// <summary>
        /// データフォルダパスの文字列長
        /// </summary>
        public const int DataFolderPathLength = 254;

        /// <summary>
        /// ライセンスキーの文字列長
        /// </summary>
        public const int LicenseLength = 32;

        /// <summary>
        /// 装置間利用認証Cookie有効期限の初期値
        /// </summary>
        public const short DefaultCertCookieExpiry = 40;

        /// <summary>
        /// Webログオン認証Cookie有効期限の初期値
        /// </summary>
        public const short DefaultWebLogOnExpiry = 30;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化付コンストラクタです。 
        /// </summary>
        public BECommonSystemInfo()
        {
            // The base constructor runs first; these defaults add empty license strings, log
            // limits of 10000 and the default cookie expiries, while UnitId stays null and
            // CalCount 0.
            SharedLicense = string.Empty;
            DataFolderPath = string.Empty;
            SystemOpLogLimit = 10000;
            AreaOpLogLimit = 10000;
            OpLogNotice = OperationLogNoticeTarget.AllUsers;
            SystemAdminAuthority = SystemAdminAuthority.Full;
            AppLicense = string.Empty;
            // SetFromEditionInfo clears and refills this list without a null check, so it must
            // stay non-null.
            OptionLicenses = new List<BECommonOptionLicense>();
            DbCertify = DatabaseCertifyType.None;
            SystemOperation = SystemOperationType.SysUserManagement;
            CertCookieExpiry = BECommonSystemInfo.DefaultCertCookieExpiry;
            WebLogOnExpiry = BECommonSystemInfo.DefaultWebLogOnExpiry;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 共通ライセンス
        /// </summary>
        public string SharedLicense { get; set; }

        /// <summary>
        /// 装置認証ＩＤ
        /// </summary>
        [ToStringParameter]
        public string UnitId { get; set; }

        /// <summary>
        /// データフォルダパス
        /// </summary>
        public string DataFolderPath { get; set; }

        /// <summary>
        /// システム別操作ログ保持数
        /// </summary>
        public int SystemOpLogLimit { get; set; }

        /// <summary>
        /// エリア別操作ログ保持数
        /// </summary>
        public int AreaOpLogLimit { get; set; }

        /// <summary>
        /// 操作ログ通知対象
        /// </summary>
        public OperationLogNoticeTarget OpLogNotice { get; set; }

        /// <summary>
        /// システム管理者権限
        /// </summary>
        public SystemAdminAuthority SystemAdminAuthority { get; set; }

        /// <summary>
        /// アプリケーションライセンス
        /// </summary>
        public string AppLicense { get; set; }

        /// <summary>
        /// アプリケーションＯＰ情報
        /// </summary>
        public List<BECommonOptionLicense> OptionLicenses { get; set; }

        /// <summary>
        /// 同時起動数
        /// </summary>
        /// <remarks>
        /// 認証ユーザのコントロールにのみ有効。
        /// </remarks>
        public int CalCount { get; set; }

        /// <summary>
        /// データベース認証
        /// </summary>
        public DatabaseCertifyType DbCertify { get; set; }

        /// <summary>
        /// システム操作
        /// </summary>
        public SystemOperationType SystemOperation { get; set; }

        /// <summary>
        ///  装置間利用認証Cookie有効期限
        /// </summary>
        public short CertCookieExpiry { get; set; }

        /// <summary>
        /// Webログオン認証Cookie有効期限
        /// </summary>
        public short WebLogOnExpiry { get; set; }
        #endregion

        #region メソッド
        /// <summary>
        /// 全種類のライセンスを空にする
        /// </summary>
        public void ClearLicenses()
        {
            // Only the key strings are emptied; the Status and CalCount of the option licenses are
            // kept.
            SharedLicense = string.Empty;
            AppLicense = string.Empty;
            if (OptionLicenses != null)
            {
                OptionLicenses.ForEach(beOptionLicense => beOptionLicense.License = string.Empty);
            }
            if (AppModules != null)
            {
                AppModules.ForEach(beModule => beModule.ClearLicense());
            }
        }

        /// <summary>
        /// 企業定義情報から現行のエディション情報をセットする
        /// </summary>
        public override void SetFromEditionInfo(BECommonEditionInfo beEditionInfo)
        {
            // Checked here as well because the lines after the base call read beEditionInfo
            // directly.
            if (beEditionInfo == null)
            {
                return;
            }

            // Must run first: the base rebuilds AppModules from cleared clones, and the loop below
            // writes licenses back into those clones.
            base.SetFromEditionInfo(beEditionInfo);
            this.AppLicense = beEditionInfo.License;
            this.CalCount = beEditionInfo.CalculateCalCount();
            // The list is emptied and refilled with clones, so adding or removing entries in one
            // list does not change the other.
            this.OptionLicenses.Clear();
            foreach (BECommonOptionLicense beOptionLicense in beEditionInfo.OptionLicenses)
            {
                BECommonOptionLicense beNewOptionLicense = beOptionLicense.Clone() as BECommonOptionLicense;
                this.OptionLicenses.Add(beNewOptionLicense);
            }

            // モジュール情報をコピー
            if (this.AppModules != null && beEditionInfo.Modules != null)
            {
                // Modules are matched by ModuleName and their option licenses by Index; modules or
                // options with no match keep the cleared state left by the base copy.
                foreach (BECommonModuleInfo beAppModule in this.AppModules)
                {
                    BECommonModuleInfo beSourceModule = beEditionInfo.Modules.Find(x => x.ModuleName == beAppModule.ModuleName);
                    if (beSourceModule != null)
                    {
                        beAppModule.License = beSourceModule.License;
                        beAppModule.CalCount = beSourceModule.CalculateCalCount();
                        if (beAppModule.OptionLicenses != null && beSourceModule.OptionLicenses != null)
                        {
                            foreach (BECommonOptionLicense beOptionLicense in beAppModule.OptionLicenses)
                            {
                                var beSourceOptionLicense = beSourceModule.OptionLicenses.Find(x => x.Index == beOptionLicense.Index);
                                if (beSourceOptionLicense != null)
                                {
                                    // The template is looked up under the module name;
                                    // CalculateCalCount returns 0 when no template is found or the
                                    // option is NotAvailable, the stored CalCount for a
                                    // subscription option, and otherwise the seats evaluated from
                                    // the key.
                                    BECommonOptionLicenseTemplate beTemplate = BECommonEditionInfo.FindOptionLicenseTemplate(beSourceModule.ModuleName, beSourceOptionLicense.Index);
                                    beOptionLicense.License = beSourceOptionLicense.License;
                                    beOptionLicense.CalCount = beSourceOptionLicense.CalculateCalCount(beTemplate);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ライセンスキーが有効であるオプションのオプションＩＤリストを返します。
        /// </summary>
        public List<string> GetValidOptionLicenseIds(IEnumerable<string> validModules)
        {
            // OptionIds are taken from templates rather than from the licenses, so an option whose
            // Index has no template is never listed.
            var optionLicenseIds = new List<string>();
            foreach (BECommonOptionLicense beOptionLicense in this.OptionLicenses)
            {
                BECommonOptionLicenseTemplate beTemplate = BECommonEditionInfo.FindOptionLicenseTemplate(null, beOptionLicense.Index);
                if (beTemplate != null)
                {
                    // With Trial or VisitorUse in AppOptions every templated option is listed
                    // regardless of Status; VisitorUse can come from SetSubscriptionLicenses
                    // appending it to the edition's Options, which SetFromEditionInfo copies into
                    // AppOptions.
                    if (beOptionLicense.Status == EditionStatus.Available ||
                        ContainsAppOption("Trial") || ContainsAppOption("VisitorUse"))
                    {
                        optionLicenseIds.Add(beTemplate.OptionId);
                    }
                }
            }

            // Module options are read only when ModuleRequired is set and only for modules named
            // in validModules; a null validModules lists no module options.
            if (ContainsAppOption("ModuleRequired"))
            {
                foreach (BECommonModuleInfo beModuleInfo in AppModules.Where(x => validModules != null && validModules.Any(y => y == x.ModuleName)))
                {
                    foreach (BECommonOptionLicense beOptionLicense in beModuleInfo.OptionLicenses)
                    {
                        BECommonOptionLicenseTemplate beTemplate = BECommonEditionInfo.FindOptionLicenseTemplate(beModuleInfo.ModuleName, beOptionLicense.Index);
                        if (beTemplate != null)
                        {
                            if (beOptionLicense.Status == EditionStatus.Available ||
                                ContainsAppOption("Trial") || ContainsAppOption("VisitorUse"))
                            {
                                optionLicenseIds.Add(beTemplate.OptionId);
                            }
                        }
                    }
                }
            }

            // Application option IDs come first, then module option IDs in AppModules order.
            return optionLicenseIds;
        }

        #endregion
    }
}
