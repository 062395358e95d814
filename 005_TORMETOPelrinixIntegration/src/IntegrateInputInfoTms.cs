/*
 * Looks up Tokuisaki records by code. CreateCondition turns a query collection into a
 * BEInputTokuisakiInfoCondition. FindCore checks that the condition holds a code, then passes the
 * condition and the caller ID to a CPH4100 proxy's FindTokuisaki. CopyToAPEntity copies each
 * BEInputTokuisakiInfo onto a BEInputInfoTms. Create, modify, erase and find-by-condition are all
 * reported as unsupported, so the overridden lookup path is what this class adds to the base
 * accessor.
 */
namespace TORMETO.Pelrinix.Integration {
    using System.Collections.Specialized;
    using TORMETO.ApplicationIntegration;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.Pelrinix.ClientProxy;
    
    /// <summary>
    /// The generic arguments pair the proxy-side entity and condition (BEInputTokuisakiInfo,
    /// BEInputTokuisakiInfoCondition) with the API-side types (BEInputInfoTms,
    /// BEInputInfoTmsCondition). The overrides below work with the first three.
    /// </summary>
    internal sealed class IntegrateInputInfoTms : PelrinixAccessor<BEInputTokuisakiInfo, BEInputInfoTms, BEInputTokuisakiInfoCondition, BEInputInfoTmsCondition> {
        //############################メソッド宣言（コンストラクタ）領域##############################

        #region コンストラクタ

        #region IntegrateInputInfoTms(string entityPath, string callerId)


        /// <param name="entityPath">ＡＳＭＬファイルパス命名規則（フレームワーク側で使用する場合）</param>
        /// <param name="callerId">呼出し元ＩＤ</param>
        public IntegrateInputInfoTms(string entityPath, string callerId)
                        : base(entityPath, callerId) {
        }
        #endregion

        #endregion

        //############################メソッド宣言（フレームワークからの呼出し用）領域##############################

        #region サポートしないメソッド

        /// <summary>
        /// サポートしないメソッド
        /// </summary>
        protected override bool SupportCreate {
            // Returning false tells the base accessor that creation is not supported. Modify,
            // erase and find-by-condition below do the same.
            get { return false; }
        }
        /// <summary>
        /// サポートしないメソッド
        /// </summary>
        protected override bool SupportModify {
            get { return false; }
        }
        /// <summary>
        /// サポートしないメソッド
        /// </summary>
        protected override bool SupportErase {
            get { return false; }
        }
        /// <summary>
        /// サポートしないメソッド
        /// </summary>
        protected override bool SupportFindByCondition {
            // With find-by-condition off, the lookup overridden here is FindCore, which is fed by
            // CreateCondition.
            get { return false; }
        }

        #endregion

        #region 仮想関数のオーバーロード


        #region FindCore(BEInputTokuisakiInfoCondition beCondition)


        /// <param name="beCondition">取得条件情報</param>
        /// <returns>検索結果</returns>
        protected override BusinessEntityResult<System.Collections.Generic.List<BEInputTokuisakiInfo>> FindCore(BEInputTokuisakiInfoCondition beCondition) {
            if (beCondition != null) {
                // This forces LikeMatchForward as the code operator whatever the incoming
                // condition held, so every lookup compares TokuisakiCode with that operator.
                beCondition.TokuisakiCodeOperator = WhereQueryOperator.LikeMatchForward;
            }

            // A missing or empty code is rejected before any proxy is created. For example, a
            // query with no Code key, or with Code empty, ends here with a
            // TormetoIntegratedException naming 得意先コード, unless the base condition already carried
            // a code.
            if (string.IsNullOrEmpty(beCondition.TokuisakiCode)) {
                throw new TormetoIntegratedException(string.Format("'{0}'が指定されていません。", "得意先コード"));
            }
            // Each call builds a fresh proxy from CPH4100Factory and returns FindTokuisaki's
            // result unchanged, tagged with this accessor's CallerId.
            CPH4100 _dao = CPH4100Factory.Create();
            return _dao.FindTokuisaki(this.CallerId, beCondition);
        }
        #endregion

