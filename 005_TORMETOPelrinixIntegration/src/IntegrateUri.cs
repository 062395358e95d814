/*
 * Connects the service's BEInputURI records to the integration API. It converts records and search
 * conditions field by field between the service types and their API counterparts, and forwards
 * find, create, modify, erase and lock requests to the object returned by CPS2100Factory.Create.
 * CopyToAPEntity and CopyToPelrinixEntity mirror each other, one per direction. Query-string
 * options pick tax and total recalculation, and whether a batch runs as one transaction or per
 * record. Plain query-string searches are built in CreateCondition, and structured API conditions
 * are translated in CopyToPelrinixCondition.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Serialization;
// API
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Binds the base accessor to two pairs of types: the service-side BEInputURI and
    /// BEInputCondition, and the API-side BEInputURI and BEInputURICondition of this namespace.
    /// Wherever BEInputURI appears unqualified in this file, it names the API type.
    /// </summary>
    internal sealed class IntegrateUri : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEInputURI, BEInputURI, 
        TORMETO.Pelrinix.BusinessEntity.BEInputCondition, BEInputURICondition>
    {
        /// <summary>
        /// ProgramId, SymbolName and LockTableName return constants that the base accessor reads.
        /// None of them depends on the request.
        /// </summary>
        protected override string ProgramId
        {
            get { return "PA_URI"; }
        }

        protected override string SymbolName
        {
            get { return "BCS21"; }
        }

        protected override string LockTableName
        {
            get { return "URIH"; }
        }

        /// <summary>
        /// Both flags return true, switching on the base accessor's SupportInvoke and
        /// SupportInvoke_Lock paths for this entity.
        /// </summary>
        protected override bool SupportInvoke
        {
            get { return true; }
        }

        protected override bool SupportInvoke_Lock
        {
            get { return true; }
        }

        /// <summary>
        /// The key is built from the lock entry's TargetId alone; no other BELock field takes part
        /// in it.
        /// </summary>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            return new MultipleKey(entity.TargetId);
        }

        /// <summary>
        /// Both arguments go straight to the base constructor. callerId is read back as CallerId
        /// and passed on every service call in this class.
        /// </summary>
        public IntegrateUri(string entityPath, string callerId)
            : base(entityPath, callerId)
        {

        }

        /// <summary>
        /// Forces three options before searching: IsWithHistory off, SyukaDataKubun set to
        /// UriDkbn.URI, and IsWithSuryoHasu on. Whatever the caller put in these is overwritten. A
        /// null condition skips the forcing and reaches FindIntegration as null.
        /// </summary>
        protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEInputURI>> FindCore(BEInputCondition beCondition)
        {
            if (beCondition != null)
            {
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.SyukaDataKubun = UriDkbn.URI;
                beCondition.IsWithSuryoHasu = OnOffType.On;
            }
            // The service result is returned as it stands; no conversion to API records happens
            // here.
            return CPS2100Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// CalcTotal and CalcTax are read with bool.TryParse, so only text that parses as a
        /// boolean, such as "true" or "False", turns an option on. A missing key leaves the option
        /// false, and so does text like "1" or "yes", because TryParse writes false on failure.
        /// </summary>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEInputURI> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputURI> targetList, NameValueCollection query)
        {
            bool instCalcTotal = false;
            if (query["CalcTotal"] != null)
            {
                bool.TryParse(query["CalcTotal"], out instCalcTotal);
            }
            bool instCalcTax = false;
            if (query["CalcTax"] != null)
            {
                bool.TryParse(query["CalcTax"], out instCalcTax);
            }

            // トランザクションモード
            UriTransactionScope transactionScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            // Whole sends the batch to the whole-transaction call. Every other scope goes to the
            // per-record call, including Individual, which is the fallback value handed to
            // ParseTransactionScope.
            if (transactionScope == UriTransactionScope.Whole)
            {
                return CPS2100Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList, instCalcTotal, instCalcTax);
            }
            else
            {
                return CPS2100Factory.Create().BatchCreateIntegration(CallerId, targetList, instCalcTotal, instCalcTax);
            }
        }

        /// <summary>
        /// Follows the same steps as CreateCore: identical CalcTotal and CalcTax parsing and the
        /// same transaction-scope choice. Only the service methods differ, here the modify batches.
        /// </summary>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEInputURI> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputURI> targetList, NameValueCollection query)
        {
            bool instCalcTotal = false;
            if (query["CalcTotal"] != null)
            {
                bool.TryParse(query["CalcTotal"], out instCalcTotal);
            }
            bool instCalcTax = false;
            if (query["CalcTax"] != null)
            {
                bool.TryParse(query["CalcTax"], out instCalcTax);
            }

            // トランザクションモード
            UriTransactionScope transactionScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (transactionScope == UriTransactionScope.Whole)
            {
                return CPS2100Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList, instCalcTotal, instCalcTax);
            }
            else
            {
                return CPS2100Factory.Create().BatchModifyIntegration(CallerId, targetList, instCalcTotal, instCalcTax);
            }
        }

        /// <summary>
        /// Erasure takes no CalcTotal or CalcTax options. The transaction scope from the query is
        /// the only thing that chooses between the whole-transaction and per-record erase calls.
        /// </summary>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputURI> targetList, NameValueCollection query)
        {
            // トランザクションモード
            UriTransactionScope transactionScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (transactionScope == UriTransactionScope.Whole)
            {
                return CPS2100Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPS2100Factory.Create().BatchEraseIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// Copies a service record into the API record. The header and trailer are written into the
        /// objects the base copy already created, while line items are appended to the existing
        /// list. Every field added to either record must be added here and in CopyToPelrinixEntity.
        /// </summary>
        protected override BEInputURI CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEInputURI be, BEInputURI ap)
        {
            BEInputURI retAP = base.CopyToAPEntity(be, ap);

            // API properties with an Enum or IntDate suffix receive the service property of the
            // same stem, and CopyToPelrinixEntity maps them back the same way. StateEnum and State
            // are the first such pair.
            retAP.StateEnum = be.State;
            retAP.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;

            // 出荷ヘッダ
            retAP.InputURIH.Id = be.InputURIH.Id;
            retAP.InputURIH.ZeiKeisanEnum = be.InputURIH.ZeiKeisan;
            retAP.InputURIH.SyukabiIntDate = be.InputURIH.Syukabi;
            retAP.InputURIH.DenpyoNo = be.InputURIH.DenpyoNo;
            retAP.InputURIH.SyukasakiCode = be.InputURIH.SyukasakiCode;
            retAP.InputURIH.AitesakiId = be.InputURIH.AitesakiId;
            retAP.InputURIH.SyukasakiMei1 = be.InputURIH.SyukasakiMei1;
            retAP.InputURIH.SyukasakiMei2 = be.InputURIH.SyukasakiMei2;
            retAP.InputURIH.Jyusyo1 = be.InputURIH.Jyusyo1;
            retAP.InputURIH.Jyusyo2 = be.InputURIH.Jyusyo2;
            retAP.InputURIH.YubinBango = be.InputURIH.YubinBango;
            retAP.InputURIH.TelNo = be.InputURIH.TelNo;
            retAP.InputURIH.FAXNo = be.InputURIH.FAXNo;
            retAP.InputURIH.Keisyo = be.InputURIH.Keisyo;
            retAP.InputURIH.MailAddress = be.InputURIH.MailAddress;
            retAP.InputURIH.SenpoTantosyaId = be.InputURIH.SenpoTantosyaId;
            retAP.InputURIH.SenpoTantosyaMei = be.InputURIH.SenpoTantosyaMei;
            retAP.InputURIH.BumonCode = be.InputURIH.BumonCode;
            retAP.InputURIH.BumonMei = be.InputURIH.BumonMei;
            retAP.InputURIH.BumonSoko = be.InputURIH.BumonSoko;
            retAP.InputURIH.TantosyaCode = be.InputURIH.TantosyaCode;
            retAP.InputURIH.TantosyaMei = be.InputURIH.TantosyaMei;
            retAP.InputURIH.ProCode = be.InputURIH.ProCode;
            retAP.InputURIH.ProMei = be.InputURIH.ProMei;
            // SyukaDataKubun is copied from the record itself. The UriDkbn.URI forcing in FindCore
            // applies only to search conditions, not to records.
            retAP.InputURIH.SyukaDataKubunEnum = be.InputURIH.SyukaDataKubun;
            retAP.InputURIH.TorokuUser = be.InputURIH.TorokuUser;
            retAP.InputURIH.TorokuProgram = be.InputURIH.TorokuProgram;
            retAP.InputURIH.Torokubi = be.InputURIH.Torokubi;
            retAP.InputURIH.KosinUser = be.InputURIH.KosinUser;
            retAP.InputURIH.KosinProgram = be.InputURIH.KosinProgram;
            retAP.InputURIH.Kosinbi = be.InputURIH.Kosinbi;
            retAP.InputURIH.YobiShort1 = be.InputURIH.YobiShort1;
            retAP.InputURIH.YobiShort2 = be.InputURIH.YobiShort2;
            retAP.InputURIH.YobiShort3 = be.InputURIH.YobiShort3;
            retAP.InputURIH.YobiInt1 = be.InputURIH.YobiInt1;
            retAP.InputURIH.YobiInt2 = be.InputURIH.YobiInt2;
            retAP.InputURIH.YobiDecimal1 = be.InputURIH.YobiDecimal1;
            retAP.InputURIH.YobiDecimal2 = be.InputURIH.YobiDecimal2;
            retAP.InputURIH.YobiDecimal3 = be.InputURIH.YobiDecimal3;
            retAP.InputURIH.YobiString1 = be.InputURIH.YobiString1;
            retAP.InputURIH.YobiString2 = be.InputURIH.YobiString2;
            retAP.InputURIH.YobiString3 = be.InputURIH.YobiString3;
            retAP.InputURIH.SyoninFlagEnum = be.InputURIH.SyoninFlag;
            retAP.InputURIH.SyoninUser = be.InputURIH.SyoninUser;
            retAP.InputURIH.SyoninbiIntDate = be.InputURIH.Syoninbi;

            // 出荷明細
            be.InputURIDList.ForEach(urid =>
            {
                // A fresh API line is created for every source line, so no line object is shared
                // between the two records.
                BEInputURID t = new BEInputURID();
                t.HeaderId = urid.HeaderId;
                // HeaderId, Sequence and Edaban are copied as they are, with no renumbering. Line
                // numbering is whatever the source held.
                t.Sequence = urid.Sequence;
                t.Edaban = urid.Edaban;
                t.SyohinCode = urid.SyohinCode;
                t.ZeiKubunEnum = urid.ZeiKubun;
                t.ZeikomiKubunEnum = urid.ZeikomiKubun;
                t.TankaKetaEnum = urid.TankaKeta;
                t.SuryoKetaEnum = urid.SuryoKeta;
                t.SyohinMei = urid.SyohinMei;
                t.SyohinMei2 = urid.SyohinMei2;
                t.KikakuKataban = urid.KikakuKataban;
                t.Color = urid.Color;
                t.Size = urid.Size;
                t.SokoCode = urid.SokoCode;
                // Irisu, Hakosu, Suryo and their Keta enums are copied without recalculation.
                // Kingaku is copied too and is not derived here from Suryo and Tanka.
                t.Irisu = urid.Irisu;
                t.Hakosu = urid.Hakosu;
                t.Suryo = urid.Suryo;
                t.Tani = urid.Tani;
                t.Tanka = urid.Tanka;
                t.Kingaku = urid.Kingaku;
                t.Biko = urid.Biko;
                t.ZeiRitsu = urid.ZeiRitsu;
                t.ShireHeaderId = urid.ShireHeaderId;
                t.ShireSequence = urid.ShireSequence;
                t.Hitsuyosu = urid.Hitsuyosu;
                t.YobiShort1 = urid.YobiShort1;
                t.YobiShort2 = urid.YobiShort2;
                t.YobiShort3 = urid.YobiShort3;
                t.YobiInt1 = urid.YobiInt1;
                t.YobiInt2 = urid.YobiInt2;
                t.YobiInt3 = urid.YobiInt3;
                t.YobiDecimal1 = urid.YobiDecimal1;
                t.YobiDecimal2 = urid.YobiDecimal2;
                t.YobiDecimal3 = urid.YobiDecimal3;
                t.YobiString1 = urid.YobiString1;
                t.YobiString2 = urid.YobiString2;
                t.YobiString3 = urid.YobiString3;
                t.IrisuKetaEnum = urid.IrisuKeta;
                t.HakosuKetaEnum = urid.HakosuKeta;
                t.SuryoHasuEnum = urid.SuryoHasu;
                // Lot data crosses as three fields, and the expiry goes into the IntDate-suffixed
                // API property.
                t.LotId = urid.LotId;
                t.LotNo = urid.LotNo;
                t.LotYukoKigenIntDate = urid.LotYukoKigen;
                retAP.InputURIDList.Add(t);
            });

            // 出荷伝票トレーラ
            retAP.InputURIT.HeaderId = be.InputURIT.HeaderId;
            retAP.InputURIT.KingakuGokei = be.InputURIT.KingakuGokei;
            retAP.InputURIT.SotoZeiGokei = be.InputURIT.SotoZeiGokei;

            // Outgoing records are always stamped with version 4, whatever version the source
            // held. CopyToPelrinixEntity passes the caller's version back unchanged.
            retAP.BEVersion = 4;
            return retAP;
        }

        /// <summary>
        /// Works as the reverse of CopyToAPEntity. It starts from the base copy of the API record,
        /// writes header and trailer values into the objects that copy holds, and appends one new
        /// service line per API line.
        /// </summary>
        protected override TORMETO.Pelrinix.BusinessEntity.BEInputURI CopyToPelrinixEntity(BEInputURI ap, TORMETO.Pelrinix.BusinessEntity.BEInputURI be)
        {
            TORMETO.Pelrinix.BusinessEntity.BEInputURI retPelrinix = base.CopyToPelrinixEntity(ap, be);

            retPelrinix.State = ap.StateEnum;
            retPelrinix.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;

            // 出荷ヘッダ
            retPelrinix.InputURIH.Id = ap.InputURIH.Id;
            retPelrinix.InputURIH.ZeiKeisan = ap.InputURIH.ZeiKeisanEnum;
            retPelrinix.InputURIH.Syukabi = ap.InputURIH.SyukabiIntDate;
            retPelrinix.InputURIH.DenpyoNo = ap.InputURIH.DenpyoNo;
            retPelrinix.InputURIH.SyukasakiCode = ap.InputURIH.SyukasakiCode;
            retPelrinix.InputURIH.AitesakiId = ap.InputURIH.AitesakiId;
            retPelrinix.InputURIH.SyukasakiMei1 = ap.InputURIH.SyukasakiMei1;
            retPelrinix.InputURIH.SyukasakiMei2 = ap.InputURIH.SyukasakiMei2;
            retPelrinix.InputURIH.Jyusyo1 = ap.InputURIH.Jyusyo1;
            retPelrinix.InputURIH.Jyusyo2 = ap.InputURIH.Jyusyo2;
            retPelrinix.InputURIH.YubinBango = ap.InputURIH.YubinBango;
            retPelrinix.InputURIH.TelNo = ap.InputURIH.TelNo;
            retPelrinix.InputURIH.FAXNo = ap.InputURIH.FAXNo;
            retPelrinix.InputURIH.Keisyo = ap.InputURIH.Keisyo;
            retPelrinix.InputURIH.MailAddress = ap.InputURIH.MailAddress;
            retPelrinix.InputURIH.SenpoTantosyaId = ap.InputURIH.SenpoTantosyaId;
            retPelrinix.InputURIH.SenpoTantosyaMei = ap.InputURIH.SenpoTantosyaMei;
            retPelrinix.InputURIH.BumonCode = ap.InputURIH.BumonCode;
            retPelrinix.InputURIH.BumonMei = ap.InputURIH.BumonMei;
            retPelrinix.InputURIH.BumonSoko = ap.InputURIH.BumonSoko;
            retPelrinix.InputURIH.TantosyaCode = ap.InputURIH.TantosyaCode;
            retPelrinix.InputURIH.TantosyaMei = ap.InputURIH.TantosyaMei;
            retPelrinix.InputURIH.ProCode = ap.InputURIH.ProCode;
            retPelrinix.InputURIH.ProMei = ap.InputURIH.ProMei;
            retPelrinix.InputURIH.SyukaDataKubun = ap.InputURIH.SyukaDataKubunEnum;
            retPelrinix.InputURIH.TorokuUser = ap.InputURIH.TorokuUser;
            retPelrinix.InputURIH.TorokuProgram = ap.InputURIH.TorokuProgram;
            retPelrinix.InputURIH.Torokubi = ap.InputURIH.Torokubi;
            retPelrinix.InputURIH.KosinUser = ap.InputURIH.KosinUser;
            retPelrinix.InputURIH.KosinProgram = ap.InputURIH.KosinProgram;
            retPelrinix.InputURIH.Kosinbi = ap.InputURIH.Kosinbi;
            retPelrinix.InputURIH.YobiShort1 = ap.InputURIH.YobiShort1;
            retPelrinix.InputURIH.YobiShort2 = ap.InputURIH.YobiShort2;
            retPelrinix.InputURIH.YobiShort3 = ap.InputURIH.YobiShort3;
            retPelrinix.InputURIH.YobiInt1 = ap.InputURIH.YobiInt1;
            retPelrinix.InputURIH.YobiInt2 = ap.InputURIH.YobiInt2;
            retPelrinix.InputURIH.YobiDecimal1 = ap.InputURIH.YobiDecimal1;
            retPelrinix.InputURIH.YobiDecimal2 = ap.InputURIH.YobiDecimal2;
            retPelrinix.InputURIH.YobiDecimal3 = ap.InputURIH.YobiDecimal3;
            retPelrinix.InputURIH.YobiString1 = ap.InputURIH.YobiString1;
            retPelrinix.InputURIH.YobiString2 = ap.InputURIH.YobiString2;
            retPelrinix.InputURIH.YobiString3 = ap.InputURIH.YobiString3;
            retPelrinix.InputURIH.SyoninFlag = ap.InputURIH.SyoninFlagEnum;
            retPelrinix.InputURIH.SyoninUser = ap.InputURIH.SyoninUser;
            retPelrinix.InputURIH.Syoninbi = ap.InputURIH.SyoninbiIntDate;

            // 出荷明細
            ap.InputURIDList.ForEach(urid =>
            {
                TORMETO.Pelrinix.BusinessEntity.BEInputURID t = new TORMETO.Pelrinix.BusinessEntity.BEInputURID();
                t.HeaderId = urid.HeaderId;
                t.Sequence = urid.Sequence;
                t.Edaban = urid.Edaban;
                t.SyohinCode = urid.SyohinCode;
                t.ZeiKubun = urid.ZeiKubunEnum;
                t.ZeikomiKubun = urid.ZeikomiKubunEnum;
                t.TankaKeta = urid.TankaKetaEnum;
                t.SuryoKeta = urid.SuryoKetaEnum;
                t.SyohinMei = urid.SyohinMei;
                t.SyohinMei2 = urid.SyohinMei2;
                t.KikakuKataban = urid.KikakuKataban;
                t.Color = urid.Color;
                t.Size = urid.Size;
                t.SokoCode = urid.SokoCode;
                t.Irisu = urid.Irisu;
                t.Hakosu = urid.Hakosu;
                t.Suryo = urid.Suryo;
                t.Tani = urid.Tani;
                t.Tanka = urid.Tanka;
                t.Kingaku = urid.Kingaku;
                t.Biko = urid.Biko;
                t.ZeiRitsu = urid.ZeiRitsu;
                t.ShireHeaderId = urid.ShireHeaderId;
                t.ShireSequence = urid.ShireSequence;
                t.Hitsuyosu = urid.Hitsuyosu;
                t.YobiShort1 = urid.YobiShort1;
                t.YobiShort2 = urid.YobiShort2;
                t.YobiShort3 = urid.YobiShort3;
                t.YobiInt1 = urid.YobiInt1;
                t.YobiInt2 = urid.YobiInt2;
                t.YobiInt3 = urid.YobiInt3;
                t.YobiDecimal1 = urid.YobiDecimal1;
                t.YobiDecimal2 = urid.YobiDecimal2;
                t.YobiDecimal3 = urid.YobiDecimal3;
                t.YobiString1 = urid.YobiString1;
                t.YobiString2 = urid.YobiString2;
                t.YobiString3 = urid.YobiString3;
                t.IrisuKeta = urid.IrisuKetaEnum;
                t.HakosuKeta = urid.HakosuKetaEnum;
                t.SuryoHasu = urid.SuryoHasuEnum;
                t.LotId = urid.LotId;
                t.LotNo = urid.LotNo;
                t.LotYukoKigen = urid.LotYukoKigenIntDate;
                retPelrinix.InputURIDList.Add(t);
            });

            // 出荷伝票トレーラ
            retPelrinix.InputURIT.HeaderId = ap.InputURIT.HeaderId;
            retPelrinix.InputURIT.KingakuGokei = ap.InputURIT.KingakuGokei;
            retPelrinix.InputURIT.SotoZeiGokei = ap.InputURIT.SotoZeiGokei;

            retPelrinix.BEVersion = ap.BEVersion;
            return retPelrinix;
        }

        /// <summary>
        /// Builds a service condition from plain query-string keys on top of the base condition.
        /// Each key is applied only when it is present and its value passes a check: a positive
        /// number for Id and DenpyoNo, a non-empty IntDate for Syukabi, and a non-empty string for
        /// SyukasakiCode. Otherwise the base condition's value is left alone.
        /// </summary>
        protected override BEInputCondition CreateCondition(NameValueCollection query)
        {
            BEInputCondition beCondition = base.CreateCondition(query);

            // ヘッダー
            if (query["Id"] != null)
            {
                int value = PelrinixAccessorCore.GetInt(query, "Id", "出荷ヘッダーID");
                // Example: Id=0 or Id=-3 is read but dropped, so the search is not narrowed by Id.
                if (value > 0)
                {
                    beCondition.Id = value;
                }
            }

            if (query["Syukabi"] != null)
            {
                // The query key is Syukabi, but it narrows the service's DenpyoHizuke. A value
                // equal to IntDate.Empty adds no filter.
                IntDate value = PelrinixAccessorCore.GetIntDate(query, "Syukabi", "出荷日");
                if (value != IntDate.Empty)
                {
                    beCondition.DenpyoHizuke = value;
                }
            }

            if (query["DenpyoNo"] != null)
            {
                // DenpyoNo follows the same positive-only rule as Id, so DenpyoNo=0 adds no
                // filter.
                int value = PelrinixAccessorCore.GetInt(query, "DenpyoNo", "伝票No");
                if (value > 0)
                {
                    beCondition.DenpyoNo = value;
                }
            }

            if (query["SyukasakiCode"] != null)
            {
                // SyukasakiCode maps onto TorihikisakiCode in the service condition, and an empty
                // value such as SyukasakiCode= is ignored.
                string value = PelrinixAccessorCore.GetString(query, "SyukasakiCode");
                if (!(string.IsNullOrEmpty(value)))
                {
                    beCondition.TorihikisakiCode = value;
                }
            }
            // ソート条件
            beCondition.OrderType = BEInputCondition.SearchOrderType.No;
            // The sort order is fixed here regardless of the query. A structured condition can
            // still override it in CopyToPelrinixCondition.
            beCondition.Direction = true;
            return beCondition;
        }

        /// <summary>
        /// Translates a structured API condition onto the base copy. A condition group with Single,
        /// Collection and Operator is copied only when its Operator is not None, so an unused group
        /// leaves the base value intact. Plain text filters are copied only when they are
        /// non-empty.
        /// </summary>
        protected override BEInputCondition CopyToPelrinixCondition(BEInputCondition be, BEInputURICondition ap)
        {
            BEInputCondition retPelrinix = base.CopyToPelrinixCondition(be, ap);

            // 出荷ヘッダ条件
            if (ap.IdCondition.Operator != WhereQueryOperator.None)
            {
                // Single, Collection and Operator move together as a set, so the three stay in
                // agreement on the service side.
                retPelrinix.Id = ap.IdCondition.Single;
                retPelrinix.IdCollection = ap.IdCondition.Collection;
                retPelrinix.IdOperator = ap.IdCondition.Operator;
            }

            if (ap.SyukabiCondition.Operator != WhereQueryOperator.None)
            {
                // On the API side Syukabi maps to DenpyoHizuke, matching the query-string mapping
                // in CreateCondition.
                retPelrinix.DenpyoHizuke = ap.SyukabiCondition.Single;
                retPelrinix.DenpyoHizukeCollection = ap.SyukabiCondition.Collection;
                retPelrinix.DenpyoHizukeOperator = ap.SyukabiCondition.Operator;
            }

            if (ap.DenpyoNoCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.DenpyoNo = ap.DenpyoNoCondition.Single;
                retPelrinix.DenpyoNoCollection = ap.DenpyoNoCondition.Collection;
                retPelrinix.DenpyoNoOperator = ap.DenpyoNoCondition.Operator;
            }

            if (ap.SyukasakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                // SyukasakiCode maps to TorihikisakiCode. The SyukasakiMei and SyukasakiHojinBango
                // filters below follow the same Syukasaki-to-Torihikisaki renaming.
                retPelrinix.TorihikisakiCode = ap.SyukasakiCodeCondition.Single;
                retPelrinix.TorihikisakiCodeCollection = ap.SyukasakiCodeCondition.Collection;
                retPelrinix.TorihikisakiCodeOperator = ap.SyukasakiCodeCondition.Operator;
            }

            if (!string.IsNullOrEmpty(ap.SyukasakiMei))
            {
                // Text filters carry no operator; only the string goes across. A null or empty
                // string leaves the base value unchanged.
                retPelrinix.TorihikisakiMei1 = ap.SyukasakiMei;
            }

            if (!string.IsNullOrEmpty(ap.SyukasakiHojinBango))
            {
                retPelrinix.TorihikisakiHojinBango = ap.SyukasakiHojinBango;
            }

            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.SyohinCode = ap.SyohinCodeCondition.Single;
                retPelrinix.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                retPelrinix.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                retPelrinix.SyohinMei = ap.SyohinMei;
            }

            if (!string.IsNullOrEmpty(ap.SyohinMei2))
            {
                retPelrinix.SyohinMei2 = ap.SyohinMei2;
            }

            if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.ProCode = ap.ProCodeCondition.Single;
                retPelrinix.ProCodeCollection = ap.ProCodeCondition.Collection;
                retPelrinix.ProCodeOperator = ap.ProCodeCondition.Operator;
            }

            if (!string.IsNullOrEmpty(ap.ProMei))
            {
                retPelrinix.ProMei = ap.ProMei;
            }

            if (!string.IsNullOrEmpty(ap.SenpoTantosyaMei))
            {
                retPelrinix.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            }

            if (ap.TantosyaCodeCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.TantosyaCode = ap.TantosyaCodeCondition.Single;
                retPelrinix.TantosyaCodeCollection = ap.TantosyaCodeCondition.Collection;
                retPelrinix.TantosyaCodeOperator = ap.TantosyaCodeCondition.Operator;
            }

            if (ap.BumonCodeCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.BumonCode = ap.BumonCodeCondition.Single;
                retPelrinix.BumonCodeCollection = ap.BumonCodeCondition.Collection;
                retPelrinix.BumonCodeOperator = ap.BumonCodeCondition.Operator;
            }

            if (!String.IsNullOrEmpty(ap.KikakuKataban))
            {
                retPelrinix.KikakuKataban = ap.KikakuKataban;
            }

            if (!String.IsNullOrEmpty(ap.Color))
            {
                retPelrinix.Color = ap.Color;
            }

            if (!String.IsNullOrEmpty(ap.Size))
            {
                retPelrinix.Size = ap.Size;
            }

            if (!string.IsNullOrEmpty(ap.Biko))
            {
                retPelrinix.Biko = ap.Biko;
            }

            if (ap.SyoninFlagOperator != WhereQueryOperator.None)
            {
                // Only the enum value is copied here; SyoninFlagOperator serves just as the on/off
                // gate.
                retPelrinix.SyoninFlag = ap.SyoninFlagEnum;
            }

            if (ap.KosinUserOperator != WhereQueryOperator.None)
            {
                // On the API side KosinUser and Kosinbi become NyuryokuUser and NyuryokuHizuke in
                // the service condition.
                retPelrinix.NyuryokuUser = ap.KosinUser;
                retPelrinix.NyuryokuUserOperator = ap.KosinUserOperator;
            }

            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.NyuryokuHizuke = ap.KosinbiCondition.Single;
                retPelrinix.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
                retPelrinix.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
            }

            // ソートタイプ
            retPelrinix.OrderType = ap.OrderTypeEnum;
            // OrderType is always overwritten from the API condition. Direction is taken only when
            // the order is No; for any other order type, Direction keeps the value the base copy
            // left.
            if (retPelrinix.OrderType == BEInputCondition.SearchOrderType.No)
            {
                retPelrinix.Direction = ap.Direction;
            }

            // ZeiKeisan passes both its value and its operator, unlike SyoninFlag.
            if (ap.ZeiKeisanOperator != WhereQueryOperator.None)
            {
                retPelrinix.ZeiKeisan = ap.ZeiKeisanEnum;
                retPelrinix.ZeiKeisanOperator = ap.ZeiKeisanOperator;
            }

            // SokoCode through LotNo are fields of the line items, and they use the same Single,
            // Collection and Operator pattern as the header filters.
            if (ap.SokoCodeCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.SokoCode = ap.SokoCodeCondition.Single;
                retPelrinix.SokoCodeCollection = ap.SokoCodeCondition.Collection;
                retPelrinix.SokoCodeOperator = ap.SokoCodeCondition.Operator;
            }

            if (ap.IrisuCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.Irisu = ap.IrisuCondition.Single;
                retPelrinix.IrisuCollection = ap.IrisuCondition.Collection;
                retPelrinix.IrisuOperator = ap.IrisuCondition.Operator;
            }

            if (ap.HakosuCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.Hakosu = ap.HakosuCondition.Single;
                retPelrinix.HakosuCollection = ap.HakosuCondition.Collection;
                retPelrinix.HakosuOperator = ap.HakosuCondition.Operator;
            }

            if (ap.SuryoCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.Suryo = ap.SuryoCondition.Single;
                retPelrinix.SuryoCollection = ap.SuryoCondition.Collection;
                retPelrinix.SuryoOperator = ap.SuryoCondition.Operator;
            }

            if (ap.TankaCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.Tanka = ap.TankaCondition.Single;
                retPelrinix.TankaCollection = ap.TankaCondition.Collection;
                retPelrinix.TankaOperator = ap.TankaCondition.Operator;
            }

            if (ap.KingakuCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.Kingaku = ap.KingakuCondition.Single;
                retPelrinix.KingakuCollection = ap.KingakuCondition.Collection;
                retPelrinix.KingakuOperator = ap.KingakuCondition.Operator;
            }

            if (ap.ZeiRitsuCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.ZeiRitsu = ap.ZeiRitsuCondition.Single;
                retPelrinix.ZeiRitsuCollection = ap.ZeiRitsuCondition.Collection;
                retPelrinix.ZeiRitsuOperator = ap.ZeiRitsuCondition.Operator;
            }

            if (ap.LotNoCondition.Operator != WhereQueryOperator.None)
            {
                retPelrinix.LotNo = ap.LotNoCondition.Single;
                retPelrinix.LotNoCollection = ap.LotNoCondition.Collection;
                retPelrinix.LotNoOperator = ap.LotNoCondition.Operator;
            }

            return retPelrinix;
        }

        /// <summary>
        /// Locks the given records through the service. On success it returns an XML-serialized
        /// BILockInputURIResult holding the lock entries and the locked records in API form. On any
        /// other status, the business result's details are copied into the return value instead,
        /// and this method leaves BusinessValue unset.
        /// </summary>
        protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEInputURI> targetList, NameValueCollection query)
        {
            // ExistCheck comes from the query through the inherited GetExistCheck and is passed
            // unchanged to BatchLockIntegration.
            bool ExistCheck = GetExistCheck(query);
            BILockResult<TORMETO.Pelrinix.BusinessEntity.BEInputURI> returnBe
                = CPS2100Factory.Create().BatchLockIntegration(CallerId, targetList, ExistCheck);

            // API戻り値
            BILockInputURIResult result = new BILockInputURIResult();

            // The result object is built before the status is known but filled only on success. On
            // failure it is discarded.
            if (returnBe.Status == BusinessStatus.Success)
            {
                result.ArrayOfBELock.AddRange(returnBe.BELockList);
                // The locked records come back in service form and are converted to API records by
                // the list form of CopyToAPEntity.
                result.ArrayOfBEInputURI.AddRange(CopyToAPEntity(returnBe.EntityList));
            }

            IntegratedResult returnValue = new IntegratedResult();
            if (returnBe.Status == BusinessStatus.Success)
            {
                // The API caller receives the lock payload as XML text in BusinessValue.
                returnValue.BusinessValue = IntegrationHelper.SerializeToXml(result);
            }
            else
            {
                returnValue.FromBusinessResult(returnBe);
            }
            return returnValue;
        }
    }
}
