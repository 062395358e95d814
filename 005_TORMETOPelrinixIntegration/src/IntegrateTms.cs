/*
 * Connects internal BusinessEntity.BEMasterTms records to the interface BEMasterTms type by
 * overriding hooks of PelrinixAccessor. Find, create, modify, erase and lock each get a proxy from
 * CPH1500Factory.Create() at the time of the call and pass it the base-provided CallerId, so this
 * class keeps no state of its own. Create, modify and erase send the whole list in one call, using
 * a whole-transaction variant only when the query's transaction scope is Whole. Query strings and
 * interface conditions become internal conditions through CreateCondition and
 * CopyToPelrinixCondition. The two Copy methods translate records field by field in each
 * direction.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.BaseFramework;


namespace TORMETO.Pelrinix.Integration
{
    //
    // 取引先マスタ連携管理アクセサ
    //
    //  各EntityPathは以下の通りです。
    //
    //	取引先マスタ連携管理	Tms	TMS
    //
    internal sealed class IntegrateTms
        : PelrinixAccessor<BusinessEntity.BEMasterTms, BEMasterTms, BusinessEntity.BEMasterTmsCondition, BEMasterTmsCondition>
    {
        /// <summary>
        /// Fixed identifier that the base accessor receives through this override; nothing in this
        /// class reads it.
        /// </summary>
        protected override string ProgramId
        {
            get
            {
                return "PA_TMS";
            }
        }

        /// <summary>
        /// Fixed symbol string supplied to the base; like ProgramId it is a constant and is not
        /// derived from the entity path or caller.
        /// </summary>
        protected override string SymbolName
        {
            get
            {
                return "BCH15";
            }
        }

        /// <summary>
        /// Lock table name given to the base; it matches the TMS path named in the header comment,
        /// so a lock taken through this accessor is recorded against that name.
        /// </summary>
        protected override string LockTableName
        {
            get
            {
                return "TMS";
            }
        }

        /// <summary>
        /// Returning true opts this accessor into invoke handling; a false value would turn it off
        /// for this entity.
        /// </summary>
        protected override bool SupportInvoke
        {
            get { return true; }
        }

        /// <summary>
        /// Enables the lock path, whose work is done by LockCore at the bottom of this class.
        /// </summary>
        protected override bool SupportInvoke_Lock
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The lock key is built from TargetCode alone, so two lock entries with the same
        /// TargetCode give the same key input no matter what else differs between them.
        /// </summary>
        protected override MultipleKey GetMultipleKey(BusinessEntity.BELock entity)
        {
            return new MultipleKey(entity.TargetCode);
        }

        /// <summary>
        /// All state, including the CallerId passed to every proxy call, is held by the base; this
        /// constructor only forwards both arguments.
        /// </summary>
        public IntegrateTms(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// Every IsWith flag on a non-null condition is overwritten, so whatever the caller set is
        /// ignored; of the ten flags only SenpoTantosya, TokuisakiZandaka and YobiKomoku end up On.
        /// A null condition skips the block and reaches FindIntegration unchanged, so the proxy
        /// decides how to handle it.
        /// </summary>
        protected override BusinessEntityResult<List<BusinessEntity.BEMasterTms>> FindCore(BusinessEntity.BEMasterTmsCondition beCondition)
        {
            if (beCondition != null)
            {
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithKinyuKikan = OnOffType.Off;
                beCondition.IsWithKyujitsu = OnOffType.Off;
                beCondition.IsWithSeikyusakiMei = OnOffType.Off;
                // The contact-person data is requested because CopyToAPEntity copies the
                // SenpoTantosya fields, including their audit and spare fields, onto the interface
                // entity.
                beCondition.IsWithSenpoTantosya = OnOffType.On;
                beCondition.IsWithShimebiMei = OnOffType.Off;
                beCondition.IsWithSyuTantosyaMei = OnOffType.Off;
                // Balance data is turned on because the SeikyuZandaka, SeikyugoNyukin,
                // MiseikyuUriage and ZandakaKosinbi fields are part of the outgoing record.
                beCondition.IsWithTokuisakiZandaka = OnOffType.On;
                beCondition.IsWithTorihikisakiKubunMei = OnOffType.Off;
                beCondition.IsWithYobiKomoku = OnOffType.On;
            }

            // A new proxy is created for each call and not cached, so a change in what the factory
            // returns takes effect from the next request.
            return CPH1500Factory.Create().FindIntegration(CallerId, beCondition);  
        }

        /// <summary>
        /// The whole target list goes to the proxy in one batch call; the proxy builds the
        /// BEIntegrationResultList, which is returned as is.
        /// </summary>
        protected override BusinessEntity.BEIntegrationResultList<BusinessEntity.BEMasterTms> CreateCore(string entity,
            List<BusinessEntity.BEMasterTms> targetList,
            NameValueCollection query)
        {
            // Individual is passed as the fallback argument, and only a parsed value of Whole
            // selects the whole-transaction batch. For example, a query with the scope set to
            // Whole runs all records in one transaction, while a query without it, or with any
            // other scope, goes to BatchCreateIntegration.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH1500Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPH1500Factory.Create().BatchCreateIntegration(CallerId, targetList);
            }
        }
        /// <summary>
        /// Same scope choice as CreateCondition's sibling CreateCore: Whole selects the
        /// whole-transaction modify, and every other parsed scope uses the plain batch modify.
        /// </summary>
        protected override BusinessEntity.BEIntegrationResultList<BusinessEntity.BEMasterTms> ModifyCore(string entity,
            List<BusinessEntity.BEMasterTms> targetList,
            NameValueCollection query)
        {
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH1500Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPH1500Factory.Create().BatchModifyIntegration(CallerId, targetList);
            }
        }
        /// <summary>
        /// Erase follows the same scope rule as create and modify but returns
        /// BEResultListForIntegrationErasure, the result type the base expects for erasure.
        /// </summary>
        protected override BusinessEntity.BEResultListForIntegrationErasure EraseCore(string entity,
            List<BusinessEntity.BEMasterTms> targetList,
            NameValueCollection query)
        {
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH1500Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPH1500Factory.Create().BatchEraseIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// The base copy runs first, and every field set below then overwrites whatever it
        /// produced. Internal Torihikisaki names map to interface Tokuisaki names, and internal
        /// enum fields map to interface properties with an Enum suffix. A field added to the entity
        /// is not sent out unless it is listed here and in CopyToPelrinixEntity.
        /// </summary>
        protected override BEMasterTms CopyToAPEntity(BusinessEntity.BEMasterTms be, BEMasterTms ap)
        {
            // The base copy runs before the field overwrites, so any field the base sets that also
            // appears below ends up with the value assigned here.
            var apEntity = base.CopyToAPEntity(be, ap);
            // The outgoing version is always 4 and does not depend on the internal entity.
            // CopyToPelrinixEntity copies the version back from the interface entity instead, so the
            // two directions are not symmetric.
            apEntity.BEVersion = 4;
            // The interface code property is filled from the internal TorihikisakiCode, which is
            // the same field that CreateCondition and CopyToPelrinixCondition use when filtering
            // by code.
            apEntity.TokuisakiCode = be.TorihikisakiCode;
            apEntity.AitesakiId = be.AitesakiId;
            apEntity.TokuisakiMei1 = be.TorihikisakiMei1;
            apEntity.TokuisakiMei2 = be.TorihikisakiMei2;
            apEntity.AitesakiKeisyo = be.AitesakiKeisyo;
            apEntity.KanaSakuin = be.KanaSakuin;
            apEntity.YubinBango = be.YubinBango;
            apEntity.Jyusyo1 = be.Jyusyo1;
            apEntity.Jyusyo2 = be.Jyusyo2;
            apEntity.AitesakiTelNo = be.AitesakiTelNo;
            apEntity.AitesakiFaxNo = be.AitesakiFaxNo;
            apEntity.AitesakiMailAddress = be.AitesakiMailAddress;
            apEntity.KigyoCode1 = be.KigyoCode1;
            apEntity.KigyoCode2 = be.KigyoCode2;
            apEntity.HojinBango = be.HojinBango;
            apEntity.SenpoTantosyaId = be.SenpoTantosyaId;
            apEntity.SenpoTantosyaMei = be.SenpoTantosyaMei;
            apEntity.TantoBusyo = be.TantoBusyo;
            apEntity.Yakusyoku = be.Yakusyoku;
            apEntity.SenpoTantosyaKeisyo = be.SenpoTantosyaKeisyo;
            apEntity.SenpoTantosyaTelNo = be.SenpoTantosyaTelNo;
            apEntity.SenpoTantosyaFaxNo = be.SenpoTantosyaFaxNo;
            apEntity.KeitaiTelNo = be.KeitaiTelNo;
            apEntity.SenpoTantosyaMailAddress = be.SenpoTantosyaMailAddress;
            apEntity.TokuisakiKubun1 = be.TorihikisakiKubun1;
            apEntity.TokuisakiKubun2 = be.TorihikisakiKubun2;
            apEntity.TokuisakiKubun3 = be.TorihikisakiKubun3;
            apEntity.TokuisakiKubun4 = be.TorihikisakiKubun4;
            apEntity.TokuisakiKubun5 = be.TorihikisakiKubun5;
            apEntity.Syutantosya = be.Syutantosya;
            apEntity.SyuBumon = be.SyuBumon;
            // Internal fields are assigned straight to the Enum-suffixed properties, so each pair
            // must have the same type or a conversion the compiler accepts without a cast; a type
            // change on either side breaks this line at compile time.
            apEntity.TekiyoBaikaNoEnum = be.TekiyoBaikaNo;
            apEntity.Kakeritsu = be.Kakeritsu;
            apEntity.JissekiKanriEnum = be.JissekiKanri;
            apEntity.UriagebiInjiEnum = be.UriagebiInji;
            apEntity.ZeiKansanEnum = be.ZeiKansan;
            apEntity.UritankaKansanEnum = be.UritankaKansan;
            apEntity.NohinsyoYoshi = be.NohinsyoYoshi;
            apEntity.NohinsyoSyameiEnum = be.NohinsyoSyamei;
            apEntity.SyatenCode = be.SyatenCode;
            apEntity.BunruiCode = be.BunruiCode;
            apEntity.DenpyoKubun = be.DenpyoKubun;
            apEntity.StoreTorihikisakiCode = be.StoreTorihikisakiCode;
            apEntity.SeikyusakiCode = be.SeikyusakiCode;
            apEntity.SeikyuShimebi = be.SeikyuShimebi;
            apEntity.YoshinGendogaku = be.YoshinGendogaku;
            apEntity.UrikakekinZandaka = be.UrikakekinZandaka;
            apEntity.KingakuHasuEnum = be.KingakuHasu;
            apEntity.SyohizeiHasuEnum = be.SyohizeiHasu;
            apEntity.SyohizeiTsuchiEnum = be.SyohizeiTsuchi;
            apEntity.SeikyusyoYoshi = be.SeikyusyoYoshi;
            apEntity.SeikyusyoSyameiEnum = be.SeikyusyoSyamei;
            apEntity.KaisyuSyubetsu1Enum = be.KaisyuSyubetsu1;
            apEntity.KaisyuSyubetsu2Enum = be.KaisyuSyubetsu2;
            apEntity.SyubetsuKyokaigaku = be.SyubetsuKyokaigaku;
            apEntity.Kaisyubi = be.Kaisyubi;
            apEntity.KaisyuHohoEnum = be.KaisyuHoho;
            apEntity.KozaId = be.KozaId;
            apEntity.Comment = be.Comment;
            apEntity.ShiyoKubunEnum = be.ShiyoKubun;
            // These are the audit fields of the main record. The Aitesaki and SenpoTantosya groups
            // below have their own audit fields, and each group is copied separately, so the three
            // sets of values can differ.
            apEntity.TorokuUser = be.TorokuUser;
            apEntity.TorokuProgram = be.TorokuProgram;
            apEntity.Torokubi = be.Torokubi;
            apEntity.KosinUser = be.KosinUser;
            apEntity.KosinProgram = be.KosinProgram;
            apEntity.Kosinbi = be.Kosinbi;
            // The main record has three spare fields of each type: Short, Int, Decimal and String.
            apEntity.TokuisakiYobiShort1 = be.TorihikisakiYobiShort1;
            apEntity.TokuisakiYobiShort2 = be.TorihikisakiYobiShort2;
            apEntity.TokuisakiYobiShort3 = be.TorihikisakiYobiShort3;
            apEntity.TokuisakiYobiInt1 = be.TorihikisakiYobiInt1;
            apEntity.TokuisakiYobiInt2 = be.TorihikisakiYobiInt2;
            apEntity.TokuisakiYobiInt3 = be.TorihikisakiYobiInt3;
            apEntity.TokuisakiYobiDecimal1 = be.TorihikisakiYobiDecimal1;
            apEntity.TokuisakiYobiDecimal2 = be.TorihikisakiYobiDecimal2;
            apEntity.TokuisakiYobiDecimal3 = be.TorihikisakiYobiDecimal3;
            apEntity.TokuisakiYobiString1 = be.TorihikisakiYobiString1;
            apEntity.TokuisakiYobiString2 = be.TorihikisakiYobiString2;
            apEntity.TokuisakiYobiString3 = be.TorihikisakiYobiString3;
            // The five flag fields follow the Enum-suffix rule, and CopyToPelrinixEntity reverses
            // each of them.
            apEntity.IsTmsflgEnum = be.IsTmsflg;
            apEntity.IsRmsflgEnum = be.IsRmsflg;
            apEntity.IsXmsflgEnum = be.IsXmsflg;
            apEntity.IsYmsflgEnum = be.IsYmsflg;
            apEntity.IsZeroflgEnum = be.IsZeroflg;


            apEntity.AitesakiTorokuUser = be.AitesakiTorokuUser;
            apEntity.AitesakiTorokuProgram = be.AitesakiTorokuProgram;
            apEntity.AitesakiTorokubi = be.AitesakiTorokubi;
            apEntity.AitesakiKosinUser = be.AitesakiKosinUser;
            apEntity.AitesakiKosinProgram = be.AitesakiKosinProgram;
            apEntity.AitesakiKosinbi = be.AitesakiKosinbi;
            // The Aitesaki spare fields are narrower than the main record's: one Short, one Int
            // and one Decimal, but three String fields. The SenpoTantosya group below has the same
            // layout.
            apEntity.AitesakiYobiShort1 = be.AitesakiYobiShort1;
            apEntity.AitesakiYobiInt1 = be.AitesakiYobiInt1;
            apEntity.AitesakiYobiDecimal1 = be.AitesakiYobiDecimal1;
            apEntity.AitesakiYobiString1 = be.AitesakiYobiString1;
            apEntity.AitesakiYobiString2 = be.AitesakiYobiString2;
            apEntity.AitesakiYobiString3 = be.AitesakiYobiString3;



            apEntity.SenpoTantosyaTorokuUser = be.SenpoTantosyaTorokuUser;
            apEntity.SenpoTantosyaTorokuProgram = be.SenpoTantosyaTorokuProgram;
            apEntity.SenpoTantosyaTorokubi = be.SenpoTantosyaTorokubi;
            apEntity.SenpoTantosyaKosinUser = be.SenpoTantosyaKosinUser;
            apEntity.SenpoTantosyaKosinProgram = be.SenpoTantosyaKosinProgram;
            apEntity.SenpoTantosyaKosinbi = be.SenpoTantosyaKosinbi;
            apEntity.SenpoTantosyaYobiShort1 = be.SenpoTantosyaYobiShort1;
            apEntity.SenpoTantosyaYobiInt1 = be.SenpoTantosyaYobiInt1;
            apEntity.SenpoTantosyaYobiDecimal1 = be.SenpoTantosyaYobiDecimal1;
            apEntity.SenpoTantosyaYobiString1 = be.SenpoTantosyaYobiString1;
            apEntity.SenpoTantosyaYobiString2 = be.SenpoTantosyaYobiString2;
            apEntity.SenpoTantosyaYobiString3 = be.SenpoTantosyaYobiString3;

            // The internal value is converted to IntDate by an explicit cast. CopyToPelrinixEntity
            // reverses it with an int cast, so the two conversions have to stay in step.
            apEntity.SeikyuKikanToIntDate = (IntDate)be.SeikyuKikanTo;
            // These balance fields reach the caller only when the proxy returned them, which
            // FindCore requests by turning IsWithTokuisakiZandaka on.
            apEntity.SeikyuZandaka = be.SeikyuZandaka;
            apEntity.SeikyugoNyukin = be.SeikyugoNyukin;
            apEntity.MiseikyuUriage = be.MiseikyuUriage;
            apEntity.ZandakaKosinbi = be.ZandakaKosinbi;
            apEntity.OkurijyoYoshi = be.OkurijyoYoshi;
            apEntity.KyujitsuTaioEnum = be.KyujitsuTaio;
            // Here the interface property has an Id suffix instead of Enum. It breaks the usual
            // naming pattern, and CopyToPelrinixEntity has to map it back to KyujitsuCalendar
            // under that name.
            apEntity.KyujitsuCalendarId = be.KyujitsuCalendar;




            // The object returned is the one the base copy produced, carrying every overwrite
            // above.
            return apEntity;
        }

        /// <summary>
        /// Reverses CopyToAPEntity for incoming interface records. Each assignment undoes one line
        /// of the outgoing method, in the same order, which makes the two lists easy to check
        /// against each other. A field missing from either list does not survive a round trip.
        /// </summary>
        protected override BusinessEntity.BEMasterTms CopyToPelrinixEntity(BEMasterTms ap, BusinessEntity.BEMasterTms be)
        {
            // The base result is overwritten field by field, as in the outgoing direction, so the
            // values assigned here take precedence over anything the base filled in.
            var e = base.CopyToPelrinixEntity(ap, be);
            e.BEVersion = ap.BEVersion;
            // The interface TokuisakiCode becomes the internal TorihikisakiCode, the key the
            // proxy's create, modify and erase calls receive inside each record.
            e.TorihikisakiCode = ap.TokuisakiCode;
            e.AitesakiId = ap.AitesakiId;
            e.TorihikisakiMei1 = ap.TokuisakiMei1;
            e.TorihikisakiMei2 = ap.TokuisakiMei2;
            e.AitesakiKeisyo = ap.AitesakiKeisyo;
            e.KanaSakuin = ap.KanaSakuin;
            e.YubinBango = ap.YubinBango;
            e.Jyusyo1 = ap.Jyusyo1;
            e.Jyusyo2 = ap.Jyusyo2;
            e.AitesakiTelNo = ap.AitesakiTelNo;
            e.AitesakiFaxNo = ap.AitesakiFaxNo;
            e.AitesakiMailAddress = ap.AitesakiMailAddress;
            e.KigyoCode1 = ap.KigyoCode1;
            e.KigyoCode2 = ap.KigyoCode2;
            e.HojinBango = ap.HojinBango;
            e.SenpoTantosyaId = ap.SenpoTantosyaId;
            e.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            e.TantoBusyo = ap.TantoBusyo;
            e.Yakusyoku = ap.Yakusyoku;
            e.SenpoTantosyaKeisyo = ap.SenpoTantosyaKeisyo;
            e.SenpoTantosyaTelNo = ap.SenpoTantosyaTelNo;
            e.SenpoTantosyaFaxNo = ap.SenpoTantosyaFaxNo;
            e.KeitaiTelNo = ap.KeitaiTelNo;
            e.SenpoTantosyaMailAddress = ap.SenpoTantosyaMailAddress;
            e.TorihikisakiKubun1 = ap.TokuisakiKubun1;
            e.TorihikisakiKubun2 = ap.TokuisakiKubun2;
            e.TorihikisakiKubun3 = ap.TokuisakiKubun3;
            e.TorihikisakiKubun4 = ap.TokuisakiKubun4;
            e.TorihikisakiKubun5 = ap.TokuisakiKubun5;
            e.Syutantosya = ap.Syutantosya;
            e.SyuBumon = ap.SyuBumon;
            // Enum-suffixed interface properties flow back into the plain internal fields; as in
            // the outgoing direction, both sides must have compatible types.
            e.TekiyoBaikaNo = ap.TekiyoBaikaNoEnum;
            e.Kakeritsu = ap.Kakeritsu;
            e.JissekiKanri = ap.JissekiKanriEnum;
            e.UriagebiInji = ap.UriagebiInjiEnum;
            e.ZeiKansan = ap.ZeiKansanEnum;
            e.UritankaKansan = ap.UritankaKansanEnum;
            e.NohinsyoYoshi = ap.NohinsyoYoshi;
            e.NohinsyoSyamei = ap.NohinsyoSyameiEnum;
            e.SyatenCode = ap.SyatenCode;
            e.BunruiCode = ap.BunruiCode;
            e.DenpyoKubun = ap.DenpyoKubun;
            e.StoreTorihikisakiCode = ap.StoreTorihikisakiCode;
            e.SeikyusakiCode = ap.SeikyusakiCode;
            e.SeikyuShimebi = ap.SeikyuShimebi;
            e.YoshinGendogaku = ap.YoshinGendogaku;
            e.UrikakekinZandaka = ap.UrikakekinZandaka;
            e.KingakuHasu = ap.KingakuHasuEnum;
            e.SyohizeiHasu = ap.SyohizeiHasuEnum;
            e.SyohizeiTsuchi = ap.SyohizeiTsuchiEnum;
            e.SeikyusyoYoshi = ap.SeikyusyoYoshi;
            e.SeikyusyoSyamei = ap.SeikyusyoSyameiEnum;
            e.KaisyuSyubetsu1 = ap.KaisyuSyubetsu1Enum;
            e.KaisyuSyubetsu2 = ap.KaisyuSyubetsu2Enum;
            e.SyubetsuKyokaigaku = ap.SyubetsuKyokaigaku;
            e.Kaisyubi = ap.Kaisyubi;
            e.KaisyuHoho = ap.KaisyuHohoEnum;
            e.KozaId = ap.KozaId;
            e.Comment = ap.Comment;
            e.ShiyoKubun = ap.ShiyoKubunEnum;
            e.TorokuUser = ap.TorokuUser;
            e.TorokuProgram = ap.TorokuProgram;
            e.Torokubi = ap.Torokubi;
            e.KosinUser = ap.KosinUser;
            e.KosinProgram = ap.KosinProgram;
            e.Kosinbi = ap.Kosinbi;
            e.TorihikisakiYobiShort1 = ap.TokuisakiYobiShort1;
            e.TorihikisakiYobiShort2 = ap.TokuisakiYobiShort2;
            e.TorihikisakiYobiShort3 = ap.TokuisakiYobiShort3;
            e.TorihikisakiYobiInt1 = ap.TokuisakiYobiInt1;
            e.TorihikisakiYobiInt2 = ap.TokuisakiYobiInt2;
            e.TorihikisakiYobiInt3 = ap.TokuisakiYobiInt3;
            e.TorihikisakiYobiDecimal1 = ap.TokuisakiYobiDecimal1;
            e.TorihikisakiYobiDecimal2 = ap.TokuisakiYobiDecimal2;
            e.TorihikisakiYobiDecimal3 = ap.TokuisakiYobiDecimal3;
            e.TorihikisakiYobiString1 = ap.TokuisakiYobiString1;
            e.TorihikisakiYobiString2 = ap.TokuisakiYobiString2;
            e.TorihikisakiYobiString3 = ap.TokuisakiYobiString3;
            e.IsTmsflg = ap.IsTmsflgEnum;
            e.IsRmsflg = ap.IsRmsflgEnum;
            e.IsXmsflg = ap.IsXmsflgEnum;
            e.IsYmsflg = ap.IsYmsflgEnum;
            e.IsZeroflg = ap.IsZeroflgEnum;
            // The Aitesaki and SenpoTantosya audit fields are taken from the interface record and
            // not regenerated, so whatever the caller sends reaches the proxy unchanged.
            e.AitesakiTorokuUser = ap.AitesakiTorokuUser;
            e.AitesakiTorokuProgram = ap.AitesakiTorokuProgram;
            e.AitesakiTorokubi = ap.AitesakiTorokubi;
            e.AitesakiKosinUser = ap.AitesakiKosinUser;
            e.AitesakiKosinProgram = ap.AitesakiKosinProgram;
            e.AitesakiKosinbi = ap.AitesakiKosinbi;
            e.AitesakiYobiShort1 = ap.AitesakiYobiShort1;
            e.AitesakiYobiInt1 = ap.AitesakiYobiInt1;
            e.AitesakiYobiDecimal1 = ap.AitesakiYobiDecimal1;
            e.AitesakiYobiString1 = ap.AitesakiYobiString1;
            e.AitesakiYobiString2 = ap.AitesakiYobiString2;
            e.AitesakiYobiString3 = ap.AitesakiYobiString3;
            e.SenpoTantosyaTorokuUser = ap.SenpoTantosyaTorokuUser;
            e.SenpoTantosyaTorokuProgram = ap.SenpoTantosyaTorokuProgram;
            e.SenpoTantosyaTorokubi = ap.SenpoTantosyaTorokubi;
            e.SenpoTantosyaKosinUser = ap.SenpoTantosyaKosinUser;
            e.SenpoTantosyaKosinProgram = ap.SenpoTantosyaKosinProgram;
            e.SenpoTantosyaKosinbi = ap.SenpoTantosyaKosinbi;
            e.SenpoTantosyaYobiShort1 = ap.SenpoTantosyaYobiShort1;
            e.SenpoTantosyaYobiInt1 = ap.SenpoTantosyaYobiInt1;
            e.SenpoTantosyaYobiDecimal1 = ap.SenpoTantosyaYobiDecimal1;
            e.SenpoTantosyaYobiString1 = ap.SenpoTantosyaYobiString1;
            e.SenpoTantosyaYobiString2 = ap.SenpoTantosyaYobiString2;
            e.SenpoTantosyaYobiString3 = ap.SenpoTantosyaYobiString3;
            e.SeikyuKikanTo = (int)(ap.SeikyuKikanToIntDate);
            e.SeikyuZandaka = ap.SeikyuZandaka;
            e.SeikyugoNyukin = ap.SeikyugoNyukin;
            e.MiseikyuUriage = ap.MiseikyuUriage;
            e.ZandakaKosinbi = ap.ZandakaKosinbi;
            e.OkurijyoYoshi = ap.OkurijyoYoshi;
            e.KyujitsuTaio = ap.KyujitsuTaioEnum;
            // The Id-suffixed property maps back to KyujitsuCalendar, which closes the one naming
            // exception in the outgoing copy.
            e.KyujitsuCalendar = ap.KyujitsuCalendarId;
            return e;
        }

        /// <summary>
        /// Builds an internal condition from raw query parameters, starting from the base result.
        /// Two keys can set the code, and both write to the same field.
        /// </summary>
        protected override BusinessEntity.BEMasterTmsCondition CreateCondition(NameValueCollection query)
        {
            var bec = base.CreateCondition(query);
            // A key that is present with an empty value passes the null check but fails
            // IsNullOrEmpty, so the code the base produced stays in place.
            if (query["TokuisakiCode"] != null)
            {
                string tokuisakiCode = PelrinixAccessorCore.GetString(query, "TokuisakiCode");
                if (!string.IsNullOrEmpty(tokuisakiCode))
                {
                    bec.TorihikisakiCode = tokuisakiCode;
                }
            }
            // Code is checked after TokuisakiCode, so it wins when both are present and not empty.
            // For example, TokuisakiCode=A together with Code=B leaves TorihikisakiCode set to B.
            if (query["Code"] != null)
            {
                string code = PelrinixAccessorCore.GetString(query, "Code");
                if (!string.IsNullOrEmpty(code))
                {
                    bec.TorihikisakiCode = code;
                }
            }

            // BEconditionクラス独自の条件部
            bec.LedgeOrderBy = BusinessEntity.BEMasterTmsCondition.LedgeOrderByType.OrderByCode;
            // The ordering above and this flag are set on every call, replacing whatever the base
            // condition held, so a query string cannot change either of them.
            bec.ParentFlg = OnOffType.Off;


            return bec;
        }

        /// <summary>
        /// Maps the interface condition onto the internal one, starting from the base copy. Each
        /// criterion is copied only when it is marked as in use, so a criterion that is not in use
        /// leaves the base value alone. Strings count as in use when they are not empty, and enum,
        /// numeric and set-based criteria count as in use when their operator is not None.
        /// </summary>
        protected override BusinessEntity.BEMasterTmsCondition CopyToPelrinixCondition(BusinessEntity.BEMasterTmsCondition be, BEMasterTmsCondition ap)
        {
            // The version is copied from the interface condition, the same way
            // CopyToPelrinixEntity copies it for records.
            var bec = base.CopyToPelrinixCondition(be, ap);
            bec.BEVersion = ap.BEVersion;
            // Single, Collection and Operator are copied as a set whenever the operator is set.
            // The internal condition therefore gets the single value and the list together, with
            // the operator that goes with them.
            if (ap.TokuisakiCodeCondition.Operator != 0)
            {
                bec.TorihikisakiCode = ap.TokuisakiCodeCondition.Single;
                bec.TorihikisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
                bec.TorihikisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
            }
            // A string criterion needs a non-empty value. An operator sent with an empty name is
            // dropped, and the name fields keep whatever the base set.
            if (!string.IsNullOrEmpty(ap.TokuisakiMei))
            {
                bec.TorihikisakiMei1 = ap.TokuisakiMei;
                bec.TorihikisakiMei1Operator = ap.TokuisakiMeiOperator;

                //BEconditionのTorihikisakiMei2 = BEconditionのTorihikisakiMei1 and BEconditionのTorihikisakiMei2
                bec.TorihikisakiMei2 = ap.TokuisakiMei;
                bec.TorihikisakiMei2Operator = ap.TokuisakiMeiOperator;

            }
            if (!string.IsNullOrEmpty(ap.KanaSakuin))
            {
                bec.KanaSakuin = ap.KanaSakuin;
                bec.KanaSakuinOperator = ap.KanaSakuinOperator;
            }
            // An enum value has no empty state, so the operator decides whether it is used. If
            // ShiyoKubunOperator is None, ShiyoKubun keeps the base value even when ShiyoKubunEnum
            // holds something other than its default.
            if (ap.ShiyoKubunOperator != WhereQueryOperator.None)
            {
                bec.ShiyoKubun = ap.ShiyoKubunEnum;
                bec.ShiyoKubunOperator = ap.ShiyoKubunOperator;
            }

            if (!string.IsNullOrEmpty(ap.YubinBango))
            {
                bec.YubinBango = ap.YubinBango;
                bec.YubinBangoOperator = ap.YubinBangoOperator;
            }
            // One address criterion is written to both Jyusyo1 and Jyusyo2 with the same operator,
            // just as the name criterion fills both name fields.
            if (!string.IsNullOrEmpty(ap.Jyusyo))
            {
                bec.Jyusyo1 = ap.Jyusyo;
                bec.Jyusyo1Operator = ap.JyusyoOperator;

                bec.Jyusyo2 = ap.Jyusyo;
                bec.Jyusyo2Operator = ap.JyusyoOperator;

            }
            if (!string.IsNullOrEmpty(ap.AitesakiTelNo))
            {
                bec.AitesakiTelNo = ap.AitesakiTelNo;
                bec.AitesakiTelNoOperator = ap.AitesakiTelNoOperator;
            }
            if (!string.IsNullOrEmpty(ap.AitesakiFaxNo))
            {
                bec.AitesakiFaxNo = ap.AitesakiFaxNo;
                bec.AitesakiFaxNoOperator = ap.AitesakiFaxNoOperator;
            }
            if (!string.IsNullOrEmpty(ap.HojinBango))
            {
                bec.HojinBango = ap.HojinBango;
                bec.HojinBangoOperator = ap.HojinBangoOperator;
            }
            // Each of the five Kubun criteria copies a single value, a collection and an operator
            // when its operator is not None. Kubun3 is mapped only from the Kubun3 criterion, for
            // example, so the numbers line up one to one.
            if (ap.TokuisakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                bec.TorihikisakiKubun1 = ap.TokuisakiKubun1Condition.Single;
                bec.TorihikisakiKubun1Collection = ap.TokuisakiKubun1Condition.Collection;
                bec.TorihikisakiKubun1Operator = ap.TokuisakiKubun1Condition.Operator;
            }
            if (ap.TokuisakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                bec.TorihikisakiKubun2 = ap.TokuisakiKubun2Condition.Single;
                bec.TorihikisakiKubun2Collection = ap.TokuisakiKubun2Condition.Collection;
                bec.TorihikisakiKubun2Operator = ap.TokuisakiKubun2Condition.Operator;
            }
            if (ap.TokuisakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                bec.TorihikisakiKubun3 = ap.TokuisakiKubun3Condition.Single;
                bec.TorihikisakiKubun3Collection = ap.TokuisakiKubun3Condition.Collection;
                bec.TorihikisakiKubun3Operator = ap.TokuisakiKubun3Condition.Operator;
            }
            if (ap.TokuisakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                bec.TorihikisakiKubun4 = ap.TokuisakiKubun4Condition.Single;
                bec.TorihikisakiKubun4Collection = ap.TokuisakiKubun4Condition.Collection;
                bec.TorihikisakiKubun4Operator = ap.TokuisakiKubun4Condition.Operator;
            }
            if (ap.TokuisakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                bec.TorihikisakiKubun5 = ap.TokuisakiKubun5Condition.Single;
                bec.TorihikisakiKubun5Collection = ap.TokuisakiKubun5Condition.Collection;
                bec.TorihikisakiKubun5Operator = ap.TokuisakiKubun5Condition.Operator;
            }
            // The staff and department criteria use the same three-part Condition shape as the
            // codes, so they can match a single value or a set.
            if (ap.SyutantosyaCondition.Operator != WhereQueryOperator.None)
            {
                bec.Syutantosya = ap.SyutantosyaCondition.Single;
                bec.SyutantosyaCollection = ap.SyutantosyaCondition.Collection;
                bec.SyutantosyaOperator = ap.SyutantosyaCondition.Operator;
            }
            if (ap.SyuBumonCondition.Operator != WhereQueryOperator.None)
            {
                bec.SyuBumon = ap.SyuBumonCondition.Single;
                bec.SyuBumonCollection = ap.SyuBumonCondition.Collection;
                bec.SyuBumonOperator = ap.SyuBumonCondition.Operator;
            }
            if (ap.TekiyoBaikaNoOperator != WhereQueryOperator.None)
            {
                bec.TekiyoBaikaNo = ap.TekiyoBaikaNoEnum;
                bec.TekiyoBaikaNoOperator = ap.TekiyoBaikaNoOperator;
            }
            // Kakeritsu is a plain value and not an enum, so its operator is the only sign that
            // the criterion is in use.
            if (ap.KakeritsuOperator != WhereQueryOperator.None)
            {
                bec.Kakeritsu = ap.Kakeritsu;
                bec.KakeritsuOperator = ap.KakeritsuOperator;
            }
            if (ap.ZeiKansanOperator != WhereQueryOperator.None)
            {
                bec.ZeiKansan = ap.ZeiKansanEnum;
                bec.ZeiKansanOperator = ap.ZeiKansanOperator;
            }
            if (ap.JissekiKanriOperator != WhereQueryOperator.None)
            {
                bec.JissekiKanri = ap.JissekiKanriEnum;
                bec.JissekiKanriOperator = ap.JissekiKanriOperator;
            }
            if (ap.UriagebiInjiOperator != WhereQueryOperator.None)
            {
                bec.UriagebiInji = ap.UriagebiInjiEnum;
                bec.UriagebiInjiOperator = ap.UriagebiInjiOperator;
            }

            if (ap.UritankaKansanOperator != WhereQueryOperator.None)
            {
                bec.UritankaKansan = ap.UritankaKansanEnum;
                bec.UritankaKansanOperator = ap.UritankaKansanOperator;
            }
            if (ap.SeikyusakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                bec.SeikyusakiCode = ap.SeikyusakiCodeCondition.Single;
                bec.SeikyusakiCodeCollection = ap.SeikyusakiCodeCondition.Collection;
                bec.SeikyusakiCodeOperator = ap.SeikyusakiCodeCondition.Operator;
            }
            if (ap.SeikyuShimebiCondition.Operator != WhereQueryOperator.None)
            {
                bec.SeikyuShimebi = ap.SeikyuShimebiCondition.Single;
                bec.SeikyuShimebiCollection = ap.SeikyuShimebiCondition.Collection;
                bec.SeikyuShimebiOperator = ap.SeikyuShimebiCondition.Operator;
            }
            if (ap.KingakuHasuOperator != WhereQueryOperator.None)
            {
                bec.KingakuHasu = ap.KingakuHasuEnum;
                bec.KingakuHasuOperator = ap.KingakuHasuOperator;
            }

            if (ap.SyohizeiHasuOperator != WhereQueryOperator.None)
            {
                bec.SyohizeiHasu = ap.SyohizeiHasuEnum;
                bec.SyohizeiHasuOperator = ap.SyohizeiHasuOperator;
            }
            if (ap.SyohizeiTsuchiOperator != WhereQueryOperator.None)
            {
                bec.SyohizeiTsuchi = ap.SyohizeiTsuchiEnum;
                bec.SyohizeiTsuchiOperator = ap.SyohizeiTsuchiOperator;
            }
            // Only KaisyuSyubetsu1 is mapped. A KaisyuSyubetsu2 criterion in the interface
            // condition has no effect on the internal condition.
            if (ap.KaisyuSyubetsu1Operator != WhereQueryOperator.None)
            {
                bec.KaisyuSyubetsu1 = ap.KaisyuSyubetsu1Enum;
                bec.KaisyuSyubetsu1Operator = ap.KaisyuSyubetsu1Operator;
            }

            if (ap.KaisyubiOperator != WhereQueryOperator.None)
            {
                bec.Kaisyubi = ap.Kaisyubi;
                bec.KaisyubiOperator = ap.KaisyubiOperator;
            }
            if (ap.KaisyuHohoOperator != WhereQueryOperator.None)
            {
                bec.KaisyuHoho = ap.KaisyuHohoEnum;
                bec.KaisyuHohoOperator = ap.KaisyuHohoOperator;
            }
            // The update-date criterion uses the Condition shape, so it can carry a single value
            // or a collection along with the operator.
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                bec.Kosinbi = ap.KosinbiCondition.Single;
                bec.KosinbiCollection = ap.KosinbiCondition.Collection;
                bec.KosinbiOperator = ap.KosinbiCondition.Operator;
            }

            // Ordering and the parent flag are copied without any check, unlike the criteria
            // above. Whatever the interface condition holds, including its defaults, reaches the
            // internal condition.
            bec.LedgeOrderBy = ap.OrderTypeEnum;
            bec.ParentFlg = ap.ParentFlgEnum;

            // The comment criterion, like the other strings, is copied only when its value is not
            // empty.
            if (!string.IsNullOrEmpty(ap.Comment))
            {
                bec.Comment = ap.Comment;
                bec.CommentOperator = ap.CommentOperator;
            }



            return bec;
        }

         /// <summary>
         /// Locks the listed records through the proxy and returns an IntegratedResult. On success,
         /// BusinessValue holds XML of the lock entries and the locked records converted to
         /// interface form. On any other status, the business result's details are copied onto
         /// IntegratedResult, and no XML is produced.
         /// </summary>
         protected override IntegratedResult LockCore(List<BusinessEntity.BEMasterTms> targetList, NameValueCollection query)
        {

            // The exist-check setting comes from the query and is passed to BatchLockIntegration
            // unchanged.
            bool existCheck = GetExistCheck(query);

            BILockResult<BusinessEntity.BEMasterTms> res = CPH1500Factory.Create().BatchLockIntegration(CallerId, targetList, existCheck);
            // The result container is built on every call, but it is filled and serialized only
            // when the status is Success, so a failed lock never returns partial lock data.
            BILockMasterTmsResult lockResult = new BILockMasterTmsResult();
            if (res.Status == BusinessStatus.Success)
            {
                lockResult.ArrayOfBELock.AddRange(res.BELockList);
                // Locked records are converted to the interface form before serialization, so
                // callers receive the same renamed fields that a find would return.
                lockResult.ArrayOfBEMasterTms.AddRange(CopyToAPEntity(res.EntityList));
            }
            var iResult = new IntegratedResult();
            // This check repeats the status test above. The first one fills the container, and
            // this one decides between XML output and copying the failure.
            if (res.Status == BusinessStatus.Success)
            {
                iResult.BusinessValue = IntegrationHelper.SerializeToXml((object)lockResult);
            }
            else
            {
                // On failure, BusinessValue is not set, and FromBusinessResult copies the status
                // from the proxy result onto the outgoing result.
                iResult.FromBusinessResult(res);
            }
            return iResult;
        }

    }
}
