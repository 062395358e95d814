/*
 * Routes integration requests for payment-detail records (search, batch create, modify and erase,
 * bulk lock, and sticky-note bulk update) to the business proxy returned by
 * CPS6100Factory.Create(), with a fresh proxy for every call. The caller ID comes from the base
 * accessor. Records travel in two shapes: the integration entity BEInputSKN, which holds flat
 * fields, and the business entity BEInputSKNBase, which keeps most fields under InputSKN. The two
 * CopyTo overrides map between these shapes in both directions. Search filters come either from a
 * raw query string through CreateCondition or from a typed BEInputSKNCondition through
 * CopyToPelrinixCondition. Each batch write picks its whole-transaction or per-item proxy method
 * from the transaction scope parsed out of the query.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 「支払明細アクセッサ」を表します。
    /// </summary>
    internal sealed class IntegrateSkn : PelrinixAccessor<BEInputSKNBase, TORMETO.Pelrinix.Integration.BEInputSKN, BEInputCondition, BEInputSKNCondition>
    {
        #region プロパティ

        /// <summary>
        /// 「プログラムID」を取得します。
        /// </summary>
        protected override string ProgramId
        {
            // Fixed identifiers handed to the base accessor through these overrides. Each one
            // returns a constant, so every instance reports the same program, symbol and lock
            // table.
            get { return "PA_SKN"; }
        }

        /// <summary>
        /// 「シンボル名」を取得します。
        /// </summary>
        protected override string SymbolName
        {
            get { return "BCS61"; }
        }

        /// <summary>
        /// 「ロック対象テーブル名」を取得します。
        /// </summary>
        protected override string LockTableName
        {
            // Name of the table that the bulk-lock action targets. It is kept apart from the
            // program and symbol identifiers above.
            get { return "SKN"; }
        }

        /// <summary>
        /// 「アクション：追加」が有効かどうかを表す値を取得します。
        /// </summary>
        protected override bool SupportInvoke
        {
            // All three Support flags return true, so insert, bulk lock and sticky-note bulk
            // update are all switched on for this accessor. Returning false from one of them would
            // disable that action in the base accessor.
            get { return true; }
        }

        /// <summary>
        /// 「アクション：一括ロック」が有効かどうかを表す値を取得します。
        /// </summary>
        protected override bool SupportInvoke_Lock
        {
            get { return true; }
        }

        /// <summary>
        /// 「アクション：付箋一括更新」が有効かどうかを表す値を取得します。
        /// </summary>
        protected override bool SupportInvoke_FusenUpdate
        {
            get { return true; }
        }

        #endregion

        #region protected なメソッド

        /// <summary>
        /// 指定された「ビジネスエンティティ」を元に、「複合キー」を生成します。
        /// </summary>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // The lock key is built from TargetId alone, so two lock entities with the same
            // TargetId map to the same key.
            return new MultipleKey(entity.TargetId);
        }
        #endregion
        #region コンストラクタ

        /// <summary>
        /// 「インスタンス」を初期化します。
        /// </summary>
        public IntegrateSkn(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        #endregion

        #region インテグレーション：検索

        #region 検索

        /// <summary>
        /// 条件に一致する情報を、ビジネスロジックを通して検索します。
        /// </summary>
        /// <param name="beCondition">検索条件。</param>
        /// <returns>処理結果。</returns>
        protected override BusinessEntityResult<List<BEInputSKNBase>> FindCore(BEInputCondition beCondition)
        {
            // A null condition skips the flag change and is passed to the proxy unchanged.
            if (beCondition != null)
            {
                // This mutates the caller's condition object in place, so history rows are always
                // left out of integration searches, whatever the condition carried before.
                beCondition.IsWithHistory = OnOffType.Off;
            }
            // The proxy result is returned as is. Status and error details are not inspected here.
            return CPS6100Factory.Create().FindIntegration(CallerId, beCondition);
        }
        #endregion

        #endregion

        #region インテグレーション：一括処理

        #region 追加

        /// <summary>
        /// 指定されたオブジェクトを追加します。
        /// </summary>
        /// <param name="entity">エンティティ定義。</param>
        /// <param name="targetList">対象リスト。</param>
        /// <param name="query">「ネームバリュー」を取得します。</param>
        protected override BEIntegrationResultList<BEInputSKNBase> CreateCore(string entity, List<BEInputSKNBase> targetList, NameValueCollection query)
        {
            // Only a parsed scope equal to Whole takes the single-transaction branch. Any other
            // scope the parser returns goes to the per-item batch call below. The same test is
            // repeated for modify, erase and sticky-note update.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // Whole-transaction variant: the full targetList is handed to the proxy in one
                // call.
                return CPS6100Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
            }
            // Per-item variant, used when the scope is anything but Whole. The entity argument is
            // not used by this method.
            return CPS6100Factory.Create().BatchCreateIntegration(CallerId, targetList);
        }
        #endregion

        #region 更新

        /// <summary>
        /// 指定されたオブジェクトを更新します。
        /// </summary>
        /// <param name="entity">エンティティ定義。</param>
        /// <param name="targetList">対象リスト。</param>
        /// <param name="query">「ネームバリュー」を取得します。</param>
        protected override BEIntegrationResultList<BEInputSKNBase> ModifyCore(string entity, List<BEInputSKNBase> targetList, NameValueCollection query)
        {
            // Same scope switch as CreateCore. Only Whole selects the whole-transaction modify.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS6100Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
            }
            return CPS6100Factory.Create().BatchModifyIntegration(CallerId, targetList);
        }
        #endregion

        #region 削除

        /// <summary>
        /// 指定されたオブジェクトを削除します。
        /// </summary>
        /// <param name="entity">エンティティ定義。</param>
        /// <param name="targetList">対象リスト。</param>
        /// <param name="query">「ネームバリュー」を取得します。</param>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<BEInputSKNBase> targetList, NameValueCollection query)
        {
            // Same scope switch for erase. Erase returns its own result type,
            // BEResultListForIntegrationErasure, rather than the generic integration result list.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS6100Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
            }
            return CPS6100Factory.Create().BatchEraseIntegration(CallerId, targetList);
        }
        #endregion

        #region その他

        /// <summary>
        /// 指定した値を、インテグレーション用のオブジェクトへコピーします。
        /// </summary>
        protected override TORMETO.Pelrinix.Integration.BEInputSKN CopyToAPEntity(BEInputSKNBase be, TORMETO.Pelrinix.Integration.BEInputSKN ap)
        {
            // The base copy runs first, so every assignment below overwrites anything the base set
            // for the same property. Each line reads from be.InputSKN, so a null InputSKN throws a
            // NullReferenceException at the first dereference.
            var pelrinixBe = base.CopyToAPEntity(be, ap);
            // State is read from the outer business entity, not from InputSKN. The same holds for
            // UpdateLastDenpyoNo further down.
            pelrinixBe.StateEnum = be.State;
            // From here on, properties are copied mostly one-to-one by name. Properties with an
            // Enum or IntDate suffix on the integration side take the plain-named business value,
            // for example ShiharaibiIntDate from Shiharaibi.
            pelrinixBe.Id = be.InputSKN.Id;
            pelrinixBe.ShireKamokuEnum = be.InputSKN.ShireKamoku;
            pelrinixBe.ShiharaibiIntDate = be.InputSKN.Shiharaibi;
            pelrinixBe.DenpyoNo = be.InputSKN.DenpyoNo;
            pelrinixBe.ShiharaisakiCode = be.InputSKN.ShiharaisakiCode;
            pelrinixBe.AitesakiId = be.InputSKN.AitesakiId;
            pelrinixBe.ShiharaisakiMei1 = be.InputSKN.ShiharaisakiMei1;
            pelrinixBe.ShiharaisakiMei2 = be.InputSKN.ShiharaisakiMei2;
            pelrinixBe.Jyusyo1 = be.InputSKN.Jyusyo1;
            pelrinixBe.Jyusyo2 = be.InputSKN.Jyusyo2;
            pelrinixBe.YubinBango = be.InputSKN.YubinBango;
            pelrinixBe.TelNo = be.InputSKN.TelNo;
            pelrinixBe.FAXNo = be.InputSKN.FAXNo;
            pelrinixBe.Keisyo = be.InputSKN.Keisyo;
            pelrinixBe.MailAddress = be.InputSKN.MailAddress;
            pelrinixBe.ShiharaiSyubetsu1Enum = be.InputSKN.ShiharaiSyubetsu1;
            pelrinixBe.TekiyoCode = be.InputSKN.TekiyoCode;
            pelrinixBe.Tekiyo = be.InputSKN.Tekiyo;
            pelrinixBe.ProCode = be.InputSKN.ProCode;
            pelrinixBe.ProMei = be.InputSKN.ProMei;
            pelrinixBe.KozaId = be.InputSKN.KozaId;
            pelrinixBe.KozaCode = be.InputSKN.KozaCode;
            pelrinixBe.KozaMei = be.InputSKN.KozaMei;
            pelrinixBe.SeisanbiIntDate = be.InputSKN.Seisanbi;
            pelrinixBe.Genkin = be.InputSKN.Genkin;
            pelrinixBe.Kogite = be.InputSKN.Kogite;
            pelrinixBe.Furikomi = be.InputSKN.Furikomi;
            pelrinixBe.Tegata = be.InputSKN.Tegata;
            pelrinixBe.Sosai = be.InputSKN.Sosai;
            pelrinixBe.Nebiki = be.InputSKN.Nebiki;
            pelrinixBe.Sonota = be.InputSKN.Sonota;
            pelrinixBe.TegataKijitsuIntDate = be.InputSKN.TegataKijitsu;
            pelrinixBe.TegataNo = be.InputSKN.TegataNo;
            pelrinixBe.FusenCommentEnum = be.InputSKN.FusenComment;
            pelrinixBe.FusenString = be.InputSKN.FusenString;
            pelrinixBe.TorokuUser = be.InputSKN.TorokuUser;
            pelrinixBe.TorokuProgram = be.InputSKN.TorokuProgram;
            pelrinixBe.Torokubi = be.InputSKN.Torokubi;
            pelrinixBe.KosinUser = be.InputSKN.KosinUser;
            pelrinixBe.KosinProgram = be.InputSKN.KosinProgram;
            pelrinixBe.Kosinbi = be.InputSKN.Kosinbi;
            pelrinixBe.YobiShort1 = be.InputSKN.YobiShort1;
            pelrinixBe.YobiShort2 = be.InputSKN.YobiShort2;
            pelrinixBe.YobiShort3 = be.InputSKN.YobiShort3;
            pelrinixBe.YobiInt1 = be.InputSKN.YobiInt1;
            pelrinixBe.YobiInt2 = be.InputSKN.YobiInt2;
            pelrinixBe.YobiDecimal1 = be.InputSKN.YobiDecimal1;
            pelrinixBe.YobiDecimal2 = be.InputSKN.YobiDecimal2;
            pelrinixBe.YobiDecimal3 = be.InputSKN.YobiDecimal3;
            pelrinixBe.YobiString1 = be.InputSKN.YobiString1;
            pelrinixBe.YobiString2 = be.InputSKN.YobiString2;
            pelrinixBe.YobiString3 = be.InputSKN.YobiString3;
            pelrinixBe.SyoninFlagEnum = be.InputSKN.SyoninFlag;
            pelrinixBe.SyoninUser = be.InputSKN.SyoninUser;
            pelrinixBe.SyoninbiIntDate = be.InputSKN.Syoninbi;
            // UpdateLastDenpyoNo sits on the outer entity, beside State, rather than inside
            // InputSKN. The reverse copy writes it back to the same place.
            pelrinixBe.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;
            pelrinixBe.Densai = be.InputSKN.Densai;
            pelrinixBe.ShiharaiKijitsuIntDate = be.InputSKN.ShiharaiKijitsu;
            // The names differ across the two shapes: KirokuBango on the business side becomes
            // KirokuNo on the integration side. CopyToPelrinixEntity reverses this.
            pelrinixBe.KirokuNo = be.InputSKN.KirokuBango;
            pelrinixBe.FurikomisakiNo = be.InputSKN.FurikomisakiNo;
            // Every outgoing entity is stamped with the fixed value 300. The incoming BEVersion is
            // never read here, whereas the reverse copy takes BEVersion from the integration
            // entity.
            pelrinixBe.BEVersion = 300;
            return pelrinixBe;
        }

        /// <summary>
        /// 指定した値を、ビジネスエンティティへコピーします。
        /// </summary>
        protected override BEInputSKNBase CopyToPelrinixEntity(TORMETO.Pelrinix.Integration.BEInputSKN ap, BEInputSKNBase be)
        {
            // Mirror of CopyToAPEntity. The base copy runs first, then each field is written back
            // under InputSKN. This assumes the entity returned by the base already has a non-null
            // InputSKN.
            var pelrinixBe = base.CopyToPelrinixEntity(ap, be);
            // StateEnum returns to the outer State, matching where CopyToAPEntity read it from.
            pelrinixBe.State = ap.StateEnum;
            pelrinixBe.InputSKN.Id = ap.Id;
            pelrinixBe.InputSKN.ShireKamoku = ap.ShireKamokuEnum;
            pelrinixBe.InputSKN.Shiharaibi = ap.ShiharaibiIntDate;
            pelrinixBe.InputSKN.DenpyoNo = ap.DenpyoNo;
            pelrinixBe.InputSKN.ShiharaisakiCode = ap.ShiharaisakiCode;
            pelrinixBe.InputSKN.AitesakiId = ap.AitesakiId;
            pelrinixBe.InputSKN.ShiharaisakiMei1 = ap.ShiharaisakiMei1;
            pelrinixBe.InputSKN.ShiharaisakiMei2 = ap.ShiharaisakiMei2;
            pelrinixBe.InputSKN.Jyusyo1 = ap.Jyusyo1;
            pelrinixBe.InputSKN.Jyusyo2 = ap.Jyusyo2;
            pelrinixBe.InputSKN.YubinBango = ap.YubinBango;
            pelrinixBe.InputSKN.TelNo = ap.TelNo;
            pelrinixBe.InputSKN.FAXNo = ap.FAXNo;
            pelrinixBe.InputSKN.Keisyo = ap.Keisyo;
            pelrinixBe.InputSKN.MailAddress = ap.MailAddress;
            pelrinixBe.InputSKN.ShiharaiSyubetsu1 = ap.ShiharaiSyubetsu1Enum;
            pelrinixBe.InputSKN.TekiyoCode = ap.TekiyoCode;
            pelrinixBe.InputSKN.Tekiyo = ap.Tekiyo;
            pelrinixBe.InputSKN.ProCode = ap.ProCode;
            pelrinixBe.InputSKN.ProMei = ap.ProMei;
            pelrinixBe.InputSKN.KozaId = ap.KozaId;
            pelrinixBe.InputSKN.KozaCode = ap.KozaCode;
            pelrinixBe.InputSKN.KozaMei = ap.KozaMei;
            pelrinixBe.InputSKN.Seisanbi = ap.SeisanbiIntDate;
            pelrinixBe.InputSKN.Genkin = ap.Genkin;
            pelrinixBe.InputSKN.Kogite = ap.Kogite;
            pelrinixBe.InputSKN.Furikomi = ap.Furikomi;
            pelrinixBe.InputSKN.Tegata = ap.Tegata;
            pelrinixBe.InputSKN.Sosai = ap.Sosai;
            pelrinixBe.InputSKN.Nebiki = ap.Nebiki;
            pelrinixBe.InputSKN.Sonota = ap.Sonota;
            pelrinixBe.InputSKN.TegataKijitsu = ap.TegataKijitsuIntDate;
            pelrinixBe.InputSKN.TegataNo = ap.TegataNo;
            pelrinixBe.InputSKN.FusenComment = ap.FusenCommentEnum;
            pelrinixBe.InputSKN.FusenString = ap.FusenString;
            pelrinixBe.InputSKN.TorokuUser = ap.TorokuUser;
            pelrinixBe.InputSKN.TorokuProgram = ap.TorokuProgram;
            pelrinixBe.InputSKN.Torokubi = ap.Torokubi;
            pelrinixBe.InputSKN.KosinUser = ap.KosinUser;
            pelrinixBe.InputSKN.KosinProgram = ap.KosinProgram;
            pelrinixBe.InputSKN.Kosinbi = ap.Kosinbi;
            pelrinixBe.InputSKN.YobiShort1 = ap.YobiShort1;
            pelrinixBe.InputSKN.YobiShort2 = ap.YobiShort2;
            pelrinixBe.InputSKN.YobiShort3 = ap.YobiShort3;
            pelrinixBe.InputSKN.YobiInt1 = ap.YobiInt1;
            pelrinixBe.InputSKN.YobiInt2 = ap.YobiInt2;
            pelrinixBe.InputSKN.YobiDecimal1 = ap.YobiDecimal1;
            pelrinixBe.InputSKN.YobiDecimal2 = ap.YobiDecimal2;
            pelrinixBe.InputSKN.YobiDecimal3 = ap.YobiDecimal3;
            pelrinixBe.InputSKN.YobiString1 = ap.YobiString1;
            pelrinixBe.InputSKN.YobiString2 = ap.YobiString2;
            pelrinixBe.InputSKN.YobiString3 = ap.YobiString3;
            pelrinixBe.InputSKN.SyoninFlag = ap.SyoninFlagEnum;
            pelrinixBe.InputSKN.SyoninUser = ap.SyoninUser;
            pelrinixBe.InputSKN.Syoninbi = ap.SyoninbiIntDate;
            // Written to the outer entity, not InputSKN, to match CopyToAPEntity.
            pelrinixBe.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;
            pelrinixBe.InputSKN.Densai = ap.Densai;
            pelrinixBe.InputSKN.ShiharaiKijitsu = ap.ShiharaiKijitsuIntDate;
            // KirokuNo maps back to KirokuBango, the reverse of the rename in CopyToAPEntity.
            pelrinixBe.InputSKN.KirokuBango = ap.KirokuNo;
            pelrinixBe.InputSKN.FurikomisakiNo = ap.FurikomisakiNo;
            // The version comes from the incoming entity here. So a round trip through
            // CopyToAPEntity and back always ends with 300.
            pelrinixBe.BEVersion = ap.BEVersion;
            return pelrinixBe;
        }

        /// <summary>
        /// クエリー文字列から ビジネスエンティティの検索条件を生成します。
        /// </summary>
        protected override BEInputCondition CreateCondition(NameValueCollection query)
        {
            // Starts from the base condition and adds only the keys present in the query. Absent
            // keys leave the base values untouched.
            var pelrinixBeCond = base.CreateCondition(query);
            // The null check means a key that is missing from the query adds no filter. A key that
            // is present but empty still enters the block and is filtered by the value tests
            // inside.
            if (query["Id"] != null)
            {
                // The third argument is a display label passed to GetInt along with the key.
                var value = PelrinixAccessorCore.GetInt(query, "Id", "支払ヘッダーID");
                // Only positive values become a filter. For example, Id=0 leaves the condition's
                // Id unchanged rather than searching for zero.
                if (value > 0)
                {
                    pelrinixBeCond.Id = value;
                }
            }
            if (query["Shiharaibi"] != null)
            {
                // The payment date from the query is stored as the condition's DenpyoHizuke. The
                // query key name and the condition property name differ.
                var value = PelrinixAccessorCore.GetIntDate(query, "Shiharaibi", "支払日");
                // IntDate.Empty is treated as "no date given", so it adds no filter.
                if (value != IntDate.Empty)
                {
                    pelrinixBeCond.DenpyoHizuke = value;
                }
            }
            if (query["DenpyoNo"] != null)
            {
                // Same positive-only rule as Id: a slip number of 0 or below is ignored.
                var value = PelrinixAccessorCore.GetInt(query, "DenpyoNo", "伝票No");
                if (value > 0)
                {
                    pelrinixBeCond.DenpyoNo = value;
                }
            }
            if (query["ShiharaisakiCode"] != null)
            {
                // Payee code maps to the condition's TorihikisakiCode. Null or empty strings are
                // skipped.
                var value = PelrinixAccessorCore.GetString(query, "ShiharaisakiCode");
                if (!string.IsNullOrEmpty(value))
                {
                    pelrinixBeCond.TorihikisakiCode = value;
                }
            }
            if (query["ShireKamoku"] != null)
            {
                // ShireKamoku must be the numeric value of a defined FlId member, not its name.
                var value = PelrinixAccessorCore.GetString(query, "ShireKamoku");
                if (!string.IsNullOrEmpty(value))
                {
                    int sirekamoku;
                    // Both tests must pass. For example, "abc" fails TryParse, and an integer that
                    // is not a defined FlId value fails IsDefined. Either failure goes to the
                    // throw below.
                    if (int.TryParse(value, out sirekamoku) && Enum.IsDefined(typeof(FlId), sirekamoku))
                    {
                        pelrinixBeCond.ShireKamoku = (FlId)sirekamoku;
                    }
                    else
                    {
                        // Unlike the other keys, which silently ignore bad values, an invalid
                        // ShireKamoku aborts the whole condition build. The message embeds the raw
                        // query value.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "仕入科目"));
                    }
                }
            }
            // Ordering is always reset after the filters are applied. A query string cannot choose
            // a sort order or direction through this method.
            pelrinixBeCond.OrderType = BEInputCondition.SearchOrderType.None;
            pelrinixBeCond.Direction = true;
            return pelrinixBeCond;
        }

        /// <summary>
        /// 指定した値を、ビジネスエンティティの検索条件へコピーします。
        /// </summary>
        protected override BEInputCondition CopyToPelrinixCondition(BEInputCondition be, BEInputSKNCondition ap)
        {
            // Each block below copies a filter only when its operator is not None. Otherwise the
            // value set by the base copy stays. Range filters carry three parts: Single,
            // Collection and Operator.
            var pelrinixBeCond = base.CopyToPelrinixCondition(be, ap);
            //Id条件
            if (ap.IdCondition.Operator != WhereQueryOperator.None)
            {
                // The single value, the value collection and the operator move together, so the
                // condition keeps whichever form the operator needs.
                pelrinixBeCond.Id = ap.IdCondition.Single;
                pelrinixBeCond.IdCollection = ap.IdCondition.Collection;
                pelrinixBeCond.IdOperator = ap.IdCondition.Operator;
            }
            //仕入科目条件
            if (ap.ShireKamokuOperator != WhereQueryOperator.None)
            {
                // Enum filter with a value and an operator, but no collection.
                pelrinixBeCond.ShireKamoku = ap.ShireKamokuEnum;
                pelrinixBeCond.ShireKamokuOperator = ap.ShireKamokuOperator;
            }
            //支払日条件
            if (ap.ShiharaibiCondition.Operator != WhereQueryOperator.None)
            {
                // Payment date maps to DenpyoHizuke, the same target CreateCondition uses for the
                // Shiharaibi query key.
                pelrinixBeCond.DenpyoHizuke = ap.ShiharaibiCondition.Single;
                pelrinixBeCond.DenpyoHizukeCollection = ap.ShiharaibiCondition.Collection;
                pelrinixBeCond.DenpyoHizukeOperator = ap.ShiharaibiCondition.Operator;
            }
            //伝票No条件
            if (ap.DenpyoNoCondition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.DenpyoNo = ap.DenpyoNoCondition.Single;
                pelrinixBeCond.DenpyoNoCollection = ap.DenpyoNoCondition.Collection;
                pelrinixBeCond.DenpyoNoOperator = ap.DenpyoNoCondition.Operator;
            }
            //支払先コード条件
            if (ap.ShiharaisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                // Payee code maps to the Torihikisaki* fields, as in CreateCondition.
                pelrinixBeCond.TorihikisakiCode = ap.ShiharaisakiCodeCondition.Single;
                pelrinixBeCond.TorihikisakiCodeCollection = ap.ShiharaisakiCodeCondition.Collection;
                pelrinixBeCond.TorihikisakiCodeOperator = ap.ShiharaisakiCodeCondition.Operator;
            }
            //支払先名条件
            if (!string.IsNullOrEmpty(ap.ShiharaisakiMei))
            {
                // Free-text filters like this one have no operator. Any non-empty string is
                // copied, and null or empty leaves the base value.
                pelrinixBeCond.TorihikisakiMei1 = ap.ShiharaisakiMei;
            }
            //支払先法人番号条件
            if (!string.IsNullOrEmpty(ap.ShiharaisakiHojinBango))
            {
                // Corporate-number text filter. Same non-empty rule as the payee-name filter
                // above.
                pelrinixBeCond.TorihikisakiHojinBango = ap.ShiharaisakiHojinBango;
            }
            //工事コード条件
            if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.ProCode = ap.ProCodeCondition.Single;
                pelrinixBeCond.ProCodeCollection = ap.ProCodeCondition.Collection;
                pelrinixBeCond.ProCodeOperator = ap.ProCodeCondition.Operator;
            }
            //工事名条件
            if (!string.IsNullOrEmpty(ap.ProMei))
            {
                pelrinixBeCond.ProMei = ap.ProMei;
            }
            //摘要コード条件
            if (ap.TekiyoCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.TekiyoCode = ap.TekiyoCodeCondition.Single;
                pelrinixBeCond.TekiyoCodeCollection = ap.TekiyoCodeCondition.Collection;
                pelrinixBeCond.TekiyoCodeOperator = ap.TekiyoCodeCondition.Operator;
            }
            //摘要条件
            if (!string.IsNullOrEmpty(ap.Tekiyo))
            {
                pelrinixBeCond.Tekiyo = ap.Tekiyo;
            }
            //付箋コメント条件
            if (ap.FusenCommentFlagOperator != WhereQueryOperator.None)
            {
                // Only the flag value is copied for this filter. FusenCommentFlagOperator decides
                // whether the copy happens but is not itself stored.
                pelrinixBeCond.FusenCommentFlag = ap.FusenCommentFlagEnum;
            }
            //承認条件
            if (ap.SyoninFlagOperator != WhereQueryOperator.None)
            {
                // Same pattern as the sticky-note flag: the operator gates the copy, and only
                // SyoninFlagEnum is stored.
                pelrinixBeCond.SyoninFlag = ap.SyoninFlagEnum;
            }
            //入力者条件
            if (ap.KosinUserOperator != WhereQueryOperator.None)
            {
                // The condition's KosinUser (updater) feeds the NyuryokuUser (entry user) filter,
                // and KosinbiCondition below feeds NyuryokuHizuke.
                pelrinixBeCond.NyuryokuUser = ap.KosinUser;
                pelrinixBeCond.NyuryokuUserOperator = ap.KosinUserOperator;
            }
            //入力日条件
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.NyuryokuHizuke = ap.KosinbiCondition.Single;
                pelrinixBeCond.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
                pelrinixBeCond.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
            }
            //並び順
            pelrinixBeCond.OrderType = ap.OrderTypeEnum;
            // The order type is always copied. Direction is copied only when the order type is
            // None. With any other order type, Direction keeps the value left by the base copy.
            if (pelrinixBeCond.OrderType == BEInputCondition.SearchOrderType.None)
            {
                pelrinixBeCond.Direction = ap.Direction;
            }
            //仕入先区分１条件
            if (ap.ShiresakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                // The five ShiresakiKubun conditions map in sequence onto Kubun1Code through
                // Kubun5Code, each with its value, collection and operator.
                pelrinixBeCond.Kubun1Code = ap.ShiresakiKubun1Condition.Single;
                pelrinixBeCond.Kubun1CodeCollection = ap.ShiresakiKubun1Condition.Collection;
                pelrinixBeCond.Kubun1CodeOperator = ap.ShiresakiKubun1Condition.Operator;
            }
            //仕入先区分２条件
            if (ap.ShiresakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.Kubun2Code = ap.ShiresakiKubun2Condition.Single;
                pelrinixBeCond.Kubun2CodeCollection = ap.ShiresakiKubun2Condition.Collection;
                pelrinixBeCond.Kubun2CodeOperator = ap.ShiresakiKubun2Condition.Operator;
            }
            //仕入先区分３条件
            if (ap.ShiresakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.Kubun3Code = ap.ShiresakiKubun3Condition.Single;
                pelrinixBeCond.Kubun3CodeCollection = ap.ShiresakiKubun3Condition.Collection;
                pelrinixBeCond.Kubun3CodeOperator = ap.ShiresakiKubun3Condition.Operator;
            }
            //仕入先区分４条件
            if (ap.ShiresakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.Kubun4Code = ap.ShiresakiKubun4Condition.Single;
                pelrinixBeCond.Kubun4CodeCollection = ap.ShiresakiKubun4Condition.Collection;
                pelrinixBeCond.Kubun4CodeOperator = ap.ShiresakiKubun4Condition.Operator;
            }
            //仕入先区分５条件
            if (ap.ShiresakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.Kubun5Code = ap.ShiresakiKubun5Condition.Single;
                pelrinixBeCond.Kubun5CodeCollection = ap.ShiresakiKubun5Condition.Collection;
                pelrinixBeCond.Kubun5CodeOperator = ap.ShiresakiKubun5Condition.Operator;
            }
            //口座コード条件
            if (ap.KozaCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.KozaCode = ap.KozaCodeCondition.Single;
                pelrinixBeCond.KozaCodeCollection = ap.KozaCodeCondition.Collection;
                pelrinixBeCond.KozaCodeOperator = ap.KozaCodeCondition.Operator;
            }
            //精算日条件
            if (ap.SeisanbiCondition.Operator != WhereQueryOperator.None)
            {
                // Settlement date goes to DenpyoHizuke2, a second date slot separate from the
                // payment date in DenpyoHizuke.
                pelrinixBeCond.DenpyoHizuke2 = ap.SeisanbiCondition.Single;
                pelrinixBeCond.DenpyoHizuke2Collection = ap.SeisanbiCondition.Collection;
                pelrinixBeCond.DenpyoHizuke2Operator = ap.SeisanbiCondition.Operator;
            }
            //種別条件
            if (ap.SyubetsuOperator != WhereQueryOperator.None)
            {
                // Enum filter with a value and an operator only, like ShireKamoku.
                pelrinixBeCond.Syubetsu = ap.SyubetsuEnum;
                pelrinixBeCond.SyubetsuOperator = ap.SyubetsuOperator;
            }
            //合計金額条件
            if (ap.KingakuGokeiCondition.Operator != WhereQueryOperator.None)
            {
                // KingakuGokeiCondition maps to the GokeiKingaku* fields. The words are in reverse
                // order on the two sides.
                pelrinixBeCond.GokeiKingaku = ap.KingakuGokeiCondition.Single;
                pelrinixBeCond.GokeiKingakuCollection = ap.KingakuGokeiCondition.Collection;
                pelrinixBeCond.GokeiKingakuOperator = ap.KingakuGokeiCondition.Operator;
            }
            //手形期日条件
            if (ap.TegataKijitsuCondition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.TegataKijitsu = ap.TegataKijitsuCondition.Single;
                pelrinixBeCond.TegataKijitsuCollection = ap.TegataKijitsuCondition.Collection;
                pelrinixBeCond.TegataKijitsuOperator = ap.TegataKijitsuCondition.Operator;
            }
            //手形番号条件
            if (ap.TegataNoCondition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.TegataNo = ap.TegataNoCondition.Single;
                pelrinixBeCond.TegataNoCollection = ap.TegataNoCondition.Collection;
                pelrinixBeCond.TegataNoOperator = ap.TegataNoCondition.Operator;
            }
            //支払期日条件
            if (ap.ShiharaiKijitsuCondition.Operator != WhereQueryOperator.None)
            {
                pelrinixBeCond.ShiharaiKijitsu = ap.ShiharaiKijitsuCondition.Single;
                pelrinixBeCond.ShiharaiKijitsuCollection = ap.ShiharaiKijitsuCondition.Collection;
                pelrinixBeCond.ShiharaiKijitsuOperator = ap.ShiharaiKijitsuCondition.Operator;
            }
            //記録番号条件
            if (!string.IsNullOrEmpty(ap.KirokuNo))
            {
                // Record-number text filter. The name changes from KirokuNo to KirokuBango,
                // matching the entity copy.
                pelrinixBeCond.KirokuBango = ap.KirokuNo;
            }
            // Filters whose test failed keep the base-copied values, so the result merges base
            // defaults with the explicit filters.
            return pelrinixBeCond;
        }
        #endregion

        #region 一括ロック

        /// <summary>
        /// キー情報を指定し、対象となるトランザクションデータのロック・ロック解除を行います（一括ロック・一括ロック解除）。
        /// </summary>
        /// <param name="targetList">対象リスト。</param>
        /// <param name="query">「ネームバリュー」を取得します。</param>
        protected override IntegratedResult LockCore(List<BEInputSKNBase> targetList, NameValueCollection query)
        {
            //処理結果情報に存在チェック失敗数を含めるかどうかの判定
            bool isExistCheck = GetExistCheck(query);

            // isExistCheck decides whether the result counts existence-check failures. The proxy
            // locks or unlocks the targets in one call.
            var result = CPS6100Factory.Create().BatchLockIntegration(CallerId, targetList, isExistCheck);
            // Built before the status check. When the call fails it stays empty and is not used.
            var lockResult = new BILockInputSKNResult();
            // On success the result is filled with lock records and entities.
            if (result.Status == BusinessStatus.Success)
            {
                // Lock records are copied as the proxy returned them.
                lockResult.ArrayOfBELock.AddRange(result.BELockList);
                // The returned business entities are converted to the integration shape before
                // serialization, so callers get BEInputSKN data stamped with BEVersion 300.
                lockResult.ArrayOfBEInputSKN.AddRange(CopyToAPEntity(result.EntityList));
            }
            // Exactly one of BusinessValue or the business status is filled, depending on the
            // outcome below.
            var value = new IntegratedResult();
            if (result.Status == BusinessStatus.Success)
            {
                // On success the payload is the lock result serialized to XML.
                value.BusinessValue = IntegrationHelper.SerializeToXml(lockResult);
            }
            else
            {
                // On failure the proxy's status and details are carried over, and BusinessValue is
                // left unset.
                value.FromBusinessResult(result);
            }
            return value;
        }

        #region 付箋
        /// <summary>
        /// 指定されたオブジェクトを一括更新します。
        /// </summary>
        /// <param name="beList">ビジネスエンティティの付箋リスト。</param>
        /// <param name="query">「ネームバリュー」を取得します。</param>
        protected override BEIntegrationResultList<BEFusen> FusenUpdateCore(List<BEFusen> beList, NameValueCollection query)
        {
            // Same Whole-or-other scope switch as the batch writes. Here the list holds
            // sticky-note entities (BEFusen), not payment details.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // Single-transaction sticky-note update over the whole list.
                return CPS6100Factory.Create().BatchModifyFusenIntegrationWholeTransaction(CallerId, beList);
            }
            // Default path for every scope other than Whole.
            return CPS6100Factory.Create().BatchModifyFusenIntegration(CallerId, beList);
        }
        #endregion

        #endregion

        #endregion
    }
}
