/*
 * Maps the Yms master entity between the internal BEMasterXYms and the AP-side BEMasterYms through
 * the hooks of the generic PelrinixAccessor base, with CPC1500Factory.Create() supplying the proxy
 * on every call. Searches are sent with include flags fixed by FindCore, and batch create, modify
 * and erase pick a whole-batch or per-item transaction method from a query option. The two entity
 * copy methods walk the same field list in opposite directions and also carry BEVersion. Query
 * strings and AP conditions both feed the internal condition, and a lock returns its result
 * serialized to XML.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// The internal and AP types have different names here, so no namespace prefix is needed to
    /// tell them apart.
    /// </summary>
    internal sealed class IntegrateYms : PelrinixAccessor<BEMasterXYms, BEMasterYms, BEMasterXYmsCondition, BEMasterYmsCondition>
    {
        #region define

        protected override string ProgramId
        {
            get { return "PA_YMS"; }
        }

        protected override string SymbolName
        {
            get { return "BCC15"; }
        }

        protected override string LockTableName
        {
            get { return "YMS"; }
        }

        protected override bool SupportInvoke
        {
            get { return true; }
        }

        protected override bool SupportInvoke_Lock
        {
            get { return true; }
        }

        #endregion

        #region 健診の作法

        /// <summary>
        /// Only TargetCode forms the lock key; TargetKubun is not part of it.
        /// </summary>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            return new MultipleKey(entity.TargetCode);
        }

        #endregion

        public IntegrateYms(string entityPath, String callerId)
            : base(entityPath, callerId)
        { }

        #region IIntegrator

        /// <summary>
        /// Four include flags are overwritten on every non-null condition, whatever the caller set:
        /// history and other names off, senpo tantosya and yobi komoku on. OrderBy is left alone,
        /// so the order is whatever the condition already carries. A null condition reaches
        /// FindIntegration unchanged.
        /// </summary>
        protected override BusinessEntityResult<List<BEMasterXYms>> FindCore(BEMasterXYmsCondition beCondition)
        {
            if (beCondition != null)
            {
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithMeisyoOther = OnOffType.Off;
                beCondition.IsWithSenpoTantosya = OnOffType.On;
                beCondition.IsWithYobiKomoku = OnOffType.On;
            }
            return CPC1500Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// The scope comes from the query, with Individual as the fallback passed in. Only Whole
        /// selects the WholeTransaction method; ModifyCore and EraseCore use the same test.
        /// </summary>
        protected override BEIntegrationResultList<BEMasterXYms> CreateCore(string entity, List<BEMasterXYms> targetList, NameValueCollection query)
        {
            var scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (scope == UriTransactionScope.Whole)
            {
                return CPC1500Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList);
            }
            return CPC1500Factory.Create().BatchCreateIntegration(this.CallerId, targetList);
        }

        protected override BEIntegrationResultList<BEMasterXYms> ModifyCore(string entity, List<BEMasterXYms> targetList, NameValueCollection query)
        {
            var scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (scope == UriTransactionScope.Whole)
            {
                return CPC1500Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList);
            }
            return CPC1500Factory.Create().BatchModifyIntegration(this.CallerId, targetList);
        }

        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<BEMasterXYms> targetList, NameValueCollection query)
        {
            var scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (scope == UriTransactionScope.Whole)
            {
                return CPC1500Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
            }
            return CPC1500Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
        }

        protected override BEMasterYms CopyToAPEntity(BEMasterXYms be, BEMasterYms ap)
        {
            BEMasterYms entity = base.CopyToAPEntity(be, ap);

            // BEVersion on the AP side is always 2 here, while CopyToPelrinixEntity copies it back
            // as given. An internal entity holding any other version therefore returns from a
            // round trip with 2.
            entity.BEVersion = 2;
            // The internal TorihikisakiCode and its name and spare fields are exposed under
            // Chokusosaki names; CopyToPelrinixEntity must keep the reverse mapping symmetrical.
            entity.ChokusosakiCode = be.TorihikisakiCode;
            // Fields from AitesakiId through HojinBango keep the same name on both sides and are
            // copied as they stand.
            entity.AitesakiId = be.AitesakiId;
            entity.ChokusosakiMei1 = be.TorihikisakiMei1;
            entity.ChokusosakiMei2 = be.TorihikisakiMei2;
            entity.AitesakiKeisyo = be.AitesakiKeisyo;
            entity.KanaSakuin = be.KanaSakuin;
            entity.YubinBango = be.YubinBango;
            entity.Jyusyo1 = be.Jyusyo1;
            entity.Jyusyo2 = be.Jyusyo2;
            entity.AitesakiTelNo = be.AitesakiTelNo;
            entity.AitesakiFaxNo = be.AitesakiFaxNo;
            entity.AitesakiMailAddress = be.AitesakiMailAddress;
            entity.KigyoCode1 = be.KigyoCode1;
            entity.KigyoCode2 = be.KigyoCode2;
            entity.HojinBango = be.HojinBango;
            entity.SenpoTantosyaId = be.SenpoTantosyaId;
            entity.SenpoTantosyaMei = be.SenpoTantosyaMei;
            entity.TantoBusyo = be.TantoBusyo;
            entity.Yakusyoku = be.Yakusyoku;
            entity.SenpoTantosyaKeisyo = be.SenpoTantosyaKeisyo;
            entity.SenpoTantosyaTelNo = be.SenpoTantosyaTelNo;
            entity.SenpoTantosyaFaxNo = be.SenpoTantosyaFaxNo;
            entity.KeitaiTelNo = be.KeitaiTelNo;
            entity.SenpoTantosyaMailAddress = be.SenpoTantosyaMailAddress;
            entity.TokuisakiCode = be.TokuisakiCode;
            entity.Comment = be.Comment;
            // The AP side holds ShiyoKubun in an Enum-suffixed property, and the reverse copy
            // reads ShiyoKubunEnum, so the pair must be renamed together.
            entity.ShiyoKubunEnum = be.ShiyoKubun;
            entity.TorokuUser = be.TorokuUser;
            entity.TorokuProgram = be.TorokuProgram;
            entity.Torokubi = be.Torokubi;
            entity.KosinUser = be.KosinUser;
            entity.KosinProgram = be.KosinProgram;
            entity.Kosinbi = be.Kosinbi;
            entity.ChokusosakiYobiShort1 = be.TorihikisakiYobiShort1;
            entity.ChokusosakiYobiInt1 = be.TorihikisakiYobiInt1;
            entity.ChokusosakiYobiDecimal1 = be.TorihikisakiYobiDecimal1;
            entity.ChokusosakiYobiString1 = be.TorihikisakiYobiString1;
            entity.ChokusosakiYobiString2 = be.TorihikisakiYobiString2;
            entity.ChokusosakiYobiString3 = be.TorihikisakiYobiString3;
            // The five flag fields likewise move into Enum-suffixed AP properties, mirrored one
            // for one in CopyToPelrinixEntity.
            entity.IsTmsflgEnum = be.IsTmsflg;
            entity.IsRmsflgEnum = be.IsRmsflg;
            entity.IsXmsflgEnum = be.IsXmsflg;
            entity.IsYmsflgEnum = be.IsYmsflg;
            entity.IsZeroflgEnum = be.IsZeroflg;
            // The registration, update and spare fields of the Aitesaki and SenpoTantosya parts
            // are copied one to one, separately from the entity-level TorokuUser to Kosinbi set
            // above.
            entity.AitesakiTorokuUser = be.AitesakiTorokuUser;
            entity.AitesakiTorokuProgram = be.AitesakiTorokuProgram;
            entity.AitesakiTorokubi = be.AitesakiTorokubi;
            entity.AitesakiKosinUser = be.AitesakiKosinUser;
            entity.AitesakiKosinProgram = be.AitesakiKosinProgram;
            entity.AitesakiKosinbi = be.AitesakiKosinbi;
            entity.AitesakiYobiShort1 = be.AitesakiYobiShort1;
            entity.AitesakiYobiInt1 = be.AitesakiYobiInt1;
            entity.AitesakiYobiDecimal1 = be.AitesakiYobiDecimal1;
            entity.AitesakiYobiString1 = be.AitesakiYobiString1;
            entity.AitesakiYobiString2 = be.AitesakiYobiString2;
            entity.AitesakiYobiString3 = be.AitesakiYobiString3;
            entity.SenpoTantosyaTorokuUser = be.SenpoTantosyaTorokuUser;
            entity.SenpoTantosyaTorokuProgram = be.SenpoTantosyaTorokuProgram;
            entity.SenpoTantosyaTorokubi = be.SenpoTantosyaTorokubi;
            entity.SenpoTantosyaKosinUser = be.SenpoTantosyaKosinUser;
            entity.SenpoTantosyaKosinProgram = be.SenpoTantosyaKosinProgram;
            entity.SenpoTantosyaKosinbi = be.SenpoTantosyaKosinbi;
            entity.SenpoTantosyaYobiShort1 = be.SenpoTantosyaYobiShort1;
            entity.SenpoTantosyaYobiInt1 = be.SenpoTantosyaYobiInt1;
            entity.SenpoTantosyaYobiDecimal1 = be.SenpoTantosyaYobiDecimal1;
            entity.SenpoTantosyaYobiString1 = be.SenpoTantosyaYobiString1;
            entity.SenpoTantosyaYobiString2 = be.SenpoTantosyaYobiString2;
            entity.SenpoTantosyaYobiString3 = be.SenpoTantosyaYobiString3;

            return entity;
        }

        /// <summary>
        /// Mirrors CopyToAPEntity: the base copy runs first, then each field set there is read
        /// back. A field present in only one of the two methods is lost on a round trip.
        /// </summary>
        protected override BEMasterXYms CopyToPelrinixEntity(BEMasterYms ap, BEMasterXYms be)
        {
            BEMasterXYms entity = base.CopyToPelrinixEntity(ap, be);

            // BEVersion is taken from the AP entity as sent, not the constant used on the outbound
            // copy.
            entity.BEVersion = ap.BEVersion;
            entity.TorihikisakiCode = ap.ChokusosakiCode;
            entity.AitesakiId = ap.AitesakiId;
            entity.TorihikisakiMei1 = ap.ChokusosakiMei1;
            entity.TorihikisakiMei2 = ap.ChokusosakiMei2;
            entity.AitesakiKeisyo = ap.AitesakiKeisyo;
            entity.KanaSakuin = ap.KanaSakuin;
            entity.YubinBango = ap.YubinBango;
            entity.Jyusyo1 = ap.Jyusyo1;
            entity.Jyusyo2 = ap.Jyusyo2;
            entity.AitesakiTelNo = ap.AitesakiTelNo;
            entity.AitesakiFaxNo = ap.AitesakiFaxNo;
            entity.AitesakiMailAddress = ap.AitesakiMailAddress;
            entity.KigyoCode1 = ap.KigyoCode1;
            entity.KigyoCode2 = ap.KigyoCode2;
            entity.HojinBango = ap.HojinBango;
            entity.SenpoTantosyaId = ap.SenpoTantosyaId;
            entity.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            entity.TantoBusyo = ap.TantoBusyo;
            entity.Yakusyoku = ap.Yakusyoku;
            entity.SenpoTantosyaKeisyo = ap.SenpoTantosyaKeisyo;
            entity.SenpoTantosyaTelNo = ap.SenpoTantosyaTelNo;
            entity.SenpoTantosyaFaxNo = ap.SenpoTantosyaFaxNo;
            entity.KeitaiTelNo = ap.KeitaiTelNo;
            entity.SenpoTantosyaMailAddress = ap.SenpoTantosyaMailAddress;
            entity.TokuisakiCode = ap.TokuisakiCode;
            entity.Comment = ap.Comment;
            entity.ShiyoKubun = ap.ShiyoKubunEnum;
            entity.TorokuUser = ap.TorokuUser;
            entity.TorokuProgram = ap.TorokuProgram;
            entity.Torokubi = ap.Torokubi;
            entity.KosinUser = ap.KosinUser;
            entity.KosinProgram = ap.KosinProgram;
            entity.Kosinbi = ap.Kosinbi;
            entity.TorihikisakiYobiShort1 = ap.ChokusosakiYobiShort1;
            entity.TorihikisakiYobiInt1 = ap.ChokusosakiYobiInt1;
            entity.TorihikisakiYobiDecimal1 = ap.ChokusosakiYobiDecimal1;
            entity.TorihikisakiYobiString1 = ap.ChokusosakiYobiString1;
            entity.TorihikisakiYobiString2 = ap.ChokusosakiYobiString2;
            entity.TorihikisakiYobiString3 = ap.ChokusosakiYobiString3;
            entity.IsTmsflg = ap.IsTmsflgEnum;
            entity.IsRmsflg = ap.IsRmsflgEnum;
            entity.IsXmsflg = ap.IsXmsflgEnum;
            entity.IsYmsflg = ap.IsYmsflgEnum;
            entity.IsZeroflg = ap.IsZeroflgEnum;
            entity.AitesakiTorokuUser = ap.AitesakiTorokuUser;
            entity.AitesakiTorokuProgram = ap.AitesakiTorokuProgram;
            entity.AitesakiTorokubi = ap.AitesakiTorokubi;
            entity.AitesakiKosinUser = ap.AitesakiKosinUser;
            entity.AitesakiKosinProgram = ap.AitesakiKosinProgram;
            entity.AitesakiKosinbi = ap.AitesakiKosinbi;
            entity.AitesakiYobiShort1 = ap.AitesakiYobiShort1;
            entity.AitesakiYobiInt1 = ap.AitesakiYobiInt1;
            entity.AitesakiYobiDecimal1 = ap.AitesakiYobiDecimal1;
            entity.AitesakiYobiString1 = ap.AitesakiYobiString1;
            entity.AitesakiYobiString2 = ap.AitesakiYobiString2;
            entity.AitesakiYobiString3 = ap.AitesakiYobiString3;
            entity.SenpoTantosyaTorokuUser = ap.SenpoTantosyaTorokuUser;
            entity.SenpoTantosyaTorokuProgram = ap.SenpoTantosyaTorokuProgram;
            entity.SenpoTantosyaTorokubi = ap.SenpoTantosyaTorokubi;
            entity.SenpoTantosyaKosinUser = ap.SenpoTantosyaKosinUser;
            entity.SenpoTantosyaKosinProgram = ap.SenpoTantosyaKosinProgram;
            entity.SenpoTantosyaKosinbi = ap.SenpoTantosyaKosinbi;
            entity.SenpoTantosyaYobiShort1 = ap.SenpoTantosyaYobiShort1;
            entity.SenpoTantosyaYobiInt1 = ap.SenpoTantosyaYobiInt1;
            entity.SenpoTantosyaYobiDecimal1 = ap.SenpoTantosyaYobiDecimal1;
            entity.SenpoTantosyaYobiString1 = ap.SenpoTantosyaYobiString1;
            entity.SenpoTantosyaYobiString2 = ap.SenpoTantosyaYobiString2;
            entity.SenpoTantosyaYobiString3 = ap.SenpoTantosyaYobiString3;

            return entity;
        }

        /// <summary>
        /// ChokusosakiCode and Code both fill TorihikisakiCode, and Code is read second, so it
        /// wins. ChokusosakiCode=A with Code=B gives B, while an empty Code leaves A in place.
        /// </summary>
        protected override BEMasterXYmsCondition CreateCondition(NameValueCollection query)
        {
            BEMasterXYmsCondition beCondition = base.CreateCondition(query);

            if (query["ChokusosakiCode"] != null)
            {
                string value = GetString(query, "ChokusosakiCode");
                if (!String.IsNullOrEmpty(value))
                {
                    beCondition.TorihikisakiCode = value;
                }
            }

            if (query["Code"] != null)
            {
                string value = GetString(query, "Code");
                if (!String.IsNullOrEmpty(value))
                {
                    beCondition.TorihikisakiCode = value;
                }
            }

            // The order is set to TorihikisakiCode on every call, even when neither code key was
            // given.
            beCondition.OrderBy = BEMasterXYmsCondition.OrderByType.TorihikisakiCode;

            return beCondition;
        }

        protected override BEMasterXYmsCondition CopyToPelrinixCondition(BEMasterXYmsCondition be, BEMasterYmsCondition ap)
        {
            BEMasterXYmsCondition beCondition = base.CopyToPelrinixCondition(be, ap);

            // BEVersion is copied with no check before any filter.
            beCondition.BEVersion = ap.BEVersion;

            // Code-type filters (ChokusosakiCode, TokuisakiCode, Kosinbi) are copied when their
            // operator is not None, taking the single value, collection and operator together. The
            // text filters below are copied only when their text is non-empty, so an empty string
            // means no filter for that field.
            if (ap.ChokusosakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                beCondition.TorihikisakiCode = ap.ChokusosakiCodeCondition.Single;
                beCondition.TorihikisakiCodeCollection = ap.ChokusosakiCodeCondition.Collection;
                beCondition.TorihikisakiCodeOperator = ap.ChokusosakiCodeCondition.Operator;
            }
            // One name value fills both TorihikisakiMei1 and TorihikisakiMei2, each with the same
            // operator.
            if (!String.IsNullOrEmpty(ap.ChokusosakiMei))
            {
                beCondition.TorihikisakiMei1 = ap.ChokusosakiMei;
                beCondition.TorihikisakiMei1Operator = ap.ChokusosakiMeiOperator;
                beCondition.TorihikisakiMei2 = ap.ChokusosakiMei;
                beCondition.TorihikisakiMei2Operator = ap.ChokusosakiMeiOperator;
            }
            if (!String.IsNullOrEmpty(ap.KanaSakuin))
            {
                beCondition.KanaSakuin = ap.KanaSakuin;
                beCondition.KanaSakuinOperator = ap.KanaSakuinOperator;
            }
            // ShiyoKubun is gated by its operator, like the code filters, and takes the
            // Enum-suffixed AP value.
            if (ap.ShiyoKubunOperator != WhereQueryOperator.None)
            {
                beCondition.ShiyoKubun = ap.ShiyoKubunEnum;
                beCondition.ShiyoKubunOperator = ap.ShiyoKubunOperator;
            }
            if (!String.IsNullOrEmpty(ap.YubinBango))
            {
                beCondition.YubinBango = ap.YubinBango;
                beCondition.YubinBangoOperator = ap.YubinBangoOperator;
            }
            // One Jyusyo value fills both Jyusyo1 and Jyusyo2 with the same operator, as the name
            // does.
            if (!String.IsNullOrEmpty(ap.Jyusyo))
            {
                beCondition.Jyusyo1 = ap.Jyusyo;
                beCondition.Jyusyo1Operator = ap.JyusyoOperator;
                beCondition.Jyusyo2 = ap.Jyusyo;
                beCondition.Jyusyo2Operator = ap.JyusyoOperator;
            }
            if (!String.IsNullOrEmpty(ap.AitesakiTelNo))
            {
                beCondition.AitesakiTelNo = ap.AitesakiTelNo;
                beCondition.AitesakiTelNoOperator = ap.AitesakiTelNoOperator;
            }
            if (!String.IsNullOrEmpty(ap.AitesakiFaxNo))
            {
                beCondition.AitesakiFaxNo = ap.AitesakiFaxNo;
                beCondition.AitesakiFaxNoOperator = ap.AitesakiFaxNoOperator;
            }
            if (!String.IsNullOrEmpty(ap.HojinBango))
            {
                beCondition.HojinBango = ap.HojinBango;
                beCondition.HojinBangoOperator = ap.HojinBangoOperator;
            }
            if (ap.TokuisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                beCondition.TokuisakiCode = ap.TokuisakiCodeCondition.Single;
                beCondition.TokuisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
                beCondition.TokuisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
            }
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                beCondition.Kosinbi = ap.KosinbiCondition.Single;
                beCondition.KosinbiCollection = ap.KosinbiCondition.Collection;
                beCondition.KosinbiOperator = ap.KosinbiCondition.Operator;
            }

            // OrderBy is copied from OrderTypeEnum with no None or empty check, unlike the filters
            // around it.
            beCondition.OrderBy = ap.OrderTypeEnum;

            if (!String.IsNullOrEmpty(ap.Comment))
            {
                beCondition.Comment = ap.Comment;
                beCondition.CommentOperator = ap.CommentOperator;
            }

            return beCondition;
        }

        #endregion

        /// <summary>
        /// Locks the whole list in one batch call, with the existence-check switch read from the
        /// query. On success, the lock rows and the entities converted to AP form are wrapped in
        /// BILockMasterYmsResult and serialized to XML.
        /// </summary>
        protected override IntegratedResult LockCore(List<BEMasterXYms> targetList, NameValueCollection query)
        {
            //存在チェック
            bool isExistCheckMode = GetExistCheck(query);

            BILockResult<BEMasterXYms> be = CPC1500Factory.Create().BatchLockIntegration(this.CallerId, targetList, isExistCheckMode);

            //サブクラスのインスタンスを作成
            BILockMasterYmsResult apDerived = new BILockMasterYmsResult();

            if (be.Status == BusinessStatus.Success)
            {
                apDerived.ArrayOfBELock.AddRange(be.BELockList);
                apDerived.ArrayOfBEMasterYms.AddRange(CopyToAPEntity(be.EntityList));
            }

            IntegratedResult ap = new IntegratedResult();

            // A failed status goes through FromBusinessResult instead, and the apDerived object
            // built above is dropped.
            if (be.Status == BusinessStatus.Success)
            {
                ap.BusinessValue = IntegrationHelper.SerializeToXml(apDerived);
            }
            else
            {
                ap.FromBusinessResult(be);
            }

            return ap;
        }

    }
}
