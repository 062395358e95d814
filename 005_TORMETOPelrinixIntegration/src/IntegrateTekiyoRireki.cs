/*
 * Looks up Tekiyomei values through the Sakuin proxy and returns each one as a BETekiyoRireki
 * whose Tekiyo holds that string. Every write flag and find-by-condition are switched off, and
 * FindCore hands the condition to CPSakuinFactory's FindTekiyomei. Most of the logic sits in
 * CreateCondition. It turns the InquiryDenpyo query value into a SakuinDenpyoType, reads an
 * optional date, and accepts a KubunId only for the Mitsumori type, throwing
 * TormetoIntegratedException on invalid or out-of-range values.
 */
namespace TORMETO.Pelrinix.Integration
{
    using TORMETO.ApplicationIntegration;
    using TORMETO.ApplicationIntegration.Remoting;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.Pelrinix.ClientProxy;
    using System;
    using System.Collections.Specialized;
    using System.Collections.Generic;

    internal sealed class IntegrateTekiyoRireki : PelrinixAccessor<BESakuinTekiyomei, BETekiyoRireki, BESakuinCondition, BETekiyoRirekiCondition>
    {
        /// <summary>
        /// Member values are the integers that InquiryDenpyo must parse to. Nothing is defined
        /// between 6 and 11, so 7 to 10 are rejected.
        /// </summary>
        public enum InquiryDenpyoType
        {
            /// <summary>見積</summary>
            Mit = 0,
            /// <summary>受注</summary>
            Juc = 1,
            /// <summary>出荷</summary>
            Syk = 2,
            /// <summary>納入</summary>
            Nkn = 3,
            /// <summary>売上</summary>
            Hac = 4,
            /// <summary>入金</summary>
            Nyk = 5,
            /// <summary>仕訳</summary>
            Skn = 6,
            /// <summary>（実数入力）管理項目</summary>
            Kan = 11,
        }

        protected override bool SupportCreate { get { return false; } }

        protected override bool SupportModify { get { return false; } }

        protected override bool SupportErase { get { return false; } }

        protected override bool SupportFindByCondition { get { return false; } }

        public IntegrateTekiyoRireki(string entityPath, string callerId) :
            base(entityPath, callerId)
        {
        }

        protected override BusinessEntityResult<List<BESakuinTekiyomei>> FindCore(BESakuinCondition beCondition)
        {
            return CPSakuinFactory.Create().FindTekiyomei(this.CallerId, beCondition);
        }

        /// <summary>
        /// After the base copy, BEVersion is fixed at 1 and the single Tekiyomei string becomes
        /// Tekiyo.
        /// </summary>
        protected override BETekiyoRireki CopyToAPEntity(BESakuinTekiyomei be, BETekiyoRireki ap)
        {
            var copied = base.CopyToAPEntity(be, ap);

            copied.BEVersion = 1;
            copied.Tekiyo = be.Tekiyomei;
            return copied;
        }

