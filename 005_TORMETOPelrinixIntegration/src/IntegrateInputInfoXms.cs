/*
 * Resolves Syukasaki records by code through the same accessor pattern. Query values become a
 * BEInputSyukasakiInfoCondition in CreateCondition. FindCore requires a SyukasakiCode and asks a
 * CPS2100 proxy's FindSyukasaki for matches under the caller ID. CopyToAPEntity maps each
 * BEInputSyukasakiInfo into a BEInputInfoXms. Every write operation and find-by-condition report
 * false, leaving code lookup as this class's own behaviour.
 */
namespace TORMETO.Pelrinix.Integration {
    using System.Collections.Specialized;
    using TORMETO.ApplicationIntegration;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.Pelrinix.ClientProxy;
    
    /// <summary>
    /// The type arguments are ordered proxy entity, API entity, proxy condition, API condition.
    /// FindCore and CreateCondition use the proxy condition, and CopyToAPEntity goes from the proxy
    /// entity to the API entity.
    /// </summary>
    internal sealed class IntegrateInputInfoXms : 
            PelrinixAccessor<BEInputSyukasakiInfo,BEInputInfoXms, 
            BEInputSyukasakiInfoCondition,BEInputInfoXmsCondition> {
        //############################メソッド宣言（コンストラクタ）領域##############################

        #region コンストラクタ

        #region IntegrateInputInfoXms(string entityPath, string callerId)


        /// <param name="entityPath">ＡＳＭＬファイルパス命名規則（フレームワーク側で使用する場合）</param>
        /// <param name="callerId">呼出し元ＩＤ</param>
        public IntegrateInputInfoXms(string entityPath, string callerId)
                        : base(entityPath,callerId) {
		}
        #endregion

        #endregion

        //############################メソッド宣言（フレームワークからの呼出し用）領域##############################

        #region サポートしないメソッド

        /// <summary>
        /// サポートしないメソッド
        /// </summary>
        protected override bool SupportCreate {
            // False marks creation as unsupported for this accessor. The three properties after it
            // do the same for modify, erase and find-by-condition.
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
            get { return false; }
        }

        #endregion

        #region 仮想関数のオーバーロード


        #region FindCore(BEInputSyukasakiInfoCondition beCondition)


        /// <param name="beCondition">取得条件情報</param>
        /// <returns>検索結果</returns>
        protected override BusinessEntityResult<System.Collections.Generic.List<BEInputSyukasakiInfo>> FindCore(BEInputSyukasakiInfoCondition beCondition) {
            if (beCondition != null) {
                // LikeMatchForward overrides whatever operator the condition arrived with, so the
                // code supplied through Code is always compared with it.
                beCondition.SyukasakiCodeOperator = WhereQueryOperator.LikeMatchForward;
            }

            // Without a SyukasakiCode no proxy call is made. A query lacking Code, or with Code
            // empty, raises a TormetoIntegratedException naming 出荷先コード, unless the base condition
            // set a code.
            if (string.IsNullOrEmpty(beCondition.SyukasakiCode)) {
                throw new TormetoIntegratedException(string.Format("'{0}'が指定されていません。", "出荷先コード"));
            }
            // A new CPS2100 is taken from its factory on every call, and FindSyukasaki's result is
            // passed back untouched.
            CPS2100 _dao = CPS2100Factory.Create();
            return _dao.FindSyukasaki(this.CallerId, beCondition);
        }
        #endregion

        /// <param name="be">コピー元ＢＥ</param>
        /// <param name="ap">コピー先ＡＰ</param>
        /// <returns>コピー先ＡＰ</returns>
        protected override BEInputInfoXms CopyToAPEntity(BEInputSyukasakiInfo be, BEInputInfoXms ap) {
            // Fields are written over the base copy one by one, and BEVersion is fixed at 1.
            // Unlike the Tokuisaki mapping, no status, pricing or billing fields are copied here.
            BEInputInfoXms result = base.CopyToAPEntity(be, ap);

            result.BEVersion = 1;
            result.SyukasakiCode = be.SyukasakiCode;
            result.AitesakiId = be.AitesakiId;
            result.SyukasakiMei1 = be.SyukasakiMei1;
            result.SyukasakiMei2 = be.SyukasakiMei2;
            result.Jyusyo1 = be.Jyusyo1;
            result.Jyusyo2 = be.Jyusyo2;
            result.YubinBango = be.YubinBango;
            result.TelNo = be.TelNo;
            result.FAXNo = be.FAXNo;
            // The source names differ for these targets: Keisyo and Keisyo2 feed the two Keisyo
            // properties, and MailAddress and MailAddress2 feed the two mail addresses. Further
            // down, AitesakiComment feeds Comment.
            result.AitesakiKeisyo = be.Keisyo;
            result.SenpoTantosyaKeisyo = be.Keisyo2;
            result.AitesakiMailAddress = be.MailAddress;
            result.SenpoTantosyaMailAddress = be.MailAddress2;
            result.SenpoTantosyaId = be.SenpoTantosyaId;
            result.SenpoTantosyaMei = be.SenpoTantosyaMei;
            result.BumonCode = be.BumonCode;
            result.BumonMei = be.BumonMei;
            result.BumonSoko = be.BumonSoko;
            result.TantosyaCode = be.TantosyaCode;
            result.TantosyaMei = be.TantosyaMei;
            result.ShiyoKubunEnum = be.ShiyoKubun;
            result.Comment = be.AitesakiComment;
            return result;
        }


        #region CreateCondition(NameValueCollection query)


        /// <param name="query">クエリー値</param>
        /// <returns>取得条件情報</returns>
        protected override BEInputSyukasakiInfoCondition CreateCondition(NameValueCollection query) {
            // The base result is extended in order with Code, then IsSyutantosya, then IsSyuBumon.
            // A key the query does not contain changes nothing.
            var condition = base.CreateCondition(query);

            if (query["Code"] != null) {
                var code = PelrinixAccessorCore.GetString(query, "Code");
                // An empty Code is silently ignored here; the emptiness check lives in FindCore.
                if (!string.IsNullOrEmpty(code)) {
                    condition.SyukasakiCode = code;
                }
            }
            if (query["IsSyutantosya"] != null) {
                var isSyutantosya = PelrinixAccessorCore.GetString(query, "IsSyutantosya");
                if (!string.IsNullOrEmpty(isSyutantosya)) {
                    // Off is the default. Non-numeric text such as "x", or an integer outside
                    // OnOffType's defined values, keeps onOff at Off, so SyuTantosya ends up Off
                    // rather than failing.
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
                            // Only a defined OnOffType value other than Off and On gets here, and
                            // it is refused with the raw text quoted.
                            throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", isSyutantosya, "主担当者を取得"));
                    }
                }
            }
            // SyuBumon gets the same treatment as SyuTantosya: fallback to Off on unparsable or
            // undefined input, and an exception for any other defined member.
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
