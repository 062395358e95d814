/*
 * Exposes three read-only kinds of unit-price master data through an external web API: single-item
 * individual prices, period prices and unit-quantity prices. Each class derives from the generic
 * PelrinixAccessor, with a business entity, an API entity and a condition type for each, and
 * returns false from SupportCreate, SupportModify and SupportErase. CreateCondition reads
 * query-string keys into a business condition, and CopyToPelrinixCondition moves the API
 * condition's field filters onto it. FindCore hands that condition, with the CallerId from the
 * constructor, to a client proxy made by a factory. CopyToAPEntity turns each business entity it
 * is given into an API entity with header and detail lists, and in the period class a period part
 * as well. Each override calls the base implementation first and then adds or replaces fields on
 * the object the base returned.
 */
namespace TORMETO.Pelrinix.Integration
{
    using System.Collections.Generic;
    using System.Collections.Specialized;

    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.Pelrinix.ClientProxy;

    /// <summary>
    /// 単品個別単価の他社WebAPI用クラス
    /// </summary>
    internal sealed class IntegrateTaniTanka : PelrinixAccessor<BEMasterTaniBetsuTanka, BEMasterTaniTanka, BEMasterTaniBetsuTankaCondition, BEMasterTaniTankaCondition>
    {
        /// <summary>プログラムID</summary>
        protected override string ProgramId { get { return "PA_C1M"; } }

        /// <summary>シンボル名</summary>
        protected override string SymbolName { get { return "BCC1M"; } }

        /// <summary>作成可能かどうかを取得する(他社Accessの値)</summary>
        protected override bool SupportCreate { get { return false; } }

        /// <summary>修正可能かどうかを取得する(他社Accessの値)</summary>
        protected override bool SupportModify { get { return false; } }