        protected override BESakuinCondition CreateCondition(NameValueCollection query)
        {
            var copied = base.CreateCondition(query);

            if (query["InquiryDenpyo"] != null)
            {
                var InquiryDenpyo = PelrinixAccessorCore.GetString(query, "InquiryDenpyo");

                // A present but empty InquiryDenpyo skips both validation and mapping, leaving
                // DenpyoType and EmsId as the base set them. An absent key is handled differently:
                // the else branch turns it into Mitsumori.
                if (!string.IsNullOrEmpty(InquiryDenpyo))
                {
                    // -1 is not a defined member and serves as the invalid marker. It stays when
                    // the text is not an integer or names no member, so the switch below throws.
                    // For example, 2 becomes Syk and then Syukka, while 7 or abc throws.
                    InquiryDenpyoType intInquiryDenpyo = (InquiryDenpyoType)(-1);
                    int convInquiryDenpyo;
                    if (int.TryParse(InquiryDenpyo, out convInquiryDenpyo) && Enum.IsDefined(typeof(InquiryDenpyoType), convInquiryDenpyo))
                    {
                        intInquiryDenpyo = (InquiryDenpyoType)convInquiryDenpyo;
                    }

                    switch (intInquiryDenpyo)
                    {
                        case InquiryDenpyoType.Mit:
                        case InquiryDenpyoType.Juc:
                        case InquiryDenpyoType.Syk:
                        case InquiryDenpyoType.Nkn:
                        case InquiryDenpyoType.Hac:
                        case InquiryDenpyoType.Nyk:
                        case InquiryDenpyoType.Skn:
                        case InquiryDenpyoType.Kan:
                            break;
                        default:
                            throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", InquiryDenpyo, "照会伝票"));
                    }
                    // Each validated value maps to one SakuinDenpyoType, and the validation switch
                    // above guarantees that a case always matches here.
                    switch (intInquiryDenpyo)
                    {
                        case InquiryDenpyoType.Mit: copied.DenpyoType = SakuinDenpyoType.Mitsumori; break;
                        case InquiryDenpyoType.Juc: copied.DenpyoType = SakuinDenpyoType.Juchu; break;
                        case InquiryDenpyoType.Syk: copied.DenpyoType = SakuinDenpyoType.Syukka; break;
                        case InquiryDenpyoType.Nkn: copied.DenpyoType = SakuinDenpyoType.Nouhin; break;
                        case InquiryDenpyoType.Hac: copied.DenpyoType = SakuinDenpyoType.Uriage; break;
                        case InquiryDenpyoType.Nyk: copied.DenpyoType = SakuinDenpyoType.Nyukin; break;
                        case InquiryDenpyoType.Skn: copied.DenpyoType = SakuinDenpyoType.Siwake; break;
                        case InquiryDenpyoType.Kan: copied.DenpyoType = SakuinDenpyoType.ZitugaKanri; break;
                    }

                }
            }
            else
            {
                //もしINQUIRYDENPYOが指定されていなかった場合、伝票は見積のみで検索する。
                //デフォルトがSakuinDenpyoType.Juchuのため、ブランクになってしまう
                copied.DenpyoType = SakuinDenpyoType.Mitsumori;
                copied.EmsId = EmsId.Mitsumori;
            }

            if (query["DenpyoHizukeFrom"] != null)
            {
                // Only a lower date bound is read, and GetIntDate also receives a display label.
                // An IntDate.Empty result leaves DenpyoHizuke unset.
                var denpyoHizukeFrom = PelrinixAccessorCore.GetIntDate(query, "DenpyoHizukeFrom", "伝票日付");

                if (denpyoHizukeFrom != IntDate.Empty)
                {
                    copied.DenpyoHizuke = denpyoHizukeFrom;
                }
            }

            //区分IDは見積伝票限定項目
            if (copied.DenpyoType == SakuinDenpyoType.Mitsumori)
            {
                // KubunId is considered only when DenpyoType ended up as Mitsumori, whether from
                // InquiryDenpyo 0 or from the absent-key default. For other types, EmsId is not
                // touched in this block.
                if (query["KubunId"] != null)
                {
                    var kubunId = PelrinixAccessorCore.GetString(query, "KubunId");
                    if (!string.IsNullOrEmpty(kubunId))
                    {
                        // Text that is not an integer, or not a defined EmsId, falls back to
                        // Mitsumori silently instead of throwing, unlike InquiryDenpyo.
                        var defKubunId = EmsId.Mitsumori;

                        int intKubunId;
                        if (int.TryParse(kubunId, out intKubunId) && Enum.IsDefined(typeof(EmsId), intKubunId))
                        {
                            defKubunId = (EmsId)intKubunId;
                        }

                        // Defined values are still rejected when their integer lies outside the
                        // range from Mitsumori to IrineiSenkei inclusive.
                        if ((int)EmsId.Mitsumori > (int)defKubunId || (int)EmsId.IrineiSenkei < (int)defKubunId)
                        {
                            throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", kubunId, "区分ID"));
                        }
                        copied.EmsId = defKubunId;
                    }
                }
                else
                {
                    // An absent KubunId resets EmsId to Mitsumori, while a present but empty one
                    // leaves it as it was.
                    copied.EmsId = EmsId.Mitsumori;
                }
            }

            return copied;
        }
    }
}
