/*
 * Connects the integration API for the RMS master to the business layer by turning integration
 * requests into calls on a proxy from CPS1500Factory. Search conditions come in two ways:
 * CreateCondition builds them from a raw query string, and CopyToPelrinixCondition builds them
 * from a structured integration condition. FindCore then fixes which related lookups a search
 * returns before it calls FindIntegration. Create, modify and erase each choose a
 * whole-transaction or a per-item batch call from the query's transaction scope. The paired copy
 * methods move entities across the boundary, renaming Torihikisaki fields to Shiresaki fields and
 * back. LockCore returns the locks and the copied entities as serialized XML. The class has no
 * fields of its own, and each service call creates a new proxy and passes CallerId.
 */
namespace TORMETO.Pelrinix.Integration
{
    using TORMETO.ApplicationIntegration;
    using TORMETO.ApplicationIntegration.Remoting;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.Pelrinix.ClientProxy;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    /// <summary>
    /// ＲＭＳ取引先マスターの統合処理向けアクセサクラスです。
    /// </summary>
    internal sealed class IntegrateRms : PelrinixAccessor<BusinessEntity.BEMasterRms, BEMasterRms, BusinessEntity.BEMasterRmsCondition, BEMasterRmsCondition>
    {
        #region プロパティ

        /// <summary>プログラムＩＤを取得します。</summary>
        protected override string ProgramId { get { return "PA_RMS"; } }

        /// <summary>シンボル名を取得します。</summary>
        protected override string SymbolName { get { return "BCS15"; } }

        /// <summary>ロック情報テーブル名を取得します。</summary>
        protected override string LockTableName { get { return "RMS"; } }

        /// <summary>削除処理を利用するかどうかを示す値を取得します。</summary>
        protected override bool SupportInvoke { get { return true; } }

        /// <summary>統合ＡＰＩ連携-ロック情報取得処理を利用するかどうかを示す値を取得します。</summary>
        protected override bool SupportInvoke_Lock { get { return true; } }

        #endregion

        /// <summary>
        /// 指定した業務エンティティに対する一意キーを取得します。
        /// </summary>
        /// <param name="entity">ロック情報エンティティ。</param>
        /// <returns>一意キー。</returns>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // ロック解除対象を追加
            return new MultipleKey(entity.TargetCode);
        }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="entityPath">エンティティのパス。</param>
        /// <param name="callerId">プログラムＩＤ。</param>
        public IntegrateRms(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
            // NOP
        }

        #endregion

        /// <summary>
        /// 指定されたビジネスエンティティを利用して検索を実行します。
        /// </summary>
        /// <param name="beCondition">ビジネスエンティティ。</param>
        /// <returns>業務実行結果。</returns>
        protected override BusinessEntityResult<List<BusinessEntity.BEMasterRms>> FindCore(BusinessEntity.BEMasterRmsCondition beCondition)
        {
            // The flags are set only when a condition exists, so a null condition reaches
            // FindIntegration unchanged. Each flag is assigned outright and replaces whatever
            // CreateCondition, CopyToPelrinixCondition or the caller put there.
            if (beCondition != null)
            {
                // Only three lookups end up on: the contact person, the supplier balance and the
                // spare item names. A caller cannot turn on history, billing name, closing date
                // name, main person name or category name through the condition.
                beCondition.IsWithHistory = OnOffType.Off;                // 履歴内容を取得しない。
                beCondition.IsWithSeikyusakiMei = OnOffType.Off;          // 請求先名を取得しない。
                beCondition.IsWithSenpoTantosya = OnOffType.On;           // 先方担当者を取得する。
                beCondition.IsWithShimebiMei = OnOffType.Off;             // 締日名を取得しない。
                beCondition.IsWithSyuTantosyaMei = OnOffType.Off;         // 主担当者名を取得しない。
                beCondition.IsWithShiresakiZandaka = OnOffType.On;        // 仕入先の残高情報を取得する。
                beCondition.IsWithTorihikisakiKubunMei = OnOffType.Off;   // 取引先区分名を取得しない。
                beCondition.IsWithYobiKomoku = OnOffType.On;              // 出力予備項目ユーザーコード付き名称を取得する。
            }

            // A new proxy is created for this call, and its result is returned as is, with no
            // mapping or status handling here.
            return CPS1500Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// 指定された制限を利用して新規登録を実行します。
        /// </summary>
        /// <param name="entity">対象エンティティ名。</param>
        /// <param name="targetList">ビジネスエンティティのリスト。</param>
        /// <param name="query">追加の制限。</param>
        /// <returns>業務実行結果。</returns>
        protected override BEIntegrationResultList<BusinessEntity.BEMasterRms> CreateCore(string entity
            , List<BusinessEntity.BEMasterRms> targetList
            , NameValueCollection query)
        {
            // The second argument is the scope used when the query gives none. Only a parsed
            // result of Whole takes the whole-transaction branch; every other result, Individual
            // included, takes the per-item branch. For example, a query with no scope parses to
            // Individual and goes to BatchCreateIntegration.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // Whole scope: the entire targetList goes to the whole-transaction create in one
                // call.
                return CPS1500Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                // Any other scope: the same list goes to the per-item batch create. The scope
                // changes only which proxy method runs, not the data sent.
                return CPS1500Factory.Create().BatchCreateIntegration(this.CallerId, targetList);
            }
        }