        /// <param name="be">コピー元ＢＥ</param>
        /// <param name="ap">コピー先ＡＰ</param>
        /// <returns>コピー先ＡＰ</returns>
        protected override BEInputInfoTms CopyToAPEntity(BEInputTokuisakiInfo be, BEInputInfoTms ap) {
            // The base copy runs first and its result is then overwritten field by field.
            // BEVersion is pinned to 1 whatever the source holds.
            BEInputInfoTms result = base.CopyToAPEntity(be, ap);

            result.BEVersion = 1;
            // Some targets take differently named sources: StatusEnum comes from ResultInfo, the
            // two Keisyo targets from Keisyo and Keisyo2, the two mail addresses from MailAddress
            // and MailAddress2, and Comment from AitesakiComment.
            result.StatusEnum = be.ResultInfo;
            result.TokuisakiCode = be.TokuisakiCode;
            result.AitesakiId = be.AitesakiId;
            result.TokuisakiMei1 = be.TokuisakiMei1;
            result.TokuisakiMei2 = be.TokuisakiMei2;
            result.Jyusyo1 = be.Jyusyo1;
            result.Jyusyo2 = be.Jyusyo2;
            result.YubinBango = be.YubinBango;
            result.TelNo = be.TelNo;
            result.FAXNo = be.FAXNo;
            result.AitesakiKeisyo = be.Keisyo;
            result.SenpoTantosyaKeisyo = be.Keisyo2;
            result.AitesakiMailAddress = be.MailAddress;
            result.SenpoTantosyaMailAddress = be.MailAddress2;
            result.TekiyoBaikaNoEnum = be.TekiyoBaikaNo;
            result.Kakeritsu = be.Kakeritsu;
            result.ZeikansanEnum = be.ZeiKansan;
            result.KingakuHasuEnum = be.KingakuHasu;
            result.SyohizeiHasuEnum = be.SyohizeiHasu;
            result.SyohizeiTsuchiEnum = be.SyohizeiTsuchi;
            result.YoshinGendogaku = be.YoshinGendogaku;
            result.SeikyuKikanToIntDate = be.SeikyuKikanTo;
            result.SeikyuShimebi = be.SeikyuShimebi;
            result.UriagebiInjiEnum = be.UriagebiInji;
            result.NohinsyoYoshi = be.NohinsyoYoshi;
            result.NohinsyoSyameiEnum = be.NohinsyoSyamei;
            result.SyogoKozaNo = be.SyogoKozaNo;
            result.BaiTankaKansanEnum = be.BaiTankaKansan;
            result.MisyuZandaka = be.MisyuZandaka;
            result.SyatenCode = be.SyatenCode;
            result.StoreTorihikisakiCode = be.StoreTorihikisakiCode;
            result.SeikyusakiCode = be.SeikyusakiCode;
            result.SenpoTantosyaId = be.SenpoTantosyaId;
            result.SenpoTantosyaMei = be.SenpoTantosyaMei;
            result.BumonCode = be.BumonCode;
            result.BumonMei = be.BumonMei;
            result.BumonSoko = be.BumonSoko;
            result.TantosyaCode = be.TantosyaCode;
            result.TantosyaMei = be.TantosyaMei;
            result.BunruiCode = be.BunruiCode;
            result.DenpyoKubun = be.DenpyoKubun;
            result.ShiyoKubunEnum = be.ShiyoKubun;
            result.Comment = be.AitesakiComment;
            result.KigyoCode1 = be.KigyoCode1;
            result.KigyoCode2 = be.KigyoCode2;
            result.OkurijyoYoshi = be.OkurijyoYoshi;
            return result;
        }


        #region CreateCondition(NameValueCollection query)


        /// <param name="query">クエリー値</param>
        /// <returns>取得条件情報</returns>
        protected override BEInputTokuisakiInfoCondition CreateCondition(NameValueCollection query) {
            // The base conversion runs first, and then Code, IsSyutantosya and IsSyuBumon are
            // applied in turn. A key absent from the query leaves the base value as it was.
            var condition = base.CreateCondition(query);

            if (query["Code"] != null) {
                var code = PelrinixAccessorCore.GetString(query, "Code");
                // An empty Code value is skipped rather than rejected here; FindCore is where an
                // empty TokuisakiCode is refused.
                if (!string.IsNullOrEmpty(code)) {
                    condition.TokuisakiCode = code;
                }
            }
            if (query["IsSyutantosya"] != null) {
                var isSyutantosya = PelrinixAccessorCore.GetString(query, "IsSyutantosya");
                if (!string.IsNullOrEmpty(isSyutantosya)) {
                    // Parsing falls back to Off. Text that is not an integer, such as "abc", or an
                    // integer that OnOffType does not define leaves onOff at Off, so SyuTantosya
                    // is set to Off with no error.
                    var onOff = OnOffType.Off;
                    int on;
                    if (int.TryParse(isSyutantosya, out on)) {
                        if (System.Enum.IsDefined(typeof(OnOffType), on)) {
                            onOff = (OnOffType)on;
                        }
                    }
                    switch (onOff) {
                        case OnOffType.Off:
                            condition.SyuTantosya = OnOffType.Off;
                            break;
                        case OnOffType.On:
                            condition.SyuTantosya = OnOffType.On;
                            break;
                        default:
                            // This branch is reached only when the parsed integer is a defined
                            // OnOffType member other than Off and On. The original text is echoed
                            // in the exception message.
                            throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", isSyutantosya, "主担当者を取得"));
                    }
                }
            }
            // IsSyuBumon follows the same parse-and-fallback rules as IsSyutantosya, but it sets
            // SyuBumon and uses its own error wording.
            if (query["IsSyuBumon"] != null) {
                var isSyuBumon = PelrinixAccessorCore.GetString(query, "IsSyuBumon");
                if (!string.IsNullOrEmpty(isSyuBumon)) {
                    var onOff = OnOffType.Off;
                    int on;
                    if (int.TryParse(isSyuBumon, out on)) {
                        if (System.Enum.IsDefined(typeof(OnOffType), on)) {
                            onOff = (OnOffType)on;
                        }
                    }
                    switch (onOff) {
                        case OnOffType.Off:
                            condition.SyuBumon = OnOffType.Off;
                            break;
                        case OnOffType.On:
                            condition.SyuBumon = OnOffType.On;
                            break;
                        default:
                            throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", isSyuBumon, "主部門を取得"));
                    }
                }
            }

            return condition;
        }
        #endregion

        #endregion

    }
}