        /// <summary>削除可能かどうかを取得する(他社Accessの値)</summary>
        protected override bool SupportErase { get { return false; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">API設定情報ファイルのパス(使用したビジネスエンティティこれが渡されます)</param>
        /// <param name="callerId">呼び出し元ID</param>
        public IntegrateTaniTanka(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// 条件に一致する単品個別単価を検索する
        /// </summary>
        /// <param name="beCondition">検索条件ビジネスエンティティ</param>
        /// <returns>業務処理結果</returns>
        protected override BusinessEntityResult<List<BEMasterTaniBetsuTanka>> FindCore(BEMasterTaniBetsuTankaCondition beCondition)
        {
            // A null condition goes to FindIntegration unchanged. Otherwise the passed object is
            // changed in place: both flags are forced to Off whatever the caller set, so a caller
            // of this API cannot turn them on.
            if (beCondition != null)
            {
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithUpdateUserName = OnOffType.Off;
            }

            // A new proxy is obtained from the factory on every call. CallerId is the value given
            // to the constructor.
            return CPC1M00Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// ビジネスクラスからAPIビジネスエンティティへ値をコピーする
        /// </summary>
        /// <param name="be">ビジネスエンティティ</param>
        /// <param name="ap">APIビジネスエンティティ</param>
        /// <returns>コピーしたAPIビジネスエンティティ</returns>
        protected override BEMasterTaniTanka CopyToAPEntity(BEMasterTaniBetsuTanka be, BEMasterTaniTanka ap)
        {
            // The base copy runs first and its returned object is the one filled here. Setting
            // BEVersion afterwards means 1 replaces any value the base copy left there.
            var copied = base.CopyToAPEntity(be, ap);
            copied.BEVersion = 1;

            // ヘッダ部設定
            copied.MasterTaniTankaHeader.SyohinCode       = be.Header.SyohinCode;
            // The header maps field for field. Enum-valued business properties go into the *Enum
            // API properties, and the validity start and end go into the *IntDate properties.
            copied.MasterTaniTankaHeader.SyohinMei        = be.Header.SyohinMei;
            copied.MasterTaniTankaHeader.SystemKubunEnum  = be.Header.SystemKubun;
            copied.MasterTaniTankaHeader.TankaKetaEnum    = be.Header.TankaKeta;
            copied.MasterTaniTankaHeader.ShiyoKubunEnum   = be.Header.ShiyoKubun;
            copied.MasterTaniTankaHeader.YukoKikanKaishiIntDate = be.Header.YukoKikanKaishi;
            copied.MasterTaniTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukoKikanSyuryo;

            // 明細部設定
            be.Details.ForEach(smsp =>
            {
                // One API detail is created for each business detail, in list order. Add appends
                // to MasterTaniTankaDetailList and does not clear it first, so for three source
                // rows the list grows by three; an empty Details list adds nothing.
                var entity = new BEMasterTaniTankaDetail();
                entity.SyohinCode       = smsp.SyohinCode;
                entity.TaniKubunEnum    = smsp.TaniKubun;
                entity.ZeiKubunEnum     = smsp.ZeiKubun;
                entity.ZeikomiKubunEnum = smsp.ZeikomiKubun;
                entity.HyojunKakaku     = smsp.HyojunKakaku;
                entity.Genka            = smsp.Genka;
                entity.Baika1           = smsp.Baika1;
                entity.Baika2           = smsp.Baika2;
                entity.Baika3           = smsp.Baika3;
                entity.Baika4           = smsp.Baika4;
                entity.Baika5           = smsp.Baika5;
                entity.ShireTanka       = smsp.ShireTanka;
                // The Toroku* and Kosin* values are copied per detail row as they stand.
                entity.TorokuUser       = smsp.TorokuUser;
                entity.TorokuProgram    = smsp.TorokuProgram;
                entity.Torokubi         = smsp.Torokubi;
                entity.KosinUser        = smsp.KosinUser;
                entity.KosinProgram     = smsp.KosinProgram;
                entity.Kosinbi          = smsp.Kosinbi;
                // This class carries only YobiShort1, YobiInt1 and YobiDecimal1. Unlike the
                // period-price class, it has no YobiString1.
                entity.YobiShort1       = smsp.YobiShort1;
                entity.YobiInt1         = smsp.YobiInt1;
                entity.YobiDecimal1     = smsp.YobiDecimal1;

                copied.MasterTaniTankaDetailList.Add(entity);
            });

            // Returns the same instance that the base CopyToAPEntity produced, now filled.
            return copied;
        }

        /// <summary>
        /// [検索]条件クラス作成時に条件項目の設定を行なう
        /// </summary>
        /// <param name="query">検索条件データ</param>
        /// <returns>設定後の条件クラス</returns>
        protected override BEMasterTaniBetsuTankaCondition CreateCondition(NameValueCollection query)
        {
            // The base builds the condition from the query first, so any value it set survives
            // when the keys below are absent or empty.
            var condition = base.CreateCondition(query);
            
            // 商品コードの設定
            if (query["Code"] != null)
            {
                // The null check skips GetString when the key is absent. An empty result also
                // leaves SyohinCode untouched. For example, Code=A01 sets SyohinCode to "A01",
                // while Code= sets nothing. This class reads the key "Code", but the period class
                // reads "SyohinCode".
                string value = GetString(query, "Code");
                if (string.IsNullOrEmpty(value) == false)
                {
                    condition.SyohinCode = value;
                }
            }

            // Returns the base-created condition with at most the product code added.
            return condition;
        }

        /// <summary>
        /// 指定した条件をAPIの条件クラスに設定する
        /// </summary>
        /// <param name="be">内包したビジネスエンティティ(値設定を既存の項目を再利用できます)</param>
        /// <param name="ap">API条件クラス</param>
        /// <returns>設定したAPI条件クラス</returns>
        protected override BEMasterTaniBetsuTankaCondition CopyToPelrinixCondition(BEMasterTaniBetsuTankaCondition be, BEMasterTaniTankaCondition ap)
        {
            // Each block below copies a field filter only when its Operator is not None. Otherwise
            // the value from the base copy stays in place. Single, Collection and Operator move
            // together, so all three come from the same API filter.
            var condition = base.CopyToPelrinixCondition(be, ap);

            // 商品コードの設定
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinCode = ap.SyohinCodeCondition.Single;
                condition.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                condition.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            // 商品名の設定
            if (string.IsNullOrEmpty(ap.SyohinMei) == false)
            {
                // The name filter is gated on a non-empty string rather than on an operator.
                // SyohinMeiOperator is copied only together with a name, so an operator sent
                // without a name is ignored.
                condition.SyohinMei = ap.SyohinMei;
                condition.SyohinMeiOperator = ap.SyohinMeiOperator;
            }

            // 商品区分1の設定
            if (ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None)
            {
                // The five SyohinKubun blocks follow the same pattern and are checked
                // independently, so any combination of them can be set in one search.
                condition.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
                condition.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
                condition.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
            }

            // 商品区分2の設定
            if (ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
                condition.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
                condition.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
            }

            // 商品区分3の設定
            if (ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
                condition.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
                condition.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
            }

            // 商品区分4の設定
            if (ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
                condition.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
                condition.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
            }

            // 商品区分5の設定
            if (ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
                condition.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
                condition.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;
            }

            // Returns the base condition with the filters above applied.
            return condition;
        }
    }

    /// <summary>
    /// 単品期間単価の他社WebAPI用クラス
    /// </summary>
    internal sealed class IntegrateTaniKikanTanka : PelrinixAccessor<BEMasterTaniBetsuKikanTanka, BEMasterTaniKikanTanka, BEMasterTaniBetsuKikanTankaCondition, BEMasterTaniKikanTankaCondition>
    {
        /// <summary>プログラムID</summary>
        protected override string ProgramId { get { return "PA_C1N"; } }

        /// <summary>シンボル名</summary>
        protected override string SymbolName { get { return "BCC1N"; } }

        /// <summary>作成可能かどうかを取得する(他社Accessの値)</summary>
        protected override bool SupportCreate { get { return false; } }

        /// <summary>修正可能かどうかを取得する(他社Accessの値)</summary>
        protected override bool SupportModify { get { return false; } }

        /// <summary>削除可能かどうかを取得する(他社Accessの値)</summary>
        protected override bool SupportErase { get { return false; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">API設定情報ファイルのパス(使用したビジネスエンティティこれが渡されます)</param>
        /// <param name="callerId">呼び出し元ID</param>
        public IntegrateTaniKikanTanka(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// 条件に一致する単品期間単価を検索する
        /// </summary>
        /// <param name="beCondition">検索条件ビジネスエンティティ</param>
        /// <returns>業務処理結果</returns>
        protected override BusinessEntityResult<List<BEMasterTaniBetsuKikanTanka>> FindCore(BEMasterTaniBetsuKikanTankaCondition beCondition)
        {
            // As in the individual-price class, a null condition passes through unchanged, and a
            // non-null one has both flags forced to Off on the caller's object.
            if (beCondition != null)
            {
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithUpdateUserName = OnOffType.Off;
            }

            // Uses its own factory and proxy for period prices, with the same CallerId
            // pass-through.
            return CPC1N00Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// ビジネスクラスからAPIビジネスエンティティへ値をコピーする
        /// </summary>
        /// <param name="be">ビジネスエンティティ</param>
        /// <param name="ap">APIビジネスエンティティ</param>
        /// <returns>コピーしたAPIビジネスエンティティ</returns>
        protected override BEMasterTaniKikanTanka CopyToAPEntity(BEMasterTaniBetsuKikanTanka be, BEMasterTaniKikanTanka ap)
        {
            // The base copy comes first. BEVersion is then fixed at 1, as in the other two
            // classes.
            var copied = base.CopyToAPEntity(be, ap);
            copied.BEVersion = 1;

            // 期間部設定
            copied.MasterTaniKikanTankaPeriod.KikanTankaCode    = be.Period.KikanTankaCode;
            // The period part is filled from be.Period. Its YukouKikanFrom and YukouKikanTo go
            // into the period's own *IntDate properties, kept apart from the header's validity
            // range below.
            copied.MasterTaniKikanTankaPeriod.KikanTankaMei     = be.Period.KikanTankaMei;
            copied.MasterTaniKikanTankaPeriod.YukoKikanKaishiIntDate = be.Period.YukouKikanFrom;
            copied.MasterTaniKikanTankaPeriod.YukoKikanSyuryoIntDate = be.Period.YukouKikanTo;
            copied.MasterTaniKikanTankaPeriod.TorokuUser        = be.Period.TorokuUser;
            copied.MasterTaniKikanTankaPeriod.TorokuProgram     = be.Period.TorokuProgram;
            copied.MasterTaniKikanTankaPeriod.Torokubi          = be.Period.Torokubi;
            copied.MasterTaniKikanTankaPeriod.KosinUser         = be.Period.KosinUser;
            copied.MasterTaniKikanTankaPeriod.KosinProgram      = be.Period.KosinProgram;
            copied.MasterTaniKikanTankaPeriod.Kosinbi           = be.Period.Kosinbi;
            // The period part carries YobiString1 in addition to the short, int and decimal spare
            // fields.
            copied.MasterTaniKikanTankaPeriod.YobiShort1        = be.Period.YobiShort1;
            copied.MasterTaniKikanTankaPeriod.YobiInt1          = be.Period.YobiInt1;
            copied.MasterTaniKikanTankaPeriod.YobiDecimal1      = be.Period.YobiDecimal1;
            copied.MasterTaniKikanTankaPeriod.YobiString1       = be.Period.YobiString1;

            // ヘッダ部設定
            copied.MasterTaniKikanTankaHeader.KikanTankaCode    = be.Header.KikanTankaCode;
            // The header repeats KikanTankaCode alongside the product fields, and its validity
            // dates come from be.Header, not be.Period.
            copied.MasterTaniKikanTankaHeader.SyohinCode        = be.Header.SyohinCode;
            copied.MasterTaniKikanTankaHeader.SyohinMei         = be.Header.SyohinMei;
            copied.MasterTaniKikanTankaHeader.SystemKubunEnum   = be.Header.SystemKubun;
            copied.MasterTaniKikanTankaHeader.TankaKetaEnum     = be.Header.TankaKeta;
            copied.MasterTaniKikanTankaHeader.ShiyoKubunEnum    = be.Header.ShiyoKubun;
            copied.MasterTaniKikanTankaHeader.YukoKikanKaishiIntDate = be.Header.YukoKikanKaishi;
            copied.MasterTaniKikanTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukoKikanSyuryo;

            // 明細部設定
            be.Details.ForEach(spmd =>
            {
                // One detail per source row, appended to MasterTaniKikanTankaDetailList without
                // clearing it, so the list grows by the number of source rows.
                var entity = new BEMasterTaniKikanTankaDetail();
                entity.KikanTankaCode    = spmd.KikanTankaCode;
                entity.SyohinCode        = spmd.SyohinCode;
                entity.TaniKubunEnum     = spmd.TaniKubun;
                // The source property is named KakeKeisan, while the API property is
                // KakeritsuKeisanEnum. The value is assigned as it is.
                entity.KakeritsuKeisanEnum = spmd.KakeKeisan;
                entity.HyojunKakaku      = spmd.HyojunKakaku;
                entity.Genka             = spmd.Genka;
                entity.Baika1            = spmd.Baika1;
                entity.Baika2            = spmd.Baika2;
                entity.Baika3            = spmd.Baika3;
                entity.Baika4            = spmd.Baika4;
                entity.Baika5            = spmd.Baika5;
                entity.ShireTanka        = spmd.ShireTanka;
                entity.TorokuUser        = spmd.TorokuUser;
                entity.TorokuProgram     = spmd.TorokuProgram;
                entity.Torokubi          = spmd.Torokubi;
                entity.KosinUser         = spmd.KosinUser;
                entity.KosinProgram      = spmd.KosinProgram;
                entity.Kosinbi           = spmd.Kosinbi;
                entity.YobiShort1        = spmd.YobiShort1;
                entity.YobiInt1          = spmd.YobiInt1;
                entity.YobiDecimal1      = spmd.YobiDecimal1;
                // Period-price details also carry YobiString1, which the individual-price details
                // do not.
                entity.YobiString1       = spmd.YobiString1;

                copied.MasterTaniKikanTankaDetailList.Add(entity);
            });

            // Returns the instance from the base copy.
            return copied;
        }

        /// <summary>
        /// [検索]条件クラス作成時に条件項目の設定を行なう
        /// </summary>
        /// <param name="query">検索条件データ</param>
        /// <returns>設定後の条件クラス</returns>
        protected override BEMasterTaniBetsuKikanTankaCondition CreateCondition(NameValueCollection query)
        {
            // Starts from the base condition. The two keys below only add values and never clear
            // what the base set.
            var condition = base.CreateCondition(query);

            // 期間単価コードの設定
            if (query["KikanTankaCode"] != null)
            {
                // The "KikanTankaCode" key is read only if present, and an empty value leaves the
                // condition unchanged.
                string value = GetString(query, "KikanTankaCode");
                if (string.IsNullOrEmpty(value) == false)
                {
                    condition.KikanTankaCode = value;
                }
            }

            // 商品コードの設定
            if (query["SyohinCode"] != null)
            {
                // This class reads the product code from the key "SyohinCode", not "Code". A
                // request using Code= therefore sets no product filter here.
                string value = GetString(query, "SyohinCode");
                if (string.IsNullOrEmpty(value) == false)
                {
                    condition.SyohinCode = value;
                }
            }

            // Returns the condition with at most these two codes added.
            return condition;
        }

        /// <summary>
        /// 指定した条件をAPIの条件クラスに設定する
        /// </summary>
        /// <param name="be">内包したビジネスエンティティ(値設定を既存の項目を再利用できます)</param>
        /// <param name="ap">API条件クラス</param>
        /// <returns>設定したAPI条件クラス</returns>
        protected override BEMasterTaniBetsuKikanTankaCondition CopyToPelrinixCondition(BEMasterTaniBetsuKikanTankaCondition be, BEMasterTaniKikanTankaCondition ap)
        {
            // Same pattern as in the individual-price class: a filter is copied only when its
            // Operator is not None, with Single, Collection and Operator taken together.
            var condition = base.CopyToPelrinixCondition(be, ap);

            // 期間単価コードの設定
            if (ap.KikanTankaCodeCondition.Operator != WhereQueryOperator.None)
            {
                // A period-price code filter is available only in this class.
                condition.KikanTankaCode = ap.KikanTankaCodeCondition.Single;
                condition.KikanTankaCodeCollection = ap.KikanTankaCodeCondition.Collection;
                condition.KikanTankaCodeOperator = ap.KikanTankaCodeCondition.Operator;
            }

            // 期間単価名の設定
            if (string.IsNullOrEmpty(ap.KikanTankaMei) == false)
            {
                // The name filter is gated on a non-empty KikanTankaMei, and its operator travels
                // only with it.
                condition.KikanTankaMei = ap.KikanTankaMei;
                condition.KikanTankaMeiOperator = ap.KikanTankaMeiOperator;
            }

            // 有効期間F(開始日)の設定
            if (ap.YukoKikanKaishiCondition.Operator != WhereQueryOperator.None)
            {
                // The API's YukoKikanKaishiCondition is mapped to the condition's YukoKikanFrom
                // fields, so a start-date filter sent to the API lands on the From properties.
                condition.YukoKikanFrom = ap.YukoKikanKaishiCondition.Single;
                condition.YukoKikanFromCollection = ap.YukoKikanKaishiCondition.Collection;
                condition.YukoKikanFromOperator = ap.YukoKikanKaishiCondition.Operator;
            }

            // 有効期間T(終了日)の設定
            if (ap.YukoKikanSyuryoCondition.Operator != WhereQueryOperator.None)
            {
                // The API's YukoKikanSyuryoCondition is mapped to the YukoKikanTo fields in the
                // same way.
                condition.YukoKikanTo = ap.YukoKikanSyuryoCondition.Single;
                condition.YukoKikanToCollection = ap.YukoKikanSyuryoCondition.Collection;
                condition.YukoKikanToOperator = ap.YukoKikanSyuryoCondition.Operator;
            }

            // 商品コードの設定
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                // Product code and name filters follow, mapped as in the individual-price class.
                condition.SyohinCode = ap.SyohinCodeCondition.Single;
                condition.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                condition.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            // 商品名の設定
            if (string.IsNullOrEmpty(ap.SyohinMei) == false)
            {
                condition.SyohinMei = ap.SyohinMei;
                condition.SyohinMeiOperator = ap.SyohinMeiOperator;
            }

            // 商品区分1の設定
            if (ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None)
            {
                // The five SyohinKubun filters follow, each independent of the others.
                condition.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
                condition.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
                condition.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
            }

            // 商品区分2の設定
            if (ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
                condition.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
                condition.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
            }

            // 商品区分3の設定
            if (ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
                condition.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
                condition.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
            }

            // 商品区分4の設定
            if (ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
                condition.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
                condition.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
            }

            // 商品区分5の設定
            if (ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
                condition.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
                condition.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;
            }

            // Returns the base condition with the filters above applied.
            return condition;
        }
    }

    /// <summary>
    /// 単位数量単価の他社WebAPI用クラス
    /// </summary>
    internal sealed class IntegrateTaniSuryoTanka : PelrinixAccessor<BEMasterSsq, BEMasterTaniSuryoTanka, BEMasterSsqCondition, BEMasterTaniSuryoTankaCondition>
    {
        /// <summary>プログラムID</summary>
        protected override string ProgramId { get { return "PA_C1P"; } }

        /// <summary>シンボル名</summary>
        protected override string SymbolName { get { return "BCC1P"; } }

        /// <summary>作成可能かどうかを取得する(他社Accessの値)</summary>
        protected override bool SupportCreate { get { return false; } }

        /// <summary>修正可能かどうかを取得する(他社Accessの値)</summary>
        protected override bool SupportModify { get { return false; } }

        /// <summary>削除可能かどうかを取得する(他社Accessの値)</summary>
        protected override bool SupportErase { get { return false; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">API設定情報ファイルのパス(使用したビジネスエンティティこれが渡されます)</param>
        /// <param name="callerId">呼び出し元ID</param>
        public IntegrateTaniSuryoTanka(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// 条件に一致する単位数量単価を検索する
        /// </summary>
        /// <param name="beCondition">検索条件ビジネスエンティティ</param>
        /// <returns>業務処理結果</returns>
        protected override BusinessEntityResult<List<BEMasterSsq>> FindCore(BEMasterSsqCondition beCondition)
        {
            // A non-null condition has both flags forced to Off in place; a null one is passed on
            // as it is.
            if (beCondition != null)
            {
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithUpdateUserName = OnOffType.Off;
            }

            // Uses the unit-quantity factory and its proxy, passing CallerId.
            return CPC1P00Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// ビジネスクラスからAPIビジネスエンティティへ値をコピーする
        /// </summary>
        /// <param name="be">ビジネスエンティティ</param>
        /// <param name="ap">APIビジネスエンティティ</param>
        /// <returns>コピーしたAPIビジネスエンティティ</returns>
        protected override BEMasterTaniSuryoTanka CopyToAPEntity(BEMasterSsq be, BEMasterTaniSuryoTanka ap)
        {
            // The base copy comes first, and then BEVersion is set to 1.
            var copied = base.CopyToAPEntity(be, ap);
            copied.BEVersion = 1;

            // ヘッダ部設定
            copied.MasterTaniSuryoTankaHeader.Id                  = be.Header.Id;
            // This header carries its own Id and the Toroku* and Kosin* values, as well as Tani
            // and SuryoKeta, which the other two headers do not have.
            copied.MasterTaniSuryoTankaHeader.SyohinCode          = be.Header.SyohinCode;
            // KakeKeisan from the business header goes into KakeritsuKeisanEnum.
            copied.MasterTaniSuryoTankaHeader.KakeritsuKeisanEnum = be.Header.KakeKeisan;
            copied.MasterTaniSuryoTankaHeader.TorokuUser          = be.Header.TorokuUser;
            copied.MasterTaniSuryoTankaHeader.TorokuProgram       = be.Header.TorokuProgram;
            copied.MasterTaniSuryoTankaHeader.Torokubi            = be.Header.Torokubi;
            copied.MasterTaniSuryoTankaHeader.KosinUser           = be.Header.KosinUser;
            copied.MasterTaniSuryoTankaHeader.KosinProgram        = be.Header.KosinProgram;
            copied.MasterTaniSuryoTankaHeader.Kosinbi             = be.Header.Kosinbi;
            copied.MasterTaniSuryoTankaHeader.SyohinMei           = be.Header.SyohinMei;
            copied.MasterTaniSuryoTankaHeader.Tani                = be.Header.Tani;
            copied.MasterTaniSuryoTankaHeader.SystemKubunEnum     = be.Header.SystemKubun;
            copied.MasterTaniSuryoTankaHeader.TankaKetaEnum       = be.Header.TankaKeta;
            copied.MasterTaniSuryoTankaHeader.SuryoKetaEnum       = be.Header.SuryoKeta;
            copied.MasterTaniSuryoTankaHeader.ShiyoKubunEnum      = be.Header.ShiyoKubun;
            copied.MasterTaniSuryoTankaHeader.YukoKikanKaishiIntDate = be.Header.YukoKikanKaishi;
            copied.MasterTaniSuryoTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukoKikanSyuryo;

            // 明細部設定
            be.Details.ForEach(ssqd =>
            {
                // Each detail keeps HeaderId and Edaban from the source row, so every row stays
                // tied to its header. Details here carry prices and Suryo but no Toroku*, Kosin*
                // or Yobi* fields.
                var entity = new BEMasterTaniSuryoTankaDetail();
                entity.HeaderId     = ssqd.HeaderId;
                entity.Edaban       = ssqd.Edaban;
                entity.TaniKubunEnum = ssqd.TaniKubun;
                entity.Suryo        = ssqd.Suryo;
                entity.HyojunKakaku = ssqd.HyojunKakaku;
                entity.Genka        = ssqd.Genka;
                entity.Baika1       = ssqd.Baika1;
                entity.Baika2       = ssqd.Baika2;
                entity.Baika3       = ssqd.Baika3;
                entity.Baika4       = ssqd.Baika4;
                entity.Baika5       = ssqd.Baika5;
                entity.ShireTanka   = ssqd.ShireTanka;

                // Rows are appended in source order to MasterTaniSuryoTankaDetailList without
                // clearing it first.
                copied.MasterTaniSuryoTankaDetailList.Add(entity);
            });

            // Returns the instance the base copy produced.
            return copied;
        }

        /// <summary>
        /// [検索]条件クラス作成時に条件項目の設定を行なう
        /// </summary>
        /// <param name="query">検索条件データ</param>
        /// <returns>設定後の条件クラス</returns>
        protected override BEMasterSsqCondition CreateCondition(NameValueCollection query)
        {
            // Base condition first, then the single product-code key.
            var condition = base.CreateCondition(query);

            // 商品コードの設定
            if (query["Code"] != null)
            {
                // As in the individual-price class, the key is "Code": an absent or empty value
                // leaves SyohinCode as the base set it, and Code=A01 sets "A01".
                string value = GetString(query, "Code");
                if (string.IsNullOrEmpty(value) == false)
                {
                    condition.SyohinCode = value;
                }
            }
                
            // Returns the condition with at most the product code added.
            return condition;
        }

        /// <summary>
        /// 指定した条件をAPIの条件クラスに設定する
        /// </summary>
        /// <param name="be">内包したビジネスエンティティ(値設定を既存の項目を再利用できます)</param>
        /// <param name="ap">API条件クラス</param>
        /// <returns>設定したAPI条件クラス</returns>
        protected override BEMasterSsqCondition CopyToPelrinixCondition(BEMasterSsqCondition be, BEMasterTaniSuryoTankaCondition ap)
        {
            // Same pattern again: each filter is copied only when its Operator is not None.
            var condition = base.CopyToPelrinixCondition(be, ap);

            // 商品コードの設定
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                // Single, Collection and Operator are copied together from SyohinCodeCondition.
                condition.SyohinCode = ap.SyohinCodeCondition.Single;
                condition.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                condition.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            // 商品名の設定
            if (string.IsNullOrEmpty(ap.SyohinMei) == false)
            {
                // The name and its operator are copied only when the name is non-empty.
                condition.SyohinMei = ap.SyohinMei;
                condition.SyohinMeiOperator = ap.SyohinMeiOperator;
            }

            // 商品区分1の設定
            if (ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None)
            {
                // The five SyohinKubun filters are checked independently, in the same way as in
                // the other two classes.
                condition.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
                condition.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
                condition.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
            }

            // 商品区分2の設定
            if (ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
                condition.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
                condition.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
            }

            // 商品区分3の設定
            if (ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
                condition.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
                condition.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
            }

            // 商品区分4の設定
            if (ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
                condition.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
                condition.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
            }

            // 商品区分5の設定
            if (ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None)
            {
                condition.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
                condition.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
                condition.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;
            }

            // Returns the base condition with the filters above applied.
            return condition;
        }
    }
}
