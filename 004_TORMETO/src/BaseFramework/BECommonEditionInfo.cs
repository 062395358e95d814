/*
 * Holds an application's edition and license state: identity, license key, activation status,
 * concurrent-use count, subscription flag, comma-separated options, per-module info and option
 * licenses. CalculateCalCount chooses between summing the module counts and a single
 * application-level count. FindOptionLicenseTemplate searches two static registries shared by
 * every instance. Because those registries are process-wide, a lookup sees whatever any code has
 * added to them so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションのエディション（ライセンス）情報
    /// </summary>
    /// <seealso cref="BECommonEditionInfoExtensions"/>
    [Serializable]
    public class BECommonEditionInfo : BusinessEntityBase
    {
        #region 静的プロパティ
        /// <summary>
        /// アプリケーションレベルのオプションＯＰテンプレート（Index 0～99）
        /// </summary>
        public static List<BECommonOptionLicenseTemplate> OptionLicenseTemplates { get; } = new List<BECommonOptionLicenseTemplate>();

        /// <summary>
        /// モジュールレベルのオプションＯＰテンプレート（キーはモジュール名、Index 1000～9999）
        /// </summary>
        public static Dictionary<string, List<BECommonOptionLicenseTemplate>> ModuleOptionLicenseTemplates { get; } = new Dictionary<string, List<BECommonOptionLicenseTemplate>>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public BECommonEditionInfo()
        {
            // The strings and both lists start empty, so a fresh instance has no null members.
            this.AppId = string.Empty;
            this.AppAlias = string.Empty;
            this.AppName = string.Empty;
            this.License = string.Empty;
            this.Options = string.Empty;
            this.Modules = new List<BECommonModuleInfo>();
            this.OptionLicenses = new List<BECommonOptionLicense>();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// アプリケーション識別ID
        /// </summary>
        [ToStringParameter]
        public string AppId { get; set; }

        /// <summary>
        /// アプリケーション別名
        /// </summary>
        [ToStringParameter]
        public string AppAlias { get; set; }

        /// <summary>
        /// アプリケーション名称
        /// </summary>
        [ToStringParameter]
        public string AppName { get; set; }

        /// <summary>
        /// ライセンスキー（ユーザ入力）
        /// </summary>
        public string License { get; set; }

        /// <summary>
        /// 活性状態
        /// </summary>
        [ToStringParameter]
        public EditionStatus Status { get; set; }

        /// <summary>
        /// 同時起動数（サブスク型の場合に使用）
        /// </summary>
        [ToStringParameter]
        public int CalCount { get; set; }

        /// <summary>
        /// サブスク型ライセンス
        /// </summary>
        [ToStringParameter]
        public bool IsSubscriptionLicense { get; set; }

        /// <summary>
        /// アプリケーションのオプション（カンマ区切り）
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// モジュール情報
        /// </summary>
        public List<BECommonModuleInfo> Modules { get; set; }

        /// <summary>
        /// アプリケーションのオプションＯＰ
        /// </summary>
        public List<BECommonOptionLicense> OptionLicenses { get; set; }
        #endregion

        #region メソッド
        /// <summary>
        /// アプリケーションのオプションにオプションが含まれているかどうかを判定する
        /// </summary>
        /// <param name="option">オプション文字列</param>
        public bool ContainsOption(string option)
        {
            // A new AppOptionHelper is built over the current Options on each call, so later
            // changes to Options are always seen.
            return new AppOptionHelper(this.Options).ContainsOption(option);
        }

        /// <summary>
        /// 同時起動数を計算する。
        /// </summary>
        /// <remarks>
        /// モジュール単位のエディション（ModuleRequired）でキーベースの場合は、モジュールの同時起動数の合計。
        /// </remarks>
        /// <returns>計算した同時起動数</returns>
        public int CalculateCalCount()
        {
            // Module totals are used only when the edition is available, key-based rather than
            // subscription, carries the ModuleRequired option and has a Modules list. An empty
            // list sums to 0.
            if (this.Status != EditionStatus.NotAvailable && !this.IsSubscriptionLicense
                && this.ContainsOption("ModuleRequired") && this.Modules != null)
            {
                return this.Modules.Sum(x => x.CalculateCalCount());
            }
            // Every other case, including subscriptions and NotAvailable editions, passes the
            // app-level CalCount to BECommonModuleInfo's static rule.
            return BECommonModuleInfo.CalculateCalCount(this.Status, this.IsSubscriptionLicense, this.CalCount);
        }

        /// <summary>
        /// オプションＯＰテンプレートを検索する
        /// </summary>
        /// <param name="moduleName">モジュール名。null または空の場合はアプリケーションレベル</param>
        /// <param name="index">オプションＯＰの連番</param>
        /// <returns>テンプレート。見つからない場合は null</returns>
        public static BECommonOptionLicenseTemplate FindOptionLicenseTemplate(string moduleName, int index)
        {
            List<BECommonOptionLicenseTemplate> templates;
            // A null or empty moduleName selects the application-level list.
            if (string.IsNullOrEmpty(moduleName))
            {
                templates = OptionLicenseTemplates;
            }
            else if (!ModuleOptionLicenseTemplates.TryGetValue(moduleName, out templates))
            {
                // An unregistered module name returns null instead of throwing.
                return null;
            }
            // If several templates share the index, the first one in list order is returned; no
            // match gives null.
            return templates.FirstOrDefault(x => x.Index == index);
        }
        #endregion
    }
}
