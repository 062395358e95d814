/*
 * Fetches Shiresaki records by code in read-only form, with create, modify, erase and the
 * by-condition lookup all switched off. CreateCondition reads the Code, IsSyutantosya and
 * IsSyuBumon query keys into a BE.BEInputShiresakiInfoCondition. Flag text is parsed into
 * OnOffType, and only Off and On are accepted. FindCore forces an exact code match, requires
 * ShiresakiCode and calls FindShiresaki on the CPS4100Factory proxy. CopyToAPEntity copies the
 * returned fields onto BEInputInfoRms, renaming several on the way.
 */
using TORMETO.Pelrinix.ClientProxy;
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;
using BE = TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    internal sealed class IntegrateInputInfoRms : PelrinixAccessor<BE.BEInputShiresakiInfo, BEInputInfoRms, BE.BEInputShiresakiInfoCondition, BEInputInfoRmsCondition>
    {
        #region Constructor
        public IntegrateInputInfoRms(string entityPath, string callerId)
            : base(entityPath, callerId)
        {

        }
        #endregion

        #region SupportCreate/Modify/Erase
        protected override bool SupportCreate { get { return false; } }

        protected override bool SupportModify { get { return false; } }

        protected override bool SupportErase { get { return false; } }

        protected override bool SupportFindByCondition { get { return false; } }
        #endregion

        /// <summary>
        /// <b>インテグレーションロジック</b>Findを行うのに、子クラスで必ず実装する関数
        /// <remarks>
        ///  コールバックとして渡したデリゲートを使用して親クラスで実際の処理を実行します。
        ///  子クラスで戻り値を任意のAPエンティティのリストに変換する処理を実装します。
        /// </remarks>
        /// </summary>
        /// <param name="beCondition">BEコンディション</param>
        /// <returns>戻り値</returns>
        protected override BusinessEntityResult<List<BE.BEInputShiresakiInfo>> FindCore(BE.BEInputShiresakiInfoCondition beCondition)
        {
            if (beCondition != null)
            {
                // Exact matching is set before the code check, so any operator the caller chose is
                // overwritten even on a condition that is about to be rejected.
                beCondition.ShiresakiCodeOperator = WhereQueryOperator.Equal; //完全一致
            }

            // Null and empty codes get the same exception; the field label is passed as the format
            // argument of the message.
            if (beCondition == null || string.IsNullOrEmpty(beCondition.ShiresakiCode))
            {
                // TORMETO.APIに対するエラーハンドラを追加してください
                throw new TormetoIntegratedException(string.Format("'{0}'が指定されていません。", "仕入先コード"));
            }

            // The CallerId given to the constructor is forwarded with every lookup.
            return CPS4100Factory.Create().FindShiresaki(this.CallerId, beCondition);
        }
        #region プロパティ・設定

        protected override BEInputInfoRms CopyToAPEntity(BE.BEInputShiresakiInfo be, BEInputInfoRms ap)
        {
            var result = base.CopyToAPEntity(be, ap);

            // BEVersion is fixed at 1 and StatusEnum comes from ResultInfo.
            result.BEVersion = 1;
            result.StatusEnum = be.ResultInfo;
            result.ShiresakiCode = be.ShiresakiCode;
            result.AitesakiId = be.AitesakiId;
            result.ShiresakiMei1 = be.ShiresakiMei1;
            result.ShiresakiMei2 = be.ShiresakiMei2;
            result.Jyusyo1 = be.Jyusyo1;
            result.Jyusyo2 = be.Jyusyo2;
            result.YubinBango = be.YubinBango;
            result.TelNo = be.TelNo;
            result.FAXNo = be.FAXNo;
            // The unsuffixed Keisyo and MailAddress go to the Aitesaki fields, and the ones
            // suffixed 2 go to the SenpoTantosya fields.
            result.AitesakiKeisyo = be.Keisyo;
            result.SenpoTantosyaKeisyo = be.Keisyo2;
            result.AitesakiMailAddress = be.MailAddress;
            result.SenpoTantosyaMailAddress = be.MailAddress2;
            result.ZeiKansanEnum = be.ZeiKansan;
            result.KingakuHasuEnum = be.KingakuHasu;
            result.SyohizeiHasuEnum = be.SyohizeiHasu;
            result.SyohizeiTsuchiEnum = be.SyohizeiTsuchi;
            // SeisanKikanTo is stored in an IntDate field, and AitesakiComment becomes Comment
            // further down.
            result.SeisanKikanToIntDate = be.SeisanKikanTo;
            result.ShiharaiShimebi = be.ShiharaiShimebi;
            result.ShiharaisakiCode = be.ShiharaisakiCode;
            result.SenpoTantosyaId = be.SenpoTantosyaId;
            result.SenpoTantosyaMei = be.SenpoTantosyaMei;
            result.BumonCode = be.BumonCode;
            result.BumonMei = be.BumonMei;
            result.BumonSoko = be.BumonSoko;
            result.TantosyaCode = be.TantosyaCode;
            result.TantosyaMei = be.TantosyaMei;
            result.ShiyoKubunEnum = be.ShiyoKubun;
            result.Comment = be.AitesakiComment;
            result.KigyoCode1 = be.KigyoCode1;
            result.KigyoCode2 = be.KigyoCode2;

            return result;
        }
        #endregion

        protected override BE.BEInputShiresakiInfoCondition CreateCondition(NameValueCollection query)
        {
            var result = base.CreateCondition(query);

            if (query["Code"] != null)
            {
                var code = PelrinixAccessorCore.GetString(query, "Code");
                // A Code key that is present but empty leaves ShiresakiCode as the base left it.
                if (!string.IsNullOrEmpty(code))
                {
                    result.ShiresakiCode = code;
                }
            }

            if (query["IsSyutantosya"] != null)
            {
                var isSyutantosyaValue = PelrinixAccessorCore.GetString(query, "IsSyutantosya");

                // An empty value skips the flag entirely, leaving SyuTantosya untouched.
                if (!string.IsNullOrEmpty(isSyutantosyaValue))
                {
                    // Unparsable text falls back to Off instead of failing. "abc" fails TryParse,
                    // and a number that is not an OnOffType member fails IsDefined, so both end as
                    // Off. int.TryParse accepts surrounding spaces, so " 1 " parses as 1.
                    var syutantosya = OnOffType.Off;
                    int value = 0;
                    //数値：ブランクを含む
                    if (int.TryParse(isSyutantosyaValue, out value)
                        && Enum.IsDefined(typeof(OnOffType), value))
                    {
                        // The cast is safe to switch on because IsDefined has already confirmed
                        // the number names an OnOffType member.
                        syutantosya = (OnOffType)value;
                    }

                    switch (syutantosya)
                    {
                        case OnOffType.Off:
                            result.SyuTantosya = OnOffType.Off;
                            break;
                        case OnOffType.On:
                            result.SyuTantosya = OnOffType.On;
                            break;
                        // Reached only for a defined OnOffType member other than Off and On; the
                        // message quotes the raw query text.
                        default:
                            // TormetoIntegratedExceptionが発生した場合は、
                            // PCAがログを出力するのみ行います。
                            // PCAでGlobalHandlerName="TORMETO.Log.GlobalErrorHandling.GlobalErrorHandler"が設定されているように
                            // TormetoIntegratedExceptionがMessageBox表示していないため、
                            // 開発者へのエラー表示を行いたい場合は、
                            // PCAのPCA.APIに対するエラーハンドラを追加してください
                            throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", isSyutantosyaValue, "主担当者を取得"));
                    }
                }
            }

            // IsSyuBumon follows the same parsing and Off fallback as IsSyutantosya, but sets
            // SyuBumon and names a different setting in its error.
            if (query["IsSyuBumon"] != null)
            {
                var isSyuBumonValue = PelrinixAccessorCore.GetString(query, "IsSyuBumon");

                if (!string.IsNullOrEmpty(isSyuBumonValue))
                {
                    var syuBumon = OnOffType.Off;
                    int value = 0;
                    //数値：ブランクを含む
                    if (int.TryParse(isSyuBumonValue, out value)
                        && Enum.IsDefined(typeof(OnOffType), value))
                    {
                        syuBumon = (OnOffType)value;
                    }

                    switch (syuBumon)
                    {
                        case OnOffType.Off:
                            result.SyuBumon = OnOffType.Off;
                            break;
                        case OnOffType.On:
                            result.SyuBumon = OnOffType.On;
                            break;
                        default:
                            // TormetoIntegratedExceptionが発生した場合は、
                            // PCAがログを出力するのみ行います。
                            // PCAでGlobalHandlerName="TORMETO.Log.GlobalErrorHandling.GlobalErrorHandler"が設定されているように
                            // TormetoIntegratedExceptionがMessageBox表示していないため、
                            // 開発者へのエラー表示を行いたい場合は、
                            // PCAのPCA.APIに対するエラーハンドラを追加してください
                            throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", isSyuBumonValue, "主部門を取得"));
                    }
                }
            }

            return result;
        }
    }
}
