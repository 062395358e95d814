using System;
using System.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    ///  オプションＯＰ情報
    /// </summary>
    /// <example>
    /// [s:BusinessEntity.Sample]
    /// BECommonSystemInfo beSystemInfo = GetSystemInfo();
    /// foreach( BECommonOptionLicense beOptionLicense in beSystemInfo.OptionLicenses )
    /// {
    ///     // 廃止ＯＰチェック
    ///     if (beOptionLicense.Status == EditionStatus.NotAvailable)
    ///         continue;
    ///
    ///     BECommonEditionInfo beEdition = beSystemInfo.CurrentEdition;
    ///     BECommonOptionLicenseTemplate beTemplate = beEdition.FindOptionLicenseTemplate(string.Empty, beOptionLicense.Index);
    ///     switch (beTemplate.LicenseTemplate)
    ///     {
    ///         case "0";
    ///             // ⇒【利用数が無限】
    ///             break;
    ///         case "1-99999";
    ///             // ⇒【利用数が１～９９９９９の整数】
    ///             {
    ///                 int optionCalCount = int.Parse(beOptionLicense.License);
    ///                 break;
    ///             }
    ///         case "1|2|3|a";
    ///             // ⇒【利用数が１～３、aのいずれか】
    ///             break;
    ///     }
    /// }
    /// [/s:BusinessEntity.Sample]
    /// </example>
    /// <seealso cref="BECommonOptionLicenseTemplate"/>
    [Serializable]
    public class BECommonOptionLicense : TORMETO.BaseFramework.BusinessEntityBase
    {
        #region プロパティ
        /// <summary>
        /// 連番（付番は開発者の責任です、開発者が任意に指定できます）
        /// </summary>
        [ToStringParameter]
        public int Index { get; set; }

        /// <summary>
        /// ライセンスキー（ユーザ入力）
        /// </summary>
        [ToStringParameter]
        public string License { get; set; }

        /// <summary>
        /// 活性状態
        /// </summary>
        [ToStringParameter]
        public EditionStatus Status { get; set; }

        /// <summary>
        /// 同時起動数
        /// </summary>
        /// <remarks>
        /// 認証ユーザのコントロールにのみ有効。
        /// </remarks>
        [ToStringParameter]
        public int CalCount { get; set; }


        /// <summary>
        /// サブスク型ライセンス
        /// </summary>
        /// <remarks>
        /// サブスク型：true, それ以外：false<br />
        /// サブスク型の場合、同時起動数は<see cref="CalCount"/>の値を用います。<br />
        /// </remarks>
        [ToStringParameter]
        public bool IsSubscriptionLicense { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 同時起動数を計算する。
        /// </summary>
        /// <remarks>
        /// ユーザ入力と妥当な同時起動数を判別するのに用いる。
        /// </remarks>
        /// <returns>計算した同時起動数</returns>
        public int CalculateCalCount(BECommonOptionLicenseTemplate beTemplate)
        {
            //--------------------------------
            // 同時起動数チェック
            //--------------------------------
            //
            // 以下の条件で同時起動数を算出
            //   サブスク型の認証が有効の場合は、認証サーバから取得した値を返却する。
            //   当該オプションが利用不可能な場合は0。
            //   ライセンスの分解・解析に失敗した場合は0。
            //
            if (Status == EditionStatus.NotAvailable ||
                beTemplate == null)
            {
                // NotAvailable wins over everything, so a subscription option that was never
                // granted reports 0 even if CalCount is set.
                return 0;
            }
            if (IsSubscriptionLicense)
            {
                // Subscription licences use the count stored from the activation service; the user
                // key is ignored.
                return CalCount;
            }
            else
            {
                // Key based licences are recomputed from License under the template each call, so
                // the stored CalCount is not used here.
                return (new LicenseKeyEvaluator(beTemplate.LicenseTemplate)).CalculateCalCount(License);
            }
        }

        #endregion
    }
}