        /// <summary>
        /// 指定された制限を利用して変更登録を実行します。
        /// </summary>
        /// <param name="entity">対象エンティティ名。</param>
        /// <param name="targetList">ビジネスエンティティのリスト。</param>
        /// <param name="query">追加の制限。</param>
        /// <returns>業務実行結果。</returns>
        protected override BEIntegrationResultList<BusinessEntity.BEMasterRms> ModifyCore(string entity
            , List<BusinessEntity.BEMasterRms> targetList
            , NameValueCollection query)
        {
            // The modify path uses the same scope rule as creation: only a parsed Whole selects
            // the whole-transaction variant, and anything else falls back to per-item handling.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // Whole scope: all modifications in targetList are sent together to the
                // whole-transaction modify.
                return CPS1500Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                // Individual or any other scope: per-item batch modify with the same caller id and
                // list.
                return CPS1500Factory.Create().BatchModifyIntegration(this.CallerId, targetList);
            }
        }
        
        /// <summary>
        /// 指定された制限を利用して統合処理向けの削除処理を実行します。
        /// </summary>
        /// <param name="entity">対象エンティティ名。</param>
        /// <param name="targetList">ビジネスエンティティのリスト。</param>
        /// <param name="query">追加の制限。</param>
        /// <returns>業務実行結果。</returns>
        protected override BEResultListForIntegrationErasure EraseCore(string entity
            , List<BusinessEntity.BEMasterRms> targetList
            , NameValueCollection query)
        {
            // The erase path uses the same scope rule, but its result type is the erasure-specific
            // result list rather than the create/modify result list.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // Whole scope: the list is erased through the whole-transaction erase call.
                return CPS1500Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                // Otherwise the per-item batch erase runs on the same list.
                return CPS1500Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
            }
        }

        /// <summary>
        /// ビジネスエンティティを統合クラスへコピーします。
        /// </summary>
        /// <param name="be">コピー元のビジネスエンティティ。</param>
        /// <param name="ap">コピー先の統合クラス。</param>
        /// <returns>コピー後の統合クラス。</returns>
        protected override BEMasterRms CopyToAPEntity(BusinessEntity.BEMasterRms be, Integration.BEMasterRms ap)
        {
            // The base copy runs first, and the assignments below then fill or overwrite the
            // type-specific properties. Any property the base sets that is also listed here ends
            // up with the value from this method.
            BEMasterRms result = base.CopyToAPEntity(be, ap);

            // BEVersion is set to 4 on the way out, whatever the business entity carries. The
            // reverse copy takes ap.BEVersion instead, so an entity that comes in with version 3
            // is stored as 3 but is sent back out as 4.
            result.BEVersion = 4;
            // The integration side calls these fields Shiresaki and the business entity calls them
            // Torihikisaki. CopyToPelrinixEntity must map the same pairs back in reverse.
            result.ShiresakiCode = be.TorihikisakiCode;
            // AitesakiId has the same name on both sides. Only the supplier-named fields (code,
            // names, categories, spare items) are renamed.
            result.AitesakiId = be.AitesakiId;
            result.ShiresakiMei1 = be.TorihikisakiMei1;
            result.ShiresakiMei2 = be.TorihikisakiMei2;
            result.AitesakiKeisyo = be.AitesakiKeisyo;
            // The contact and address fields from here on are plain one-to-one copies with
            // matching names. The reverse copy lists them in the same order.
            result.KanaSakuin = be.KanaSakuin;
            result.YubinBango = be.YubinBango;
            result.Jyusyo1 = be.Jyusyo1;
            result.Jyusyo2 = be.Jyusyo2;
            result.AitesakiTelNo = be.AitesakiTelNo;
            result.AitesakiFaxNo = be.AitesakiFaxNo;
            result.AitesakiMailAddress = be.AitesakiMailAddress;
            result.KigyoCode1 = be.KigyoCode1;
            result.KigyoCode2 = be.KigyoCode2;
            result.HojinBango = be.HojinBango;
            // The contact person fields are filled on search results because FindCore switches
            // IsWithSenpoTantosya on before searching.
            result.SenpoTantosyaId = be.SenpoTantosyaId;
            result.SenpoTantosyaMei = be.SenpoTantosyaMei;
            result.TantoBusyo = be.TantoBusyo;
            result.Yakusyoku = be.Yakusyoku;
            result.SenpoTantosyaKeisyo = be.SenpoTantosyaKeisyo;
            result.SenpoTantosyaTelNo = be.SenpoTantosyaTelNo;
            result.SenpoTantosyaFaxNo = be.SenpoTantosyaFaxNo;
            result.KeitaiTelNo = be.KeitaiTelNo;
            result.SenpoTantosyaMailAddress = be.SenpoTantosyaMailAddress;
            // The five category fields map by number, so TorihikisakiKubun1 becomes
            // ShiresakiKubun1 and so on up to 5. A mismatched digit here would silently swap
            // categories.
            result.ShiresakiKubun1 = be.TorihikisakiKubun1;
            result.ShiresakiKubun2 = be.TorihikisakiKubun2;
            result.ShiresakiKubun3 = be.TorihikisakiKubun3;
            result.ShiresakiKubun4 = be.TorihikisakiKubun4;
            result.ShiresakiKubun5 = be.TorihikisakiKubun5;
            // Main person and main department are copied as stored. FindCore leaves the main
            // person name lookup off, so only these values travel, not a looked-up name.
            result.Syutantosya = be.Syutantosya;
            result.SyuBumon = be.SyuBumon;
            // On the integration side, the enum-typed values carry names ending in Enum. They are
            // assigned straight from the business entity, so the property types on both sides must
            // stay assignable.
            result.JissekiKanriEnum = be.JissekiKanri;
            result.ZeiKansanEnum = be.ZeiKansan;
            result.ShiharaisakiCode = be.ShiharaisakiCode;
            result.ShiharaiShimebi = be.ShiharaiShimebi;
            // The payable and unpaid balances are plain copies. FindCore turns on the supplier
            // balance lookup flag for searches.
            result.KaikakekinZandaka = be.KaikakekinZandaka;
            result.MibaraikinZandaka = be.MibaraikinZandaka;
            result.KingakuHasuEnum = be.KingakuHasu;
            result.SyohizeiHasuEnum = be.SyohizeiHasu;
            result.SyohizeiKeisanEnum = be.SyohizeiKeisan;
            // Only ShiharaiSyubetsu1 and ShiharaiSyubetsu2 exist as enum pairs.
            // SyubetsuKyokaigaku, the value that sits between them, is copied as a plain number.
            result.ShiharaiSyubetsu1Enum = be.ShiharaiSyubetsu1;
            result.ShiharaiSyubetsu2Enum = be.ShiharaiSyubetsu2;
            result.SyubetsuKyokaigaku = be.SyubetsuKyokaigaku;
            result.Shiharaibi = be.Shiharaibi;
            result.ShiharaiHohoEnum = be.ShiharaiHoho;
            // The first bank transfer set has no suffix. Sets 2 to 5 are copied further down under
            // names ending in 2 to 5.
            result.KozaId = be.KozaId;
            result.FurikomisakiMei = be.FurikomisakiMei;
            result.ShiresakiMeiKana = be.ShiresakiMeiKana;
            result.KinyuKikanId = be.KinyuKikanId;
            result.ShitenId = be.ShitenId;
            result.YokinSyumokuEnum = be.YokinSyumoku;
            result.KozaBango = be.KozaBango;
            // The fee fields for the first set are copied here. CopyToPelrinixCondition treats the
            // TesuryoFutan value specially when filtering, but the copy itself is direct.
            result.TesuryoFutanEnum = be.TesuryoFutan;
            result.TesuryoKyokaigaku = be.TesuryoKyokaigaku;
            result.TesuryoKubunEnum = be.TesuryoKubun;
            result.TeigakuRyokin = be.TeigakuRyokin;
            result.SokinHohoEnum = be.SokinHoho;
            // UserNo belongs with the first set. UserNo2 to UserNo5 are copied with the other
            // numbered sets below.
            result.UserNo = be.UserNo;
            result.Comment = be.Comment;
            result.ShiyoKubunEnum = be.ShiyoKubun;
            // The record's own registration and update audit fields come next. The Aitesaki and
            // SenpoTantosya audit fields further down are separate values.
            result.TorokuUser = be.TorokuUser;
            result.TorokuProgram = be.TorokuProgram;
            result.Torokubi = be.Torokubi;
            result.KosinUser = be.KosinUser;
            result.KosinProgram = be.KosinProgram;
            result.Kosinbi = be.Kosinbi;
            // Spare supplier fields map from Torihikisaki to Shiresaki names in the same order as
            // in CopyToPelrinixEntity. Keep both lists in step when adding a field.
            result.ShiresakiYobiShort1 = be.TorihikisakiYobiShort1;
            // The spare fields come in three shorts, three ints, three decimals and three strings.
            // The number after each type name must match on both sides.
            result.ShiresakiYobiShort2 = be.TorihikisakiYobiShort2;
            result.ShiresakiYobiShort3 = be.TorihikisakiYobiShort3;
            result.ShiresakiYobiInt1 = be.TorihikisakiYobiInt1;
            result.ShiresakiYobiInt2 = be.TorihikisakiYobiInt2;
            result.ShiresakiYobiInt3 = be.TorihikisakiYobiInt3;
            result.ShiresakiYobiDecimal1 = be.TorihikisakiYobiDecimal1;
            result.ShiresakiYobiDecimal2 = be.TorihikisakiYobiDecimal2;
            result.ShiresakiYobiDecimal3 = be.TorihikisakiYobiDecimal3;
            result.ShiresakiYobiString1 = be.TorihikisakiYobiString1;
            result.ShiresakiYobiString2 = be.TorihikisakiYobiString2;
            result.ShiresakiYobiString3 = be.TorihikisakiYobiString3;
            // The five flags map from the plain name to the Enum-suffixed name, with no renaming
            // beyond that suffix.
            result.IsTmsflgEnum = be.IsTmsflg;
            result.IsRmsflgEnum = be.IsRmsflg;
            result.IsXmsflgEnum = be.IsXmsflg;
            result.IsYmsflgEnum = be.IsYmsflg;
            result.IsZeroflgEnum = be.IsZeroflg;
            // Audit fields for the Aitesaki part of the record, kept apart from the supplier
            // record's Toroku and Kosin values.
            result.AitesakiTorokuUser = be.AitesakiTorokuUser;
            result.AitesakiTorokuProgram = be.AitesakiTorokuProgram;
            result.AitesakiTorokubi = be.AitesakiTorokubi;
            result.AitesakiKosinUser = be.AitesakiKosinUser;
            result.AitesakiKosinProgram = be.AitesakiKosinProgram;
            result.AitesakiKosinbi = be.AitesakiKosinbi;
            // The Aitesaki part has one short, one int and one decimal spare field but three
            // string spares.
            result.AitesakiYobiShort1 = be.AitesakiYobiShort1;
            result.AitesakiYobiInt1 = be.AitesakiYobiInt1;
            result.AitesakiYobiDecimal1 = be.AitesakiYobiDecimal1;
            result.AitesakiYobiString1 = be.AitesakiYobiString1;
            result.AitesakiYobiString2 = be.AitesakiYobiString2;
            result.AitesakiYobiString3 = be.AitesakiYobiString3;
            // Audit and spare fields for the contact person follow the same layout as the Aitesaki
            // fields above.
            result.SenpoTantosyaTorokuUser = be.SenpoTantosyaTorokuUser;
            result.SenpoTantosyaTorokuProgram = be.SenpoTantosyaTorokuProgram;
            result.SenpoTantosyaTorokubi = be.SenpoTantosyaTorokubi;
            result.SenpoTantosyaKosinUser = be.SenpoTantosyaKosinUser;
            result.SenpoTantosyaKosinProgram = be.SenpoTantosyaKosinProgram;
            result.SenpoTantosyaKosinbi = be.SenpoTantosyaKosinbi;
            result.SenpoTantosyaYobiShort1 = be.SenpoTantosyaYobiShort1;
            result.SenpoTantosyaYobiInt1 = be.SenpoTantosyaYobiInt1;
            result.SenpoTantosyaYobiDecimal1 = be.SenpoTantosyaYobiDecimal1;
            result.SenpoTantosyaYobiString1 = be.SenpoTantosyaYobiString1;
            result.SenpoTantosyaYobiString2 = be.SenpoTantosyaYobiString2;
            result.SenpoTantosyaYobiString3 = be.SenpoTantosyaYobiString3;
            // The explicit cast is kept on purpose because the stored value may not fit IntDate.
            // It must stay in step with the Int32 cast in CopyToPelrinixEntity so a round trip gives
            // back the same number.
            result.SeisanKikanToIntDate = (IntDate)be.SeisanKikanTo; // キャストは明示するものとする。（オーバーフロー）
            // The remaining balance and settlement values are plain copies; only SeisanKikanTo
            // needs a type conversion.
            result.ShiharaiZandaka = be.ShiharaiZandaka;
            result.SeisangoShiharai = be.SeisangoShiharai;
            result.MiseisanShire = be.MiseisanShire;
            result.ZandakaKosinbi = be.ZandakaKosinbi;
            // KyujitsuCalendar is renamed KyujitsuCalendarId on the integration side, and
            // KyujitsuTaio gains the Enum suffix.
            result.KyujitsuTaioEnum = be.KyujitsuTaio;
            result.KyujitsuCalendarId = be.KyujitsuCalendar;
            result.UserNo2 = be.UserNo2;
            result.UserNo3 = be.UserNo3;
            result.UserNo4 = be.UserNo4;
            result.UserNo5 = be.UserNo5;
            // Bank transfer sets 2 to 5 are grouped by field rather than by set. Set n on one side
            // always maps to set n on the other, for example KozaBango3 to KozaBango3.
            result.FurikomisakiMei2 = be.FurikomisakiMei2;
            result.FurikomisakiMei3 = be.FurikomisakiMei3;
            result.FurikomisakiMei4 = be.FurikomisakiMei4;
            result.FurikomisakiMei5 = be.FurikomisakiMei5;
            result.ShiresakiMeiKana2 = be.ShiresakiMeiKana2;
            result.ShiresakiMeiKana3 = be.ShiresakiMeiKana3;
            result.ShiresakiMeiKana4 = be.ShiresakiMeiKana4;
            result.ShiresakiMeiKana5 = be.ShiresakiMeiKana5;
            // The bank and branch ids for sets 2 to 5 are copied without any name lookup. A bank
            // name lookup exists only as a condition flag and is not applied here.
            result.KinyuKikanId2 = be.KinyuKikanId2;
            result.KinyuKikanId3 = be.KinyuKikanId3;
            result.KinyuKikanId4 = be.KinyuKikanId4;
            result.KinyuKikanId5 = be.KinyuKikanId5;
            result.ShitenId2 = be.ShitenId2;
            result.ShitenId3 = be.ShitenId3;
            result.ShitenId4 = be.ShitenId4;
            result.ShitenId5 = be.ShitenId5;
            // The deposit type for sets 2 to 5 goes to the Enum-suffixed properties, as for the
            // first set.
            result.YokinSyumoku2Enum = be.YokinSyumoku2;
            result.YokinSyumoku3Enum = be.YokinSyumoku3;
            result.YokinSyumoku4Enum = be.YokinSyumoku4;
            result.YokinSyumoku5Enum = be.YokinSyumoku5;
            result.KozaBango2 = be.KozaBango2;
            result.KozaBango3 = be.KozaBango3;
            result.KozaBango4 = be.KozaBango4;
            result.KozaBango5 = be.KozaBango5;
            // Fee bearer, fee threshold, fee type, fixed fee and sending method then follow for
            // sets 2 to 5 in that order.
            result.TesuryoFutan2Enum = be.TesuryoFutan2;
            result.TesuryoFutan3Enum = be.TesuryoFutan3;
            result.TesuryoFutan4Enum = be.TesuryoFutan4;
            result.TesuryoFutan5Enum = be.TesuryoFutan5;
            result.TesuryoKyokaigaku2 = be.TesuryoKyokaigaku2;
            result.TesuryoKyokaigaku3 = be.TesuryoKyokaigaku3;
            result.TesuryoKyokaigaku4 = be.TesuryoKyokaigaku4;
            result.TesuryoKyokaigaku5 = be.TesuryoKyokaigaku5;
            result.TesuryoKubun2Enum = be.TesuryoKubun2;
            result.TesuryoKubun3Enum = be.TesuryoKubun3;
            result.TesuryoKubun4Enum = be.TesuryoKubun4;
            result.TesuryoKubun5Enum = be.TesuryoKubun5;
            result.TeigakuRyokin2 = be.TeigakuRyokin2;
            result.TeigakuRyokin3 = be.TeigakuRyokin3;
            result.TeigakuRyokin4 = be.TeigakuRyokin4;
            result.TeigakuRyokin5 = be.TeigakuRyokin5;
            result.SokinHoho2Enum = be.SokinHoho2;
            result.SokinHoho3Enum = be.SokinHoho3;
            result.SokinHoho4Enum = be.SokinHoho4;
            result.SokinHoho5Enum = be.SokinHoho5;

            // result is the object the base copy returned, now filled with all the fields above.
            return result;
        }

        /// <summary>
        /// 統合クラスのビジネスエンティティへコピーします。
        /// </summary>
        /// <param name="ap">コピー元の統合クラス。</param>
        /// <param name="be">コピー先のビジネスエンティティ。</param>
        /// <returns>コピー後のビジネスエンティティ。</returns>
        protected override BusinessEntity.BEMasterRms CopyToPelrinixEntity(BEMasterRms ap, BusinessEntity.BEMasterRms be)
        {
            // This is the reverse of CopyToAPEntity. The base copy runs first, and the assignments
            // below overwrite the type-specific properties on its result.
            BusinessEntity.BEMasterRms result = base.CopyToPelrinixEntity(ap, be);

            // BEVersion comes from the caller here, while CopyToAPEntity always writes 4, so the
            // version is not preserved symmetrically.
            result.BEVersion = ap.BEVersion;
            // Supplier-named integration fields go back to their Torihikisaki names, mirroring the
            // outgoing copy pair by pair.
            result.TorihikisakiCode = ap.ShiresakiCode;
            result.AitesakiId = ap.AitesakiId;
            result.TorihikisakiMei1 = ap.ShiresakiMei1;
            result.TorihikisakiMei2 = ap.ShiresakiMei2;
            result.AitesakiKeisyo = ap.AitesakiKeisyo;
            result.KanaSakuin = ap.KanaSakuin;
            result.YubinBango = ap.YubinBango;
            result.Jyusyo1 = ap.Jyusyo1;
            result.Jyusyo2 = ap.Jyusyo2;
            result.AitesakiTelNo = ap.AitesakiTelNo;
            result.AitesakiFaxNo = ap.AitesakiFaxNo;
            result.AitesakiMailAddress = ap.AitesakiMailAddress;
            result.KigyoCode1 = ap.KigyoCode1;
            result.KigyoCode2 = ap.KigyoCode2;
            result.HojinBango = ap.HojinBango;
            result.SenpoTantosyaId = ap.SenpoTantosyaId;
            result.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            result.TantoBusyo = ap.TantoBusyo;
            result.Yakusyoku = ap.Yakusyoku;
            result.SenpoTantosyaKeisyo = ap.SenpoTantosyaKeisyo;
            result.SenpoTantosyaTelNo = ap.SenpoTantosyaTelNo;
            result.SenpoTantosyaFaxNo = ap.SenpoTantosyaFaxNo;
            result.KeitaiTelNo = ap.KeitaiTelNo;
            result.SenpoTantosyaMailAddress = ap.SenpoTantosyaMailAddress;
            // Category numbers must line up with the outgoing copy, ShiresakiKubun1 back to
            // TorihikisakiKubun1 and so on.
            result.TorihikisakiKubun1 = ap.ShiresakiKubun1;
            result.TorihikisakiKubun2 = ap.ShiresakiKubun2;
            result.TorihikisakiKubun3 = ap.ShiresakiKubun3;
            result.TorihikisakiKubun4 = ap.ShiresakiKubun4;
            result.TorihikisakiKubun5 = ap.ShiresakiKubun5;
            result.Syutantosya = ap.Syutantosya;
            result.SyuBumon = ap.SyuBumon;
            // The Enum-suffixed integration values are stored under the plain business names.
            result.JissekiKanri = ap.JissekiKanriEnum;
            result.ZeiKansan = ap.ZeiKansanEnum;
            result.ShiharaisakiCode = ap.ShiharaisakiCode;
            result.ShiharaiShimebi = ap.ShiharaiShimebi;
            result.KaikakekinZandaka = ap.KaikakekinZandaka;
            result.MibaraikinZandaka = ap.MibaraikinZandaka;
            result.KingakuHasu = ap.KingakuHasuEnum;
            result.SyohizeiHasu = ap.SyohizeiHasuEnum;
            result.SyohizeiKeisan = ap.SyohizeiKeisanEnum;
            result.ShiharaiSyubetsu1 = ap.ShiharaiSyubetsu1Enum;
            result.ShiharaiSyubetsu2 = ap.ShiharaiSyubetsu2Enum;
            result.SyubetsuKyokaigaku = ap.SyubetsuKyokaigaku;
            result.Shiharaibi = ap.Shiharaibi;
            result.ShiharaiHoho = ap.ShiharaiHohoEnum;
            result.KozaId = ap.KozaId;
            result.FurikomisakiMei = ap.FurikomisakiMei;
            result.ShiresakiMeiKana = ap.ShiresakiMeiKana;
            result.KinyuKikanId = ap.KinyuKikanId;
            result.ShitenId = ap.ShitenId;
            result.YokinSyumoku = ap.YokinSyumokuEnum;
            result.KozaBango = ap.KozaBango;
            result.TesuryoFutan = ap.TesuryoFutanEnum;
            result.TesuryoKyokaigaku = ap.TesuryoKyokaigaku;
            result.TesuryoKubun = ap.TesuryoKubunEnum;
            result.TeigakuRyokin = ap.TeigakuRyokin;
            result.SokinHoho = ap.SokinHohoEnum;
            result.UserNo = ap.UserNo;
            result.Comment = ap.Comment;
            result.ShiyoKubun = ap.ShiyoKubunEnum;
            result.TorokuUser = ap.TorokuUser;
            result.TorokuProgram = ap.TorokuProgram;
            result.Torokubi = ap.Torokubi;
            result.KosinUser = ap.KosinUser;
            result.KosinProgram = ap.KosinProgram;
            result.Kosinbi = ap.Kosinbi;
            // Spare supplier fields return from their Shiresaki names in the same type and number
            // order as the outgoing copy.
            result.TorihikisakiYobiShort1 = ap.ShiresakiYobiShort1;
            result.TorihikisakiYobiShort2 = ap.ShiresakiYobiShort2;
            result.TorihikisakiYobiShort3 = ap.ShiresakiYobiShort3;
            result.TorihikisakiYobiInt1 = ap.ShiresakiYobiInt1;
            result.TorihikisakiYobiInt2 = ap.ShiresakiYobiInt2;
            result.TorihikisakiYobiInt3 = ap.ShiresakiYobiInt3;
            result.TorihikisakiYobiDecimal1 = ap.ShiresakiYobiDecimal1;
            result.TorihikisakiYobiDecimal2 = ap.ShiresakiYobiDecimal2;
            result.TorihikisakiYobiDecimal3 = ap.ShiresakiYobiDecimal3;
            result.TorihikisakiYobiString1 = ap.ShiresakiYobiString1;
            result.TorihikisakiYobiString2 = ap.ShiresakiYobiString2;
            result.TorihikisakiYobiString3 = ap.ShiresakiYobiString3;
            // The flag fields drop the Enum suffix again.
            result.IsTmsflg = ap.IsTmsflgEnum;
            result.IsRmsflg = ap.IsRmsflgEnum;
            result.IsXmsflg = ap.IsXmsflgEnum;
            result.IsYmsflg = ap.IsYmsflgEnum;
            result.IsZeroflg = ap.IsZeroflgEnum;
            result.AitesakiTorokuUser = ap.AitesakiTorokuUser;
            result.AitesakiTorokuProgram = ap.AitesakiTorokuProgram;
            result.AitesakiTorokubi = ap.AitesakiTorokubi;
            result.AitesakiKosinUser = ap.AitesakiKosinUser;
            result.AitesakiKosinProgram = ap.AitesakiKosinProgram;
            result.AitesakiKosinbi = ap.AitesakiKosinbi;
            result.AitesakiYobiShort1 = ap.AitesakiYobiShort1;
            result.AitesakiYobiInt1 = ap.AitesakiYobiInt1;
            result.AitesakiYobiDecimal1 = ap.AitesakiYobiDecimal1;
            result.AitesakiYobiString1 = ap.AitesakiYobiString1;
            result.AitesakiYobiString2 = ap.AitesakiYobiString2;
            result.AitesakiYobiString3 = ap.AitesakiYobiString3;
            result.SenpoTantosyaTorokuUser = ap.SenpoTantosyaTorokuUser;
            result.SenpoTantosyaTorokuProgram = ap.SenpoTantosyaTorokuProgram;
            result.SenpoTantosyaTorokubi = ap.SenpoTantosyaTorokubi;
            result.SenpoTantosyaKosinUser = ap.SenpoTantosyaKosinUser;
            result.SenpoTantosyaKosinProgram = ap.SenpoTantosyaKosinProgram;
            result.SenpoTantosyaKosinbi = ap.SenpoTantosyaKosinbi;
            result.SenpoTantosyaYobiShort1 = ap.SenpoTantosyaYobiShort1;
            result.SenpoTantosyaYobiInt1 = ap.SenpoTantosyaYobiInt1;
            result.SenpoTantosyaYobiDecimal1 = ap.SenpoTantosyaYobiDecimal1;
            result.SenpoTantosyaYobiString1 = ap.SenpoTantosyaYobiString1;
            result.SenpoTantosyaYobiString2 = ap.SenpoTantosyaYobiString2;
            result.SenpoTantosyaYobiString3 = ap.SenpoTantosyaYobiString3;
            // This is the reverse of the IntDate cast in CopyToAPEntity. The explicit Int32
            // conversion turns the integration date value back into the plain number the business
            // entity stores.
            result.SeisanKikanTo = (Int32)ap.SeisanKikanToIntDate;
            result.ShiharaiZandaka = ap.ShiharaiZandaka;
            result.SeisangoShiharai = ap.SeisangoShiharai;
            result.MiseisanShire = ap.MiseisanShire;
            result.ZandakaKosinbi = ap.ZandakaKosinbi;
            result.KyujitsuTaio = ap.KyujitsuTaioEnum;
            // KyujitsuCalendarId is mapped back to KyujitsuCalendar, undoing the outgoing rename.
            result.KyujitsuCalendar = ap.KyujitsuCalendarId;
            // The numbered transfer sets 2 to 5 return field by field, each suffix to the same
            // suffix.
            result.UserNo2 = ap.UserNo2;
            result.UserNo3 = ap.UserNo3;
            result.UserNo4 = ap.UserNo4;
            result.UserNo5 = ap.UserNo5;
            result.FurikomisakiMei2 = ap.FurikomisakiMei2;
            result.FurikomisakiMei3 = ap.FurikomisakiMei3;
            result.FurikomisakiMei4 = ap.FurikomisakiMei4;
            result.FurikomisakiMei5 = ap.FurikomisakiMei5;
            result.ShiresakiMeiKana2 = ap.ShiresakiMeiKana2;
            result.ShiresakiMeiKana3 = ap.ShiresakiMeiKana3;
            result.ShiresakiMeiKana4 = ap.ShiresakiMeiKana4;
            result.ShiresakiMeiKana5 = ap.ShiresakiMeiKana5;
            result.KinyuKikanId2 = ap.KinyuKikanId2;
            result.KinyuKikanId3 = ap.KinyuKikanId3;
            result.KinyuKikanId4 = ap.KinyuKikanId4;
            result.KinyuKikanId5 = ap.KinyuKikanId5;
            result.ShitenId2 = ap.ShitenId2;
            result.ShitenId3 = ap.ShitenId3;
            result.ShitenId4 = ap.ShitenId4;
            result.ShitenId5 = ap.ShitenId5;
            // Deposit type, fee bearer, fee type and sending method for sets 2 to 5 leave the Enum
            // suffix behind on the business side.
            result.YokinSyumoku2 = ap.YokinSyumoku2Enum;
            result.YokinSyumoku3 = ap.YokinSyumoku3Enum;
            result.YokinSyumoku4 = ap.YokinSyumoku4Enum;
            result.YokinSyumoku5 = ap.YokinSyumoku5Enum;
            result.KozaBango2 = ap.KozaBango2;
            result.KozaBango3 = ap.KozaBango3;
            result.KozaBango4 = ap.KozaBango4;
            result.KozaBango5 = ap.KozaBango5;
            result.TesuryoFutan2 = ap.TesuryoFutan2Enum;
            result.TesuryoFutan3 = ap.TesuryoFutan3Enum;
            result.TesuryoFutan4 = ap.TesuryoFutan4Enum;
            result.TesuryoFutan5 = ap.TesuryoFutan5Enum;
            result.TesuryoKyokaigaku2 = ap.TesuryoKyokaigaku2;
            result.TesuryoKyokaigaku3 = ap.TesuryoKyokaigaku3;
            result.TesuryoKyokaigaku4 = ap.TesuryoKyokaigaku4;
            result.TesuryoKyokaigaku5 = ap.TesuryoKyokaigaku5;
            result.TesuryoKubun2 = ap.TesuryoKubun2Enum;
            result.TesuryoKubun3 = ap.TesuryoKubun3Enum;
            result.TesuryoKubun4 = ap.TesuryoKubun4Enum;
            result.TesuryoKubun5 = ap.TesuryoKubun5Enum;
            result.TeigakuRyokin2 = ap.TeigakuRyokin2;
            result.TeigakuRyokin3 = ap.TeigakuRyokin3;
            result.TeigakuRyokin4 = ap.TeigakuRyokin4;
            result.TeigakuRyokin5 = ap.TeigakuRyokin5;
            result.SokinHoho2 = ap.SokinHoho2Enum;
            result.SokinHoho3 = ap.SokinHoho3Enum;
            result.SokinHoho4 = ap.SokinHoho4Enum;
            result.SokinHoho5 = ap.SokinHoho5Enum;

            // The base copy's result is returned with every listed field taken from ap.
            return result;
        }

        /// <summary>
        /// QueryからCondition用のBusinessEntityを作成するメソッドです。
        /// </summary>
        /// <param name="query">対象となるQueryです。</param>
        /// <returns>検索条件用のBusinessEntityです。</returns>
        protected override BusinessEntity.BEMasterRmsCondition CreateCondition(NameValueCollection query)
        {
            // The base builds the condition from the query first. This method adds only the
            // supplier code filter and fixes three settings.
            BusinessEntity.BEMasterRmsCondition result = base.CreateCondition(query);

            // The indexer returns null when the key is absent. A key present with an empty value
            // passes this check but is dropped by the IsNullOrEmpty test below, so the base value
            // stays.
            if (query["ShiresakiCode"] != null)
            {
                // 仕入先コードを設定
                string shiresakicode = PelrinixAccessorCore.GetString(query, "ShiresakiCode");

                if (!String.IsNullOrEmpty(shiresakicode))
                {
                    // A non-empty ShiresakiCode query value becomes the supplier code filter.
                    result.TorihikisakiCode = shiresakicode;
                }
            }

            // Code is checked after ShiresakiCode, so when both are given and non-empty, Code
            // wins. For example, ShiresakiCode=A with Code=B leaves TorihikisakiCode as B.
            if (query["Code"] != null)
            {
                // 仕入先コードを設定（Ｉｄｙｇマッピング定義指定設定用）
                string code = PelrinixAccessorCore.GetString(query, "Code");

                if (!String.IsNullOrEmpty(code))
                {
                    // Code replaces any value set from ShiresakiCode.
                    result.TorihikisakiCode = code;
                }
            }

            // The bank name lookup is always off for query-built conditions. Only
            // CopyToPelrinixCondition turns it on, when a bank or branch filter is given.
            result.IsWithKinyuKikan = OnOffType.Off;    // 編集項目の金融機関名は使用しない。
            // For query-built conditions the report order is always by supplier code. Only
            // CopyToPelrinixCondition takes an order from the caller.
            result.LedgeOrderBy = BusinessEntity.BEMasterRmsCondition.LedgeOrderByType.TorihikisakiCode; // 帳票出力の並び順は、クエリーからは設定しない。
            // The parent reference mode is forced off. Only the structured condition in
            // CopyToPelrinixCondition can set it.
            result.ParentFlg = OnOffType.Off; // 他システムからのマスター参照モードは、クエリーからは受け取らない

            // The returned condition still goes through FindCore, which resets the lookup flags
            // before searching.
            return result;
        }

        /// <summary>
        /// 統合クラスの検索条件をビジネスエンティティへコピーします。
        /// </summary>
        /// <param name="be">コピー先のビジネスエンティティ。</param>
        /// <param name="ap">コピー元の統合クラス。</param>
        /// <returns>コピー後のビジネスエンティティ。</returns>
        protected override BusinessEntity.BEMasterRmsCondition CopyToPelrinixCondition(BusinessEntity.BEMasterRmsCondition be
            , Integration.BEMasterRmsCondition ap)
        {
            // The base copy runs first. Every filter below is copied only when the caller gave it,
            // so anything not given keeps the value from the base copy.
            BusinessEntity.BEMasterRmsCondition result = base.CopyToPelrinixCondition(be, ap);

            // BEVersion passes through from the integration condition unchanged.
            result.BEVersion = ap.BEVersion;
            // Code-like filters use condition objects, and an operator of None means no filter.
            // Otherwise Single, Collection and Operator are all copied, so the business side has
            // both the single value and the list whichever operator applies.
            if (ap.ShiresakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.TorihikisakiCode = ap.ShiresakiCodeCondition.Single;
                result.TorihikisakiCodeCollection = ap.ShiresakiCodeCondition.Collection;
                result.TorihikisakiCodeOperator = ap.ShiresakiCodeCondition.Operator;
            }

            // One name filter is applied to both name fields with the same operator. A null or
            // empty name means no name filter at all, not a search for empty names.
            if (!String.IsNullOrEmpty(ap.ShiresakiMei))
            {
                result.TorihikisakiMei1 = ap.ShiresakiMei;
                result.TorihikisakiMei1Operator = ap.ShiresakiMeiOperator;
                result.TorihikisakiMei2 = ap.ShiresakiMei;
                result.TorihikisakiMei2Operator = ap.ShiresakiMeiOperator;
            }
            // String filters are gated on a non-empty value, while enum and code filters are gated
            // on their operator.
            if (!String.IsNullOrEmpty(ap.KanaSakuin))
            {
                result.KanaSakuin = ap.KanaSakuin;
                result.KanaSakuinOperator = ap.KanaSakuinOperator;
            }

            // This filter is gated on its operator alone, with no check of the value itself.
            if (ap.ShiyoKubunOperator != WhereQueryOperator.None)
            {
                result.ShiyoKubun = ap.ShiyoKubunEnum;
                result.ShiyoKubunOperator = ap.ShiyoKubunOperator;
            }

            if (!String.IsNullOrEmpty(ap.YubinBango))
            {
                result.YubinBango = ap.YubinBango;
                result.YubinBangoOperator = ap.YubinBangoOperator;
            }
            // Like the name, one address filter is written to both address lines with the same
            // operator.
            if (!String.IsNullOrEmpty(ap.Jyusyo))
            {
                result.Jyusyo1 = ap.Jyusyo;
                result.Jyusyo1Operator = ap.JyusyoOperator;
                result.Jyusyo2 = ap.Jyusyo;
                result.Jyusyo2Operator = ap.JyusyoOperator;
            }
            if (!String.IsNullOrEmpty(ap.AitesakiTelNo))
            {
                result.AitesakiTelNo = ap.AitesakiTelNo;
                result.AitesakiTelNoOperator = ap.AitesakiTelNoOperator;
            }
            if (!String.IsNullOrEmpty(ap.AitesakiFaxNo))
            {
                result.AitesakiFaxNo = ap.AitesakiFaxNo;
                result.AitesakiFaxNoOperator = ap.AitesakiFaxNoOperator;
            }
            if (!String.IsNullOrEmpty(ap.HojinBango))
            {
                result.HojinBango = ap.HojinBango;
                result.HojinBangoOperator = ap.HojinBangoOperator;
            }
            // The five category filters repeat the code-filter pattern, each mapping
            // ShiresakiKubunN onto TorihikisakiKubunN.
            if (ap.ShiresakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                result.TorihikisakiKubun1 = ap.ShiresakiKubun1Condition.Single;
                result.TorihikisakiKubun1Collection = ap.ShiresakiKubun1Condition.Collection;
                result.TorihikisakiKubun1Operator = ap.ShiresakiKubun1Condition.Operator;
            }
            if (ap.ShiresakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                result.TorihikisakiKubun2 = ap.ShiresakiKubun2Condition.Single;
                result.TorihikisakiKubun2Collection = ap.ShiresakiKubun2Condition.Collection;
                result.TorihikisakiKubun2Operator = ap.ShiresakiKubun2Condition.Operator;
            }
            if (ap.ShiresakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                result.TorihikisakiKubun3 = ap.ShiresakiKubun3Condition.Single;
                result.TorihikisakiKubun3Collection = ap.ShiresakiKubun3Condition.Collection;
                result.TorihikisakiKubun3Operator = ap.ShiresakiKubun3Condition.Operator;
            }
            if (ap.ShiresakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                result.TorihikisakiKubun4 = ap.ShiresakiKubun4Condition.Single;
                result.TorihikisakiKubun4Collection = ap.ShiresakiKubun4Condition.Collection;
                result.TorihikisakiKubun4Operator = ap.ShiresakiKubun4Condition.Operator;
            }
            if (ap.ShiresakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                result.TorihikisakiKubun5 = ap.ShiresakiKubun5Condition.Single;
                result.TorihikisakiKubun5Collection = ap.ShiresakiKubun5Condition.Collection;
                result.TorihikisakiKubun5Operator = ap.ShiresakiKubun5Condition.Operator;
            }
            // Main person and main department use the same condition-object pattern as the codes.
            if (ap.SyutantosyaCondition.Operator != WhereQueryOperator.None)
            {
                result.Syutantosya = ap.SyutantosyaCondition.Single;
                result.SyutantosyaCollection = ap.SyutantosyaCondition.Collection;
                result.SyutantosyaOperator = ap.SyutantosyaCondition.Operator;
            }
            if (ap.SyuBumonCondition.Operator != WhereQueryOperator.None)
            {
                result.SyuBumon = ap.SyuBumonCondition.Single;
                result.SyuBumonCollection = ap.SyuBumonCondition.Collection;
                result.SyuBumonOperator = ap.SyuBumonCondition.Operator;
            }
            // The tax conversion, results management, rounding and tax calculation filters are
            // copied only when their operator is not None.
            if (ap.ZeiKansanOperator != WhereQueryOperator.None)
            {
                result.ZeiKansan = ap.ZeiKansanEnum;
                result.ZeiKansanOperator = ap.ZeiKansanOperator;
            }
            if (ap.JissekiKanriOperator != WhereQueryOperator.None)
            {
                result.JissekiKanri = ap.JissekiKanriEnum;
                result.JissekiKanriOperator = ap.JissekiKanriOperator;
            }
            // Payee code and payment closing day accept a single value or a list, like the
            // supplier code.
            if (ap.ShiharaisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.ShiharaisakiCode = ap.ShiharaisakiCodeCondition.Single;
                result.ShiharaisakiCodeCollection = ap.ShiharaisakiCodeCondition.Collection;
                result.ShiharaisakiCodeOperator = ap.ShiharaisakiCodeCondition.Operator;
            }
            if (ap.ShiharaiShimebiCondition.Operator != WhereQueryOperator.None)
            {
                result.ShiharaiShimebi = ap.ShiharaiShimebiCondition.Single;
                result.ShiharaiShimebiCollection = ap.ShiharaiShimebiCondition.Collection;
                result.ShiharaiShimebiOperator = ap.ShiharaiShimebiCondition.Operator;
            }
            if (ap.KingakuHasuOperator != WhereQueryOperator.None)
            {
                result.KingakuHasu = ap.KingakuHasuEnum;
                result.KingakuHasuOperator = ap.KingakuHasuOperator;
            }
            if (ap.SyohizeiHasuOperator != WhereQueryOperator.None)
            {
                result.SyohizeiHasu = ap.SyohizeiHasuEnum;
                result.SyohizeiHasuOperator = ap.SyohizeiHasuOperator;
            }
            if (ap.SyohizeiKeisanOperator != WhereQueryOperator.None)
            {
                result.SyohizeiKeisan = ap.SyohizeiKeisanEnum;
                result.SyohizeiKeisanOperator = ap.SyohizeiKeisanOperator;
            }
            if (ap.ShiharaiSyubetsu1Operator != WhereQueryOperator.None)
            {
                result.ShiharaiSyubetsu1 = ap.ShiharaiSyubetsu1Enum;
                result.ShiharaiSyubetsu1Operator = ap.ShiharaiSyubetsu1Operator;
            }
            // Shiharaibi has no Enum suffix but is still gated on its operator, not on its value.
            if (ap.ShiharaibiOperator != WhereQueryOperator.None)
            {
                result.Shiharaibi = ap.Shiharaibi;
                result.ShiharaibiOperator = ap.ShiharaibiOperator;
            }
            if (ap.ShiharaiHohoOperator != WhereQueryOperator.None)
            {
                result.ShiharaiHoho = ap.ShiharaiHohoEnum;
                result.ShiharaiHohoOperator = ap.ShiharaiHohoOperator;
            }
            // A bank code filter also turns the bank name lookup on. When neither bank nor branch
            // is given, IsWithKinyuKikan keeps whatever the base copy set.
            if (!String.IsNullOrEmpty(ap.KinyuKikanCode))
            {
                result.KinyuKikanCode = ap.KinyuKikanCode;
                result.KinyuKikanCodeOperator = ap.KinyuKikanCodeOperator;
                result.IsWithKinyuKikan = OnOffType.On;  // 金融機関名を取得する
            }
            // A branch number alone is enough to switch the lookup on. Setting it on again when
            // both filters are given changes nothing.
            if (!String.IsNullOrEmpty(ap.MiseBango))
            {
                result.MiseBango = ap.MiseBango;
                result.MiseBangoOperator = ap.MiseBangoOperator;
                result.IsWithKinyuKikan = OnOffType.On;  // 金融機関名を取得する
            }
            // The fee bearer filter has a special case for OtherBearCustomer and is otherwise
            // copied like the other enum filters.
            if (ap.TesuryoFutanOperator != WhereQueryOperator.None)
            {
                if (ap.TesuryoFutanEnum == BusinessEntity.FeePaidType.OtherBearCustomer)
                {
                    // 相手先負担
                    result.TesuryoFutanCollection.Clear();
                    // The Clear call before this empties any values left by the base copy, so the
                    // collection holds exactly these two. A filter for OtherBearCustomer therefore
                    // also matches AllBearCustomer.
                    result.TesuryoFutanCollection.Add(BusinessEntity.FeePaidType.OtherBearCustomer);
                    result.TesuryoFutanCollection.Add(BusinessEntity.FeePaidType.AllBearCustomer);
                    result.TesuryoFutanOperator = ap.TesuryoFutanOperator;

                    // The operator that stays in place is CollectionEqual, so the two-value
                    // collection, not the single TesuryoFutan field, carries the filter.
                    result.TesuryoFutanOperator = WhereQueryOperator.CollectionEqual;
                }
                else
                {
                    // Any other bearer value is passed as a single value with the caller's
                    // operator.
                    result.TesuryoFutan = ap.TesuryoFutanEnum;
                    result.TesuryoFutanOperator = ap.TesuryoFutanOperator;
                }
            }
            if (ap.TesuryoKubunOperator != WhereQueryOperator.None)
            {
                result.TesuryoKubun = ap.TesuryoKubunEnum;
                result.TesuryoKubunOperator = ap.TesuryoKubunOperator;
            }

            // The update date filter takes a single date or a collection under the given operator.
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                result.Kosinbi = ap.KosinbiCondition.Single;
                result.KosinbiCollection = ap.KosinbiCondition.Collection;
                result.KosinbiOperator = ap.KosinbiCondition.Operator;
            }
            // Unlike CreateCondition, report order and parent reference mode come from the caller
            // unconditionally, so this path is the only one that can change them.
            result.LedgeOrderBy = ap.OrderTypeEnum;
            result.ParentFlg = ap.ParentFlgEnum;
            // The comment filter applies only when the comment is non-empty, like the other string
            // filters.
            if (!String.IsNullOrEmpty(ap.Comment))
            {
                result.Comment = ap.Comment;
                result.CommentOperator = ap.CommentOperator;
            }

            // The built condition then reaches FindCore, where the lookup flags are overwritten.
            return result;
        }

        /// <summary>
        /// 指定された制限を利用してロック情報を取得する処理を実行します。
        /// </summary>
        /// <param name="targetList">対象クラス一覧。</param>
        /// <param name="query">ＨＴＴＰのＧＥＴメソッドで指定されたＱｕｅｒｙの内容。</param>
        /// <returns>業務実行結果。</returns>
        protected override IntegratedResult LockCore(List<BusinessEntity.BEMasterRms> targetList
            , NameValueCollection query)
        {
            // 指定されたデータの存在チェックを行うかどうかを取得
            bool existCheck = GetExistCheck(query);
            // GetExistCheck reads from the query whether each target must already exist. The whole
            // list is then locked in one proxy call.
            BILockResult<BusinessEntity.BEMasterRms> result = CPS1500Factory.Create().BatchLockIntegration(this.CallerId, targetList, existCheck);

            // The inner result starts empty and stays empty when locking fails.
            BILockMasterRmsResult innerResult = new BILockMasterRmsResult();

            if (result.Status == BusinessStatus.Success)
            {
                // 編集クラスの設定
                innerResult.ArrayOfBELock.AddRange(result.BELockList);
                // Locks are added as returned, and entities go through the list form of
                // CopyToAPEntity to reach integration form with their renamed fields.
                innerResult.ArrayOfBEMasterRms.AddRange(CopyToAPEntity(result.EntityList));
            }

            // 返却値の設定
            IntegratedResult response = new IntegratedResult();
            // The same status is checked again so the response carries either the serialized
            // result or the failure details, never both.
            if (result.Status == BusinessStatus.Success)
            {
                // On success the inner result becomes XML in BusinessValue.
                response.BusinessValue = IntegrationHelper.SerializeToXml(innerResult);
            }
            else
            {
                // On failure the business result fills the response, and no XML is produced.
                response.FromBusinessResult(result);
            }

            // The response is returned in both cases; failures show through its contents rather
            // than as an exception raised here.
            return response;
        }
    }
}
