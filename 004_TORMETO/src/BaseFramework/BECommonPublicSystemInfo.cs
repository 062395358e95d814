/*
 * Holds the shareable part of a system definition and builds it from a BECommonEditionInfo with
 * every module's license removed. SetFromEditionInfo copies the edition's alias, name, options and
 * status and replaces AppModules with cleared clones. ContainsAppOption, ContainsMergedAppOption
 * and GetMergedAppOptions then read AppOptions and the modules' Options. The derived
 * BECommonSystemInfo overrides SetFromEditionInfo and relies on the AppModules list built here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 企業定義情報外部公開版
    /// </summary>
    /// <remarks>
    ///  企業定義情報に埋め込むライセンスキーを秘密にした版です。
    /// </remarks>
    [Serializable]
    public class BECommonPublicSystemInfo : TORMETO.BaseFramework.BusinessEntityBase
    {
        #region 定義

        /// <summary>
        /// アプリＩＤの文字列長
        /// </summary>
        public const int AppIdLength = 10;

        /// <summary>
        /// アプリ略称の文字列長
        /// </summary>
        public const int AppAliasLength = 16;

        /// <summary>
        /// アプリ名称の文字列長
        /// </summary>
        public const int AppNameLength = 128;

        /// <summary>
        /// アプリバージョンの文字列長
        /// </summary>
        public const int VersionLength = 20;

        /// <summary>
        /// オプションの文字列長
        /// </summary>
        public const int OptionsLength = 128;

        /// <summary>
        /// パスワード有効日数（初期値）
        /// </summary>
        public static readonly TimeSpan PasswordChangingSpan = new System.TimeSpan(7, 0, 0, 0);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化付コンストラクタです。 
        /// </summary>
        public BECommonPublicSystemInfo()
        {
            // These defaults give a new instance non-null strings and lists; AppOptions, the
            // password numbers and LockoutCount are not set and keep their type defaults of null
            // and 0.
            CommonDataVersion = "0.0";

            PasswordComplexTypes = TORMETO.BaseFramework.PasswordComplexTypes.None;
            AppId = string.Empty;
            AppAlias = string.Empty;
            AppName = string.Empty;
            AppProgramVersion = "0.0.0000";
            AppDataVersion = "0.0";
            AppCertify = ApplicationCertifyType.Original;
            LogOnStyle = LogOnUserInputType.ComboBoxSelect;
            AppProgramVersionUpdateAuthority = ProgramVersionUpdateAuthority.SystemInitOnly;
            StorageUsageScope = TORMETO.BaseFramework.StorageUsageScope.All;
            MultiFactorAuth = MultiFactorAuthService.None;
            AreaUserCreateLimit = TORMETO.BaseFramework.AreaUserCreateLimit.None;
            ClientUpdateManageStatus = TORMETO.BaseFramework.ClientUpdateManageStatus.NotAvailable;

            // Both lists start empty so they can be filled without null checks, though
            // SetFromEditionInfo still recreates AppModules if it was later set to null.
            Configurations = new List<BECommonConfiguration>();
            AppModules = new List<BECommonModuleInfo>();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 共通データバージョン
        /// </summary>
        public string CommonDataVersion { get; set; }

        /// <summary>
        /// パスワード最小文字数
        /// </summary>
        public short PasswordMinimumLength { get; set; }

        /// <summary>
        /// パスワード有効日数
        /// </summary>
        public short PasswordAvailableDays { get; set; }

        /// <summary>
        /// パスワード文字種必要数
        /// </summary>
        public PasswordComplexTypes PasswordComplexTypes { get; set; }

        /// <summary>
        /// メールサービス利用状況
        /// </summary>
        public MailServiceUseStatus MailServiceUseStatus { get; set; }

        /// <summary>
        /// アプリＩＤ
        /// </summary>
        [ToStringParameter]
        public string AppId { get; set; }

        /// <summary>
        /// アプリ略称
        /// </summary>
        [ToStringParameter]
        public string AppAlias { get; set; }

        /// <summary>
        /// アプリケーション名称
        /// </summary>
        [ToStringParameter]
        public string AppName { get; set; }

        /// <summary>
        /// アプリケーションのバージョン
        /// </summary>
        [ToStringParameter]
        public string AppProgramVersion { get; set; }

        /// <summary>
        /// アプリケーションのデータバージョン
        /// </summary>
        [ToStringParameter]
        public string AppDataVersion { get; set; }

        /// <summary>
        /// アプリケーション認証
        /// </summary>
        [ToStringParameter]
        public ApplicationCertifyType AppCertify { get; set; }

        /// <summary>
        /// ログオン方式の指定
        /// </summary>
        public LogOnUserInputType LogOnStyle { get; set; }

        /// <summary>
        /// アプリケーションプログラムバージョン更新権限
        /// </summary>
        public ProgramVersionUpdateAuthority AppProgramVersionUpdateAuthority { get; set; }

        /// <summary>
        /// ストレージ利用状況送信データ範囲
        /// </summary>
        public StorageUsageScope StorageUsageScope { get; set; }

        /// <summary>
        /// 二要素認証
        /// </summary>
        public MultiFactorAuthService MultiFactorAuth { get; set; }

        /// <summary>
        /// エリア別ユーザ作成上限
        /// </summary>
        public AreaUserCreateLimit AreaUserCreateLimit { get; set; }

        /// <summary>
        /// クライアント更新管理状態
        /// </summary>
        public ClientUpdateManageStatus ClientUpdateManageStatus { get; set; }

        /// <summary>
        /// ロックアウトの設定（何回ログオンに失敗したらロックアウトかを規定）
        /// </summary>
        public short LockoutCount { get; set; }

        /// <summary>
        /// アプリケーションのオプション
        /// </summary>
        public string AppOptions { get; set; }

        /// <summary>
        /// 企業定義情報の活性状態
        /// </summary>
        public EditionStatus EditionStatus { get; set; }

        /// <summary>
        /// 構成情報
        /// </summary>
        public List<BECommonConfiguration> Configurations { get; set; }

        /// <summary>
        /// アプリケーションモジュール情報
        /// </summary>
        public List<BECommonModuleInfo> AppModules { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 企業定義情報から公開情報をセットする
        /// </summary>
        public virtual void SetFromEditionInfo(BECommonEditionInfo beEditionInfo)
        {
            // A null edition leaves every property as it was.
            if (beEditionInfo == null)
            {
                return;
            }

            // AppId is not copied and keeps its current value.
            this.AppAlias = beEditionInfo.AppAlias;
            this.AppName = beEditionInfo.AppName;
            this.AppOptions = beEditionInfo.Options;
            this.EditionStatus = beEditionInfo.Status;
            // When the edition has no Modules list, AppModules is left as it was rather than
            // emptied.
            if (beEditionInfo.Modules != null)
            {
                if (this.AppModules == null)
                {
                    this.AppModules = new List<BECommonModuleInfo>();
                }
                this.AppModules.Clear();
                foreach (BECommonModuleInfo beModuleInfo in beEditionInfo.Modules)
                {
                    // Each module is cloned before ClearLicense so the edition's own modules keep
                    // their licenses and only the copies stored here lose them.
                    BECommonModuleInfo beUnlicensedModuleInfo = beModuleInfo.Clone() as BECommonModuleInfo;
                    beUnlicensedModuleInfo.ClearLicense();
                    this.AppModules.Add(beUnlicensedModuleInfo);
                }
            }
        }

        /// <summary>
        /// アプリケーションのオプションにオプションが含まれているかどうかを判定する
        /// </summary>
        /// <param name="option">オプション文字列</param>
        public bool ContainsAppOption(string option)
        {
            // Checks only this instance's AppOptions, not the modules' Options.
            return new AppOptionHelper(this.AppOptions).ContainsOption(option);
        }

        /// <summary>
        /// アプリケーションおよびモジュールのオプションにオプションが含まれているかどうかを判定する
        /// </summary>
        /// <param name="option">オプション文字列</param>
        public bool ContainsMergedAppOption(string option)
        {
            // The application's own options are checked first; modules are scanned in order only
            // if needed, returning at the first module that has the option.
            if (ContainsAppOption(option))
            {
                return true;
            }

            if (this.AppModules != null)
            {
                foreach (BECommonModuleInfo beModuleInfo in this.AppModules)
                {
                    if (beModuleInfo.ContainsOption(option))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// モジュールのオプションを含めて連結したアプリケーションオプションを返します
        /// </summary>
        public string GetMergedAppOptions()
        {
            var appOptions = new List<string>();
            // Local function that splits a comma list and appends each token not yet present,
            // comparing case-insensitively, so the first spelling seen is kept; a null list counts
            // as empty.
            void splitOptions(string options)
            {
                // RemoveEmptyEntries drops the empty tokens left by doubled or trailing commas;
                // tokens are not trimmed, so " Trial" and "Trial" count as different options.
                string[] optionTokens = (options ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < optionTokens.Length; i++)
                {
                    string optionToken = optionTokens[i];
                    if (!appOptions.Exists(option => (string.Compare(option, optionToken, StringComparison.OrdinalIgnoreCase) == 0)))
                    {
                        appOptions.Add(optionToken);
                    }
                }
            }
            // Worked example: AppOptions "ModuleRequired,Trial", one module with
            // "trial,VisitorUse" and one with null Options give "ModuleRequired,Trial,VisitorUse";
            // application options come first in their own order, then module options in AppModules
            // order.
            splitOptions(this.AppOptions);

            if (this.AppModules != null)
            {
                this.AppModules.ForEach(beModule => splitOptions(beModule.Options));
            }

            var result = new StringBuilder();
            foreach (string appOption in appOptions)
            {
                // A comma is written before every option except the first, so an empty list gives
                // an empty string.
                if (0 < result.Length)
                {
                    result.Append(",");
                }
                result.Append(appOption);
            }
            return result.ToString();
        }

        #endregion
    }
}
