/*
 * Connects an external integration API to the internal business layer for one record type built
 * from a header, a list of detail rows, a totals part, a list of per-tax-rate rows and a part
 * holding FusenString. It does so by overriding hooks of PelrinixAccessor. Searches build a
 * BEInputCondition through CreateCondition or CopyToPelrinixCondition and then run FindCore.
 * CreateCore, ModifyCore, EraseCore, LockCore and FusenUpdateCore read options from the query
 * string and hand the lists to a new object from CPH4100Factory.Create(). CopyToAPEntity and
 * CopyToPelrinixEntity convert records in each direction and mirror each other field for field.
 * The class declares no fields, so calls share no state here beyond what the base constructor
 * keeps.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using System.Collections.Generic;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 売上情報で連動のAPIフレームワーク
    /// </summary>
    internal sealed class IntegrateSyk :
        PelrinixAccessor<BusinessEntity.BEInputSYK, BEInputSYK, BEInputCondition, BEInputSYKCondition>
    {
        /// <summary>
        /// プログラムIDを返します
        /// </summary>
        protected override string ProgramId { get { return "PA_SYK"; } }

        /// <summary>
        /// シンボル名を返します
        /// </summary>
        protected override string SymbolName { get { return "BCH41"; } }

        /// <summary>
        /// 排他ロック対象テーブル名を返します
        /// </summary>
        protected override string LockTableName { get { return "SYKH"; } }

        /// <summary>
        /// 呼び出し可能フラグを返します
        /// </summary>
        protected override bool SupportInvoke
        {
            // The flag does not depend on CallerId, the query or any entity, so every caller of
            // this accessor gets the same answer.
            get
            {
                // Constant true, with no condition evaluated.
                return true;
            }
        }

        /// <summary>
        /// メソッド「Lock」の呼び出し可能フラグを返します
        /// </summary>
        protected override bool SupportInvoke_Lock
        {
            // Lock support is constant in the same way; LockCore further down is the override that
            // carries out the lock for this record type.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// メソッド「FusenUpdate」の呼び出し可能フラグを返します
        /// </summary>
        protected override bool SupportInvoke_FusenUpdate
        {
            // FusenUpdate support is constant too; FusenUpdateCore at the end of the class
            // performs the update when this path is taken.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// BELockからMultipleKeyを取得する
        /// </summary>
        /// <param name="entity">ロックBE</param>
        /// <returns>複数キー</returns>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // The key is built from TargetId alone, so no other field of the BELock affects it.
            // Two lock entries with the same TargetId therefore give keys built from the same
            // input.
            return new MultipleKey(entity.TargetId);
        }

        /// <summary>
        /// 売上情報で連動コンストラクタ
        /// </summary>
        /// <param name="entityPath">インテグレートエンティティのフルパス</param>
        /// <param name="callerId">APIプログラムID</param>
        public IntegrateSyk(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// 検索中核メソッド
        /// </summary>
        /// <param name="beCondition">検索条件BE</param>
        /// <returns>検索結果</returns>
        protected override BusinessEntityResult<List<BusinessEntity.BEInputSYK>> FindCore(BEInputCondition beCondition)
        {
            // A null condition goes to FindIntegration as it is. Only a non-null condition has the
            // two flags below forced, whatever the caller or the condition builders put there.
            if (beCondition != null)
            {
                // These two assignments overwrite any value set earlier by CreateCondition or
                // CopyToPelrinixCondition, so searches through this accessor always run with
                // IsWithHistory Off and IsWithSuryoHasu On.
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithSuryoHasu = OnOffType.On;
            }
            // A fresh object comes from CPH4100Factory.Create() on each call. CallerId, stored
            // through the constructor, is passed along with the condition, and the result goes
            // back to the caller unchanged.
            return CPH4100Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// 更新系メソッド中核 - 登録
        /// </summary>
        /// <param name="entity">エンティティ名</param>
        /// <param name="targetList">処理対象リスト</param>
        /// <param name="query">追加情報格納用</param>
        /// <returns>処理結果</returns>
        protected override BEIntegrationResultList<BusinessEntity.BEInputSYK> CreateCore(
            string entity,
            List<BusinessEntity.BEInputSYK> targetList,
            NameValueCollection query)
        {
            // 合計再計算方法区分
            BaseTotalEntity baseTotalEntity = BaseTotalEntity.TEntity;
            // Enum.IsDefined with a string checks for an exact, case-sensitive member name.
            // Numeric text such as "1", or a name in another case, fails the test, and the default
            // TEntity stays with no error raised. Only an exact member name reaches Enum.Parse.
            if (query["BaseTotalEntity"] != null &&
                Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                // Parse cannot meet an unknown name here because the same string has just passed
                // IsDefined, so this line turns an exact name such as "TEntity" into the matching
                // value.
                baseTotalEntity = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }

            // 内訳の税額を計算するかどうかフラグ
            bool calcDetailTax = false;
            // A missing key leaves calcDetailTax at its false default without calling TryParse.
            if (query["CalcDetailTax"] != null)
            {
                // bool.TryParse accepts "true" or "false" in any letter case, with surrounding
                // whitespace. Any other text, such as "1" or "yes", makes it fail and set
                // calcDetailTax to false. A malformed value therefore means no detail tax
                // recalculation and raises no error.
                bool.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }

            // Both per-entity flags come from the same parsed options, so every entity in
            // targetList gets identical values. Worked example: with BaseTotalEntity absent and
            // CalcDetailTax=TRUE, each entity ends with RecaluculateSubtotalByTotal true and
            // IsCalcDetailTax true. With any other defined BaseTotalEntity name,
            // RecaluculateSubtotalByTotal becomes false on all of them.
            targetList.ForEach(delegate(BusinessEntity.BEInputSYK target)
            {
                // 合計再計算対象区分がTEntityのとき true
                target.RecaluculateSubtotalByTotal = baseTotalEntity == BaseTotalEntity.TEntity;

                // 内訳の税額を再計算する場合true
                target.IsCalcDetailTax = calcDetailTax;
            });

            // 合計再計算要求フラグ
            bool calcTotal = false;
            // Parsed by the same TryParse rule as CalcDetailTax. Unlike that flag, calcTotal is
            // not stored on the entities but passed as an argument to the batch call.
            if (query["CalcTotal"] != null)
            {
                bool.TryParse(query["CalcTotal"], out calcTotal);
            }

            // 税再計算要求フラグ
            bool calcTax = false;
            // Same parsing rule again: "True" gives true, while an absent key or any unparsable
            // text gives false. The value is handed to the batch call next to calcTotal.
            if (query["CalcTax"] != null)
            {
                bool.TryParse(query["CalcTax"], out calcTax);
            }

            // ParseTransactionScope is given the query and Individual. Only a result of Whole
            // selects the WholeTransaction variant; every other result takes
            // BatchCreateIntegration. Both calls receive the same four arguments, so the scope
            // only decides which batch method runs.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // Whole scope: the complete list, with the parsed total and tax flags, goes to the
                // whole-transaction create method.
                return CPH4100Factory.Create().BatchCreateIntegrationWholeTransaction(
                    this.CallerId, targetList, calcTotal, calcTax);
            }
            // Any other scope: the same arguments go to the per-item create method.
            return CPH4100Factory.Create().BatchCreateIntegration(
                this.CallerId, targetList, calcTotal, calcTax);
        }

        /// <summary>
        /// 更新系メソッド中核 - 変更
        /// </summary>
        /// <param name="entity">エンティティ名</param>
        /// <param name="targetList">処理対象リスト</param>
        /// <param name="query">追加情報格納用</param>
        /// <returns>処理結果</returns>
        protected override BEIntegrationResultList<BusinessEntity.BEInputSYK> ModifyCore(
            string entity,
            List<BusinessEntity.BEInputSYK> targetList,
            NameValueCollection query)
        {
            // 合計再計算方法区分
            BaseTotalEntity baseTotalEntity = BaseTotalEntity.TEntity;
            // The option handling in ModifyCore matches CreateCore line for line. Only the batch
            // methods called at the end differ, so a change to one method's query parsing has to
            // be made in the other to keep create and modify consistent.
            if (query["BaseTotalEntity"] != null &&
                Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                baseTotalEntity = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }

            // 内訳の税額を計算するかどうかフラグ
            bool calcDetailTax = false;
            if (query["CalcDetailTax"] != null)
            {
                bool.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }

            // Traced example: a query with BaseTotalEntity=TEntity and CalcDetailTax=false leaves
            // every entity with RecaluculateSubtotalByTotal true and IsCalcDetailTax false before
            // the modify call.
            targetList.ForEach(delegate(BusinessEntity.BEInputSYK target)
            {
                // 合計再計算対象区分がTEntityのとき true
                target.RecaluculateSubtotalByTotal = baseTotalEntity == BaseTotalEntity.TEntity;

                // 内訳の税額を再計算する場合true
                target.IsCalcDetailTax = calcDetailTax;
            });

            // 合計再計算要求フラグ
            bool calcTotal = false;
            // The rule is the same as in CreateCore: a missing key or unparsable text leaves
            // calcTotal false.
            if (query["CalcTotal"] != null)
            {
                bool.TryParse(query["CalcTotal"], out calcTotal);
            }

            // 税再計算要求フラグ
            bool calcTax = false;
            // The rule is the same as in CreateCore: a missing key or unparsable text leaves
            // calcTax false.
            if (query["CalcTax"] != null)
            {
                bool.TryParse(query["CalcTax"], out calcTax);
            }

            // The scope decision works as in CreateCore. Whole picks
            // BatchModifyIntegrationWholeTransaction, and any other result picks
            // BatchModifyIntegration, with identical arguments.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH4100Factory.Create().BatchModifyIntegrationWholeTransaction(
                    this.CallerId, targetList, calcTotal, calcTax);
            }
            return CPH4100Factory.Create().BatchModifyIntegration(
                this.CallerId, targetList, calcTotal, calcTax);
        }

        /// <summary>
        /// 更新系メソッド中核 - 削除
        /// </summary>
        /// <param name="entity">エンティティ名</param>
        /// <param name="targetList">処理対象リスト</param>
        /// <param name="query">追加情報格納用</param>
        /// <returns>処理結果</returns>
        protected override BEResultListForIntegrationErasure EraseCore(
            string entity,
            List<BusinessEntity.BEInputSYK> targetList,
            NameValueCollection query)
        {
            // Erasure reads only the transaction scope from the query. The BaseTotalEntity,
            // CalcDetailTax, CalcTotal and CalcTax options used by create and modify are not
            // consulted, and the entities are passed on as received.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH4100Factory.Create().BatchEraseIntegrationWholeTransaction(
                    this.CallerId,
                    targetList);
            }
            // Per-item path, used whenever the parsed scope is anything other than Whole.
            return CPH4100Factory.Create().BatchEraseIntegration(
                    this.CallerId,
                    targetList);
        }

        /// <summary>
        /// BEからAPエンティティへ内容を設定する
        /// </summary>
        /// <param name="be">入力BE</param>
        /// <param name="ap">入力エンティティ</param>
        /// <returns>出力API</returns>
        protected override BEInputSYK CopyToAPEntity(BusinessEntity.BEInputSYK be, BEInputSYK ap)
        {
            // 取得元のデータを、変換先の値にそのまま代入する
            // 注意：enum型は代入できません
            BEInputSYK apBE = base.CopyToAPEntity(be, ap);

            // The base copy runs first. The explicit assignments that follow set each listed
            // property, overwriting anything the base call put there. Enum-typed internal values
            // go into properties with an Enum suffix, and IntDate values into properties with an
            // IntDate suffix.
            apBE.StateEnum = be.State;
            {
                // The surrounding braces only group the header assignments and have no effect at
                // run time. Fields are copied one by one, so a header field added on either side
                // is not carried across until a line is added here and its reverse in
                // CopyToPelrinixEntity.
                apBE.InputSYKH.Id = be.InputSYKH.Id;
                apBE.InputSYKH.DenkuEnum = be.InputSYKH.Denku;
                // Uriagebi and Seikyubi cross as IntDate values under IntDate-suffixed names.
                // Torokubi and Kosinbi further down go to properties of the same name without that
                // suffix.
                apBE.InputSYKH.UriagebiIntDate = be.InputSYKH.Uriagebi;
                apBE.InputSYKH.SeikyubiIntDate = be.InputSYKH.Seikyubi;
                apBE.InputSYKH.DenpyoNo = be.InputSYKH.DenpyoNo;
                apBE.InputSYKH.TokuisakiCode = be.InputSYKH.TokuisakiCode;
                apBE.InputSYKH.AitesakiId = be.InputSYKH.AitesakiId;
                apBE.InputSYKH.TokuisakiMei1 = be.InputSYKH.TokuisakiMei1;
                apBE.InputSYKH.TokuisakiMei2 = be.InputSYKH.TokuisakiMei2;
                apBE.InputSYKH.Jyusyo1 = be.InputSYKH.Jyusyo1;
                apBE.InputSYKH.Jyusyo2 = be.InputSYKH.Jyusyo2;
                apBE.InputSYKH.YubinBango = be.InputSYKH.YubinBango;
                apBE.InputSYKH.TelNo = be.InputSYKH.TelNo;
                apBE.InputSYKH.FAXNo = be.InputSYKH.FAXNo;
                apBE.InputSYKH.Keisyo = be.InputSYKH.Keisyo;
                apBE.InputSYKH.MailAddress = be.InputSYKH.MailAddress;
                // The names differ here: the internal HojinBango maps to the interface's
                // TokuisakiHojinBango. CopyToPelrinixEntity applies the reverse mapping.
                apBE.InputSYKH.TokuisakiHojinBango = be.InputSYKH.HojinBango;
                // From here on, several header values (TekiyoBaikaNo, Zeikansan, the two Hasu
                // values, SyohizeiTsuchi, BaiTankaKansan, MitsumoriJuchuKubun) go to Enum-suffixed
                // properties. Zeikansan also changes letter case to ZeiKansanEnum.
                apBE.InputSYKH.TekiyoBaikaNoEnum = be.InputSYKH.TekiyoBaikaNo;
                apBE.InputSYKH.Kakeritsu = be.InputSYKH.Kakeritsu;
                apBE.InputSYKH.ZeiKansanEnum = be.InputSYKH.Zeikansan;
                apBE.InputSYKH.KingakuHasuEnum = be.InputSYKH.KingakuHasu;
                apBE.InputSYKH.SyohizeiHasuEnum = be.InputSYKH.SyohizeiHasu;
                apBE.InputSYKH.SyohizeiTsuchiEnum = be.InputSYKH.SyohizeiTsuchi;
                apBE.InputSYKH.BaiTankaKansanEnum = be.InputSYKH.BaiTankaKansan;
                apBE.InputSYKH.SyatenCode = be.InputSYKH.SyatenCode;
                apBE.InputSYKH.StoreTorihikisakiCode = be.InputSYKH.StoreTorihikisakiCode;
                apBE.InputSYKH.SeikyusakiCode = be.InputSYKH.SeikyusakiCode;
                apBE.InputSYKH.MitsumoriJuchuKubunEnum = be.InputSYKH.MitsumoriJuchuKubun;
                apBE.InputSYKH.MitsumoriJuchuNo = be.InputSYKH.MitsumoriJuchuNo;
                apBE.InputSYKH.SpotAitesakiId = be.InputSYKH.SpotAitesakiId;
                apBE.InputSYKH.SenpoTantosyaId = be.InputSYKH.SenpoTantosyaId;
                apBE.InputSYKH.SenpoTantosyaMei = be.InputSYKH.SenpoTantosyaMei;
                apBE.InputSYKH.BumonCode = be.InputSYKH.BumonCode;
                apBE.InputSYKH.BumonMei = be.InputSYKH.BumonMei;
                apBE.InputSYKH.BumonSoko = be.InputSYKH.BumonSoko;
                apBE.InputSYKH.TantosyaCode = be.InputSYKH.TantosyaCode;
                apBE.InputSYKH.TantosyaMei = be.InputSYKH.TantosyaMei;
                apBE.InputSYKH.TekiyoCode = be.InputSYKH.TekiyoCode;
                apBE.InputSYKH.Tekiyo = be.InputSYKH.Tekiyo;
                apBE.InputSYKH.ProCode = be.InputSYKH.ProCode;
                apBE.InputSYKH.ProMei = be.InputSYKH.ProMei;
                apBE.InputSYKH.BunruiCode = be.InputSYKH.BunruiCode;
                // DenpyoKubun is assigned to a property of the same name with no Enum suffix,
                // unlike Denku at the top of the header block.
                apBE.InputSYKH.DenpyoKubun = be.InputSYKH.DenpyoKubun;
                apBE.InputSYKH.ChokusosakiCode = be.InputSYKH.ChokusosakiCode;
                apBE.InputSYKH.ChokusosakiMei1 = be.InputSYKH.ChokusosakiMei1;
                apBE.InputSYKH.ChokusosakiMei2 = be.InputSYKH.ChokusosakiMei2;
                apBE.InputSYKH.ChokusosakiJyusyo1 = be.InputSYKH.ChokusosakiJyusyo1;
                apBE.InputSYKH.ChokusosakiJyusyo2 = be.InputSYKH.ChokusosakiJyusyo2;
                apBE.InputSYKH.ChokusosakiYubinBango = be.InputSYKH.ChokusosakiYubinBango;
                apBE.InputSYKH.ChokusosakiTelNo = be.InputSYKH.ChokusosakiTelNo;
                apBE.InputSYKH.ChokusosakiFAXNo = be.InputSYKH.ChokusosakiFAXNo;
                apBE.InputSYKH.ChokusosakiKeisyo = be.InputSYKH.ChokusosakiKeisyo;
                apBE.InputSYKH.ChokusosakiMailAddress = be.InputSYKH.ChokusosakiMailAddress;
                apBE.InputSYKH.ChokusosakiHojinBango = be.InputSYKH.ChokusosakiHojinBango;
                apBE.InputSYKH.ChokusosakiTantosyaMei = be.InputSYKH.ChokusosakiTantosyaMei;
                apBE.InputSYKH.SpotChokusoAitesakiId = be.InputSYKH.SpotChokusoAitesakiId;
                apBE.InputSYKH.DenpyoNo2 = be.InputSYKH.DenpyoNo2;
                // FusenComment is the last enum-typed header value copied before the audit fields.
                // It goes to FusenCommentEnum, and CopyToPelrinixEntity reads it back from there.
                apBE.InputSYKH.FusenCommentEnum = be.InputSYKH.FusenComment;
                apBE.InputSYKH.TorokuUser = be.InputSYKH.TorokuUser;
                apBE.InputSYKH.TorokuProgram = be.InputSYKH.TorokuProgram;
                apBE.InputSYKH.Torokubi = be.InputSYKH.Torokubi;
                apBE.InputSYKH.KosinUser = be.InputSYKH.KosinUser;
                apBE.InputSYKH.KosinProgram = be.InputSYKH.KosinProgram;
                apBE.InputSYKH.Kosinbi = be.InputSYKH.Kosinbi;
                apBE.InputSYKH.YobiShort1 = be.InputSYKH.YobiShort1;
                apBE.InputSYKH.YobiShort2 = be.InputSYKH.YobiShort2;
                apBE.InputSYKH.YobiShort3 = be.InputSYKH.YobiShort3;
                apBE.InputSYKH.YobiInt1 = be.InputSYKH.YobiInt1;
                apBE.InputSYKH.YobiInt2 = be.InputSYKH.YobiInt2;
                apBE.InputSYKH.YobiDecimal1 = be.InputSYKH.YobiDecimal1;
                apBE.InputSYKH.YobiDecimal2 = be.InputSYKH.YobiDecimal2;
                apBE.InputSYKH.YobiDecimal3 = be.InputSYKH.YobiDecimal3;
                apBE.InputSYKH.YobiString1 = be.InputSYKH.YobiString1;
                apBE.InputSYKH.YobiString2 = be.InputSYKH.YobiString2;
                apBE.InputSYKH.YobiString3 = be.InputSYKH.YobiString3;
                apBE.InputSYKH.SyoninFlagEnum = be.InputSYKH.SyoninFlag;
                apBE.InputSYKH.SyoninUser = be.InputSYKH.SyoninUser;
                apBE.InputSYKH.SyoninbiIntDate = be.InputSYKH.Syoninbi;
            }

            // Each internal detail row produces a new BEInputSYKD, appended to apBE.InputSYKDList
            // in the source list's order. Sequence and Edaban values therefore keep their relative
            // positions. An empty be.InputSYKDList adds nothing.
            be.InputSYKDList.ForEach(delegate(BusinessEntity.BEInputSYKD sykd)
            {
                BEInputSYKD apSykd = new BEInputSYKD();

                apSykd.HeaderId = sykd.HeaderId;
                apSykd.Sequence = sykd.Sequence;
                apSykd.Edaban = sykd.Edaban;
                apSykd.SyohinCode = sykd.SyohinCode;
                // Enum-typed detail values (MasterKubun, TaniKubun, ZeiKubun, ZeikomiKubun,
                // TankaKeta, SuryoKeta, Ku, NyukaMark and the Keta, Hasu and flag values near the
                // end) go to Enum-suffixed properties. All other detail values are assigned
                // directly.
                apSykd.MasterKubunEnum = sykd.MasterKubun;
                apSykd.TaniKubunEnum = sykd.TaniKubun;
                apSykd.ZeiKubunEnum = sykd.ZeiKubun;
                apSykd.ZeikomiKubunEnum = sykd.ZeikomiKubun;
                apSykd.TankaKetaEnum = sykd.TankaKeta;
                apSykd.SuryoKetaEnum = sykd.SuryoKeta;
                apSykd.SyohinMei = sykd.SyohinMei;
                apSykd.SyohinMei2 = sykd.SyohinMei2;
                apSykd.KikakuKataban = sykd.KikakuKataban;
                apSykd.Color = sykd.Color;
                apSykd.Size = sykd.Size;
                apSykd.SokoCode = sykd.SokoCode;
                apSykd.KuEnum = sykd.Ku;
                apSykd.Irisu = sykd.Irisu;
                apSykd.Hakosu = sykd.Hakosu;
                apSykd.Suryo = sykd.Suryo;
                apSykd.Tani = sykd.Tani;
                apSykd.Tanka = sykd.Tanka;
                apSykd.GenTanka = sykd.GenTanka;
                apSykd.BaiTanka = sykd.BaiTanka;
                apSykd.Kingaku = sykd.Kingaku;
                apSykd.Genka = sykd.Genka;
                apSykd.BaikaKingaku = sykd.BaikaKingaku;
                apSykd.Ararieki = sykd.Ararieki;
                apSykd.RiekiRitsu = sykd.RiekiRitsu;
                apSykd.Biko = sykd.Biko;
                apSykd.NyukaMarkEnum = sykd.NyukaMark;
                apSykd.HyojunKakaku = sykd.HyojunKakaku;
                apSykd.HyojunKakaku2 = sykd.HyojunKakaku2;
                apSykd.ZeiRitsu = sykd.ZeiRitsu;
                apSykd.SotoZeigaku = sykd.SotoZeigaku;
                apSykd.UchiZeigaku = sykd.UchiZeigaku;
                apSykd.SyokonKeisan = sykd.SyokonKeisan;
                apSykd.SyohinKomoku1 = sykd.SyohinKomoku1;
                apSykd.SyohinKomoku2 = sykd.SyohinKomoku2;
                apSykd.SyohinKomoku3 = sykd.SyohinKomoku3;
                apSykd.UriageKomoku1 = sykd.UriageKomoku1;
                apSykd.UriageKomoku2 = sykd.UriageKomoku2;
                apSykd.UriageKomoku3 = sykd.UriageKomoku3;
                apSykd.SyukaShiji = sykd.SyukaShiji;
                apSykd.JuchuHeaderId = sykd.JuchuHeaderId;
                apSykd.JuchuSequence = sykd.JuchuSequence;
                apSykd.YobiShort1 = sykd.YobiShort1;
                apSykd.YobiShort2 = sykd.YobiShort2;
                apSykd.YobiShort3 = sykd.YobiShort3;
                apSykd.YobiInt1 = sykd.YobiInt1;
                apSykd.YobiInt2 = sykd.YobiInt2;
                apSykd.YobiInt3 = sykd.YobiInt3;
                apSykd.YobiDecimal1 = sykd.YobiDecimal1;
                apSykd.YobiDecimal2 = sykd.YobiDecimal2;
                apSykd.YobiDecimal3 = sykd.YobiDecimal3;
                apSykd.YobiString1 = sykd.YobiString1;
                apSykd.YobiString2 = sykd.YobiString2;
                apSykd.YobiString3 = sykd.YobiString3;
                // The spelling differs between the two sides: internal NyukinSumiFlag becomes
                // NyukinzumiFlagEnum, and CopyToPelrinixEntity maps the pair back.
                apSykd.NyukinzumiFlagEnum = sykd.NyukinSumiFlag;
                apSykd.IrisuKetaEnum = sykd.IrisuKeta;
                apSykd.HakosuKetaEnum = sykd.HakosuKeta;
                apSykd.SuryoHasuEnum = sykd.SuryoHasu;
                apSykd.BaraSuryo = sykd.BaraSuryo;
                apSykd.LotId = sykd.LotId;
                apSykd.LotNo = sykd.LotNo;
                // LotYukoKigen crosses as an IntDate under the IntDate-suffixed name, the same
                // convention as the header dates.
                apSykd.LotYukoKigenIntDate = sykd.LotYukoKigen;
                apSykd.NyukazumiFlagEnum = sykd.NyukazumiFlag;

                // The row is added only after all of its fields are set, so the list never holds a
                // partly filled row.
                apBE.InputSYKDList.Add(apSykd);
            });

            {
                // The totals part is a single object on each side, so it is filled field by field
                // rather than built and added.
                apBE.InputSYKT.HeaderId = be.InputSYKT.HeaderId;
                // Internal UriageGokei is exposed as KingakuGokei. The per-rate rows below use the
                // same rename, and both are reversed in CopyToPelrinixEntity.
                apBE.InputSYKT.KingakuGokei = be.InputSYKT.UriageGokei;
                apBE.InputSYKT.SotoZeiGokei = be.InputSYKT.SotoZeiGokei;
                apBE.InputSYKT.UchiZeiGokei = be.InputSYKT.UchiZeiGokei;
                apBE.InputSYKT.Hasu = be.InputSYKT.Hasu;
                apBE.InputSYKT.Hosei = be.InputSYKT.Hosei;
                apBE.InputSYKT.HoseiHizukeIntDate = be.InputSYKT.HoseiHizuke;
            }

            // One API row is built for each entry of be.InputSYKZList. Each row carries its own
            // ZeiRitsu with the matching totals, and rows keep the source order. An empty list
            // adds none.
            be.InputSYKZList.ForEach(delegate(BusinessEntity.BEInputSYKZ sykz)
            {
                BEInputSYKZ apSykz = new BEInputSYKZ();

                apSykz.HeaderId = sykz.HeaderId;
                apSykz.ZeiRitsu = sykz.ZeiRitsu;
                apSykz.KingakuGokei = sykz.UriageGokei;
                apSykz.SotoZeiGokei = sykz.SotoZeiGokei;
                apSykz.UchiZeiGokei = sykz.UchiZeiGokei;
                apSykz.Hasu = sykz.Hasu;
                apSykz.Hosei = sykz.Hosei;
                apSykz.HoseiHizukeIntDate = sykz.HoseiHizuke;

                apBE.InputSYKZList.Add(apSykz);
            });

            {
                // Only HeaderId and FusenString are carried for this part, in both directions.
                apBE.InputSYKC.HeaderId = be.InputSYKC.HeaderId;
                apBE.InputSYKC.FusenString = be.InputSYKC.FusenString;
            }
            // UpdateLastDenpyoNo passes through unchanged here and in CopyToPelrinixEntity.
            apBE.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;
            // Outgoing entities are always stamped with version 500, whatever be.BEVersion holds.
            // Incoming entities instead keep the version sent by the caller (see CopyToPelrinixEntity).
            apBE.BEVersion = 500;

            // Returns the object produced by base.CopyToAPEntity, now carrying all of the
            // assignments above, rather than an instance created in this method.
            return apBE;
        }

        /// <summary>
        /// APエンティティからBEへ内容を設定する
        /// </summary>
        /// <param name="ap">出力API</param>
        /// <param name="be">入力BE</param>
        /// <returns>処理結果</returns>
        protected override BusinessEntity.BEInputSYK CopyToPelrinixEntity(BEInputSYK ap, BusinessEntity.BEInputSYK be)
        {
            // 取得元のデータを、変換先の値にそのまま代入する
            // 注意：enum型は代入できません
            BusinessEntity.BEInputSYK kexBE = base.CopyToPelrinixEntity(ap, be);

            // This method reverses CopyToAPEntity assignment by assignment, including the
            // HojinBango and UriageGokei/KingakuGokei renames and the Enum and IntDate suffixes.
            // The two methods have to be edited as a pair so that a field read out through the API
            // can be written back.
            kexBE.State = ap.StateEnum;
            {
                kexBE.InputSYKH.Id = ap.InputSYKH.Id;
                kexBE.InputSYKH.Denku = ap.InputSYKH.DenkuEnum;
                // The IntDate-suffixed API dates return to the internal Uriagebi and Seikyubi
                // values here.
                kexBE.InputSYKH.Uriagebi = ap.InputSYKH.UriagebiIntDate;
                kexBE.InputSYKH.Seikyubi = ap.InputSYKH.SeikyubiIntDate;
                kexBE.InputSYKH.DenpyoNo = ap.InputSYKH.DenpyoNo;
                kexBE.InputSYKH.TokuisakiCode = ap.InputSYKH.TokuisakiCode;
                kexBE.InputSYKH.AitesakiId = ap.InputSYKH.AitesakiId;
                kexBE.InputSYKH.TokuisakiMei1 = ap.InputSYKH.TokuisakiMei1;
                kexBE.InputSYKH.TokuisakiMei2 = ap.InputSYKH.TokuisakiMei2;
                kexBE.InputSYKH.Jyusyo1 = ap.InputSYKH.Jyusyo1;
                kexBE.InputSYKH.Jyusyo2 = ap.InputSYKH.Jyusyo2;
                kexBE.InputSYKH.YubinBango = ap.InputSYKH.YubinBango;
                kexBE.InputSYKH.TelNo = ap.InputSYKH.TelNo;
                kexBE.InputSYKH.FAXNo = ap.InputSYKH.FAXNo;
                kexBE.InputSYKH.Keisyo = ap.InputSYKH.Keisyo;
                kexBE.InputSYKH.MailAddress = ap.InputSYKH.MailAddress;
                kexBE.InputSYKH.HojinBango = ap.InputSYKH.TokuisakiHojinBango;
                kexBE.InputSYKH.TekiyoBaikaNo = ap.InputSYKH.TekiyoBaikaNoEnum;
                kexBE.InputSYKH.Kakeritsu = ap.InputSYKH.Kakeritsu;
                kexBE.InputSYKH.Zeikansan = ap.InputSYKH.ZeiKansanEnum;
                kexBE.InputSYKH.KingakuHasu = ap.InputSYKH.KingakuHasuEnum;
                kexBE.InputSYKH.SyohizeiHasu = ap.InputSYKH.SyohizeiHasuEnum;
                kexBE.InputSYKH.SyohizeiTsuchi = ap.InputSYKH.SyohizeiTsuchiEnum;
                kexBE.InputSYKH.BaiTankaKansan = ap.InputSYKH.BaiTankaKansanEnum;
                kexBE.InputSYKH.SyatenCode = ap.InputSYKH.SyatenCode;
                kexBE.InputSYKH.StoreTorihikisakiCode = ap.InputSYKH.StoreTorihikisakiCode;
                kexBE.InputSYKH.SeikyusakiCode = ap.InputSYKH.SeikyusakiCode;
                kexBE.InputSYKH.MitsumoriJuchuKubun = ap.InputSYKH.MitsumoriJuchuKubunEnum;
                kexBE.InputSYKH.MitsumoriJuchuNo = ap.InputSYKH.MitsumoriJuchuNo;
                kexBE.InputSYKH.SpotAitesakiId = ap.InputSYKH.SpotAitesakiId;
                kexBE.InputSYKH.SenpoTantosyaId = ap.InputSYKH.SenpoTantosyaId;
                kexBE.InputSYKH.SenpoTantosyaMei = ap.InputSYKH.SenpoTantosyaMei;
                kexBE.InputSYKH.BumonCode = ap.InputSYKH.BumonCode;
                kexBE.InputSYKH.BumonMei = ap.InputSYKH.BumonMei;
                kexBE.InputSYKH.BumonSoko = ap.InputSYKH.BumonSoko;
                kexBE.InputSYKH.TantosyaCode = ap.InputSYKH.TantosyaCode;
                kexBE.InputSYKH.TantosyaMei = ap.InputSYKH.TantosyaMei;
                kexBE.InputSYKH.TekiyoCode = ap.InputSYKH.TekiyoCode;
                kexBE.InputSYKH.Tekiyo = ap.InputSYKH.Tekiyo;
                kexBE.InputSYKH.ProCode = ap.InputSYKH.ProCode;
                kexBE.InputSYKH.ProMei = ap.InputSYKH.ProMei;
                kexBE.InputSYKH.BunruiCode = ap.InputSYKH.BunruiCode;
                kexBE.InputSYKH.DenpyoKubun = ap.InputSYKH.DenpyoKubun;
                kexBE.InputSYKH.ChokusosakiCode = ap.InputSYKH.ChokusosakiCode;
                kexBE.InputSYKH.ChokusosakiMei1 = ap.InputSYKH.ChokusosakiMei1;
                kexBE.InputSYKH.ChokusosakiMei2 = ap.InputSYKH.ChokusosakiMei2;
                kexBE.InputSYKH.ChokusosakiJyusyo1 = ap.InputSYKH.ChokusosakiJyusyo1;
                kexBE.InputSYKH.ChokusosakiJyusyo2 = ap.InputSYKH.ChokusosakiJyusyo2;
                kexBE.InputSYKH.ChokusosakiYubinBango = ap.InputSYKH.ChokusosakiYubinBango;
                kexBE.InputSYKH.ChokusosakiTelNo = ap.InputSYKH.ChokusosakiTelNo;
                kexBE.InputSYKH.ChokusosakiFAXNo = ap.InputSYKH.ChokusosakiFAXNo;
                kexBE.InputSYKH.ChokusosakiKeisyo = ap.InputSYKH.ChokusosakiKeisyo;
                kexBE.InputSYKH.ChokusosakiMailAddress = ap.InputSYKH.ChokusosakiMailAddress;
                kexBE.InputSYKH.ChokusosakiHojinBango = ap.InputSYKH.ChokusosakiHojinBango;
                kexBE.InputSYKH.ChokusosakiTantosyaMei = ap.InputSYKH.ChokusosakiTantosyaMei;
                kexBE.InputSYKH.SpotChokusoAitesakiId = ap.InputSYKH.SpotChokusoAitesakiId;
                kexBE.InputSYKH.DenpyoNo2 = ap.InputSYKH.DenpyoNo2;
                kexBE.InputSYKH.FusenComment = ap.InputSYKH.FusenCommentEnum;
                kexBE.InputSYKH.TorokuUser = ap.InputSYKH.TorokuUser;
                kexBE.InputSYKH.TorokuProgram = ap.InputSYKH.TorokuProgram;
                kexBE.InputSYKH.Torokubi = ap.InputSYKH.Torokubi;
                kexBE.InputSYKH.KosinUser = ap.InputSYKH.KosinUser;
                kexBE.InputSYKH.KosinProgram = ap.InputSYKH.KosinProgram;
                kexBE.InputSYKH.Kosinbi = ap.InputSYKH.Kosinbi;
                kexBE.InputSYKH.YobiShort1 = ap.InputSYKH.YobiShort1;
                kexBE.InputSYKH.YobiShort2 = ap.InputSYKH.YobiShort2;
                kexBE.InputSYKH.YobiShort3 = ap.InputSYKH.YobiShort3;
                kexBE.InputSYKH.YobiInt1 = ap.InputSYKH.YobiInt1;
                kexBE.InputSYKH.YobiInt2 = ap.InputSYKH.YobiInt2;
                kexBE.InputSYKH.YobiDecimal1 = ap.InputSYKH.YobiDecimal1;
                kexBE.InputSYKH.YobiDecimal2 = ap.InputSYKH.YobiDecimal2;
                kexBE.InputSYKH.YobiDecimal3 = ap.InputSYKH.YobiDecimal3;
                kexBE.InputSYKH.YobiString1 = ap.InputSYKH.YobiString1;
                kexBE.InputSYKH.YobiString2 = ap.InputSYKH.YobiString2;
                kexBE.InputSYKH.YobiString3 = ap.InputSYKH.YobiString3;
                kexBE.InputSYKH.SyoninFlag = ap.InputSYKH.SyoninFlagEnum;
                kexBE.InputSYKH.SyoninUser = ap.InputSYKH.SyoninUser;
                kexBE.InputSYKH.Syoninbi = ap.InputSYKH.SyoninbiIntDate;
            }
            // API detail rows are rebuilt as new internal BEInputSYKD objects and appended to
            // kexBE.InputSYKDList in the API list's order. An empty ap.InputSYKDList adds no rows.
            ap.InputSYKDList.ForEach(delegate(BEInputSYKD sykd)
            {
                BusinessEntity.BEInputSYKD kexSykd = new BusinessEntity.BEInputSYKD();

                kexSykd.HeaderId = sykd.HeaderId;
                kexSykd.Sequence = sykd.Sequence;
                kexSykd.Edaban = sykd.Edaban;
                kexSykd.SyohinCode = sykd.SyohinCode;
                kexSykd.MasterKubun = sykd.MasterKubunEnum;
                kexSykd.TaniKubun = sykd.TaniKubunEnum;
                kexSykd.ZeiKubun = sykd.ZeiKubunEnum;
                kexSykd.ZeikomiKubun = sykd.ZeikomiKubunEnum;
                kexSykd.TankaKeta = sykd.TankaKetaEnum;
                kexSykd.SuryoKeta = sykd.SuryoKetaEnum;
                kexSykd.SyohinMei = sykd.SyohinMei;
                kexSykd.SyohinMei2 = sykd.SyohinMei2;
                kexSykd.KikakuKataban = sykd.KikakuKataban;
                kexSykd.Color = sykd.Color;
                kexSykd.Size = sykd.Size;
                kexSykd.SokoCode = sykd.SokoCode;
                kexSykd.Ku = sykd.KuEnum;
                kexSykd.Irisu = sykd.Irisu;
                kexSykd.Hakosu = sykd.Hakosu;
                kexSykd.Suryo = sykd.Suryo;
                kexSykd.Tani = sykd.Tani;
                kexSykd.Tanka = sykd.Tanka;
                kexSykd.GenTanka = sykd.GenTanka;
                kexSykd.BaiTanka = sykd.BaiTanka;
                kexSykd.Kingaku = sykd.Kingaku;
                kexSykd.Genka = sykd.Genka;
                kexSykd.BaikaKingaku = sykd.BaikaKingaku;
                kexSykd.Ararieki = sykd.Ararieki;
                kexSykd.RiekiRitsu = sykd.RiekiRitsu;
                kexSykd.Biko = sykd.Biko;
                kexSykd.NyukaMark = sykd.NyukaMarkEnum;
                kexSykd.HyojunKakaku = sykd.HyojunKakaku;
                kexSykd.HyojunKakaku2 = sykd.HyojunKakaku2;
                kexSykd.ZeiRitsu = sykd.ZeiRitsu;
                kexSykd.SotoZeigaku = sykd.SotoZeigaku;
                kexSykd.UchiZeigaku = sykd.UchiZeigaku;
                kexSykd.SyokonKeisan = sykd.SyokonKeisan;
                kexSykd.SyohinKomoku1 = sykd.SyohinKomoku1;
                kexSykd.SyohinKomoku2 = sykd.SyohinKomoku2;
                kexSykd.SyohinKomoku3 = sykd.SyohinKomoku3;
                kexSykd.UriageKomoku1 = sykd.UriageKomoku1;
                kexSykd.UriageKomoku2 = sykd.UriageKomoku2;
                kexSykd.UriageKomoku3 = sykd.UriageKomoku3;
                kexSykd.SyukaShiji = sykd.SyukaShiji;
                kexSykd.JuchuHeaderId = sykd.JuchuHeaderId;
                kexSykd.JuchuSequence = sykd.JuchuSequence;
                kexSykd.YobiShort1 = sykd.YobiShort1;
                kexSykd.YobiShort2 = sykd.YobiShort2;
                kexSykd.YobiShort3 = sykd.YobiShort3;
                kexSykd.YobiInt1 = sykd.YobiInt1;
                kexSykd.YobiInt2 = sykd.YobiInt2;
                kexSykd.YobiInt3 = sykd.YobiInt3;
                kexSykd.YobiDecimal1 = sykd.YobiDecimal1;
                kexSykd.YobiDecimal2 = sykd.YobiDecimal2;
                kexSykd.YobiDecimal3 = sykd.YobiDecimal3;
                kexSykd.YobiString1 = sykd.YobiString1;
                kexSykd.YobiString2 = sykd.YobiString2;
                kexSykd.YobiString3 = sykd.YobiString3;
                // Reverse of the spelling difference: NyukinzumiFlagEnum returns to
                // NyukinSumiFlag.
                kexSykd.NyukinSumiFlag = sykd.NyukinzumiFlagEnum;
                kexSykd.IrisuKeta = sykd.IrisuKetaEnum;
                kexSykd.HakosuKeta = sykd.HakosuKetaEnum;
                kexSykd.SuryoHasu = sykd.SuryoHasuEnum;
                kexSykd.BaraSuryo = sykd.BaraSuryo;
                kexSykd.LotId = sykd.LotId;
                kexSykd.LotNo = sykd.LotNo;
                // The IntDate-suffixed lot date returns to the internal LotYukoKigen.
                kexSykd.LotYukoKigen = sykd.LotYukoKigenIntDate;
                kexSykd.NyukazumiFlag = sykd.NyukazumiFlagEnum;

                kexBE.InputSYKDList.Add(kexSykd);
            });

            {
                // The totals object is filled in place, and KingakuGokei goes back to UriageGokei.
                kexBE.InputSYKT.HeaderId = ap.InputSYKT.HeaderId;
                kexBE.InputSYKT.UriageGokei = ap.InputSYKT.KingakuGokei;
                kexBE.InputSYKT.SotoZeiGokei = ap.InputSYKT.SotoZeiGokei;
                kexBE.InputSYKT.UchiZeiGokei = ap.InputSYKT.UchiZeiGokei;
                kexBE.InputSYKT.Hasu = ap.InputSYKT.Hasu;
                kexBE.InputSYKT.Hosei = ap.InputSYKT.Hosei;
                kexBE.InputSYKT.HoseiHizuke = ap.InputSYKT.HoseiHizukeIntDate;
            }
            // Per-rate rows are rebuilt one for each API row, in order, with KingakuGokei mapped
            // back to UriageGokei and HoseiHizukeIntDate to HoseiHizuke.
            ap.InputSYKZList.ForEach(delegate(BEInputSYKZ sykz)
            {
                BusinessEntity.BEInputSYKZ kexSykz = new BusinessEntity.BEInputSYKZ();

                kexSykz.HeaderId = sykz.HeaderId;
                kexSykz.ZeiRitsu = sykz.ZeiRitsu;
                kexSykz.UriageGokei = sykz.KingakuGokei;
                kexSykz.SotoZeiGokei = sykz.SotoZeiGokei;
                kexSykz.UchiZeiGokei = sykz.UchiZeiGokei;
                kexSykz.Hasu = sykz.Hasu;
                kexSykz.Hosei = sykz.Hosei;
                kexSykz.HoseiHizuke = sykz.HoseiHizukeIntDate;

                kexBE.InputSYKZList.Add(kexSykz);
            });

            {
                // HeaderId and FusenString are the only fields of this part carried back.
                kexBE.InputSYKC.HeaderId = ap.InputSYKC.HeaderId;
                kexBE.InputSYKC.FusenString = ap.InputSYKC.FusenString;
            }
            kexBE.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;
            // Worked example: a record read through CopyToAPEntity arrives stamped 500. If the
            // caller sends it back without touching BEVersion, 500 is what this line stores.
            kexBE.BEVersion = ap.BEVersion;

            // Returns the object from base.CopyToPelrinixEntity with all of the assignments above
            // applied.
            return kexBE;
        }

        /// <summary>
        /// 呼び出し側で設定された値から検索条件BEを作成する
        /// </summary>
        /// <param name="query">呼び出し側で設定された値（QueryStringから取得）</param>
        /// <returns>条件BE</returns>
        protected override BEInputCondition CreateCondition(NameValueCollection query)
        {
            // Starts from the base condition and then applies only the keys present in the query.
            // An absent key leaves the base value in place, except TaniKubunFlag, whose absence
            // sets a value explicitly.
            BEInputCondition condition = base.CreateCondition(query);

            // An Id of zero or less is treated as "no filter" and is not an error. Parse failures
            // are handled inside PelrinixAccessorCore.GetInt, which receives the display name used in
            // its messages.
            if (query["Id"] != null)
            {
                // The value reaches condition.Id only when it is positive.
                int value = PelrinixAccessorCore.GetInt(query, "Id", "売上ヘッダーID");
                if (value > 0)
                {
                    condition.Id = value;
                }
            }
            if (query["Uriagebi"] != null)
            {
                // The query key Uriagebi filters on DenpyoHizuke. The date text is read through
                // GetIntDate with the display name 売上日.
                IntDate value = PelrinixAccessorCore.GetIntDate(query, "Uriagebi", "売上日");
                // An IntDate.Empty result counts as no value, so the date filter keeps whatever
                // the base condition set.
                if (value != IntDate.Empty)
                {
                    condition.DenpyoHizuke = value;
                }
            }
            if (query["DenpyoNo"] != null)
            {
                // Same rule as Id: a DenpyoNo of zero or less leaves the filter unset, and parsing
                // happens inside GetInt with the display name 伝票No.
                int value = PelrinixAccessorCore.GetInt(query, "DenpyoNo", "伝票No");
                if (value > 0)
                {
                    condition.DenpyoNo = value;
                }
            }
            if (query["TokuisakiCode"] != null)
            {
                // The query key TokuisakiCode fills TorihikisakiCode on the condition. Null or
                // empty text leaves that filter as the base set it.
                string value = PelrinixAccessorCore.GetString(query, "TokuisakiCode");
                if (!string.IsNullOrEmpty(value))
                {
                    condition.TorihikisakiCode = value;
                }
            }
            if (query["Denku"] != null)
            {
                // An empty Denku value is skipped silently. A non-empty value has to pass both
                // checks below or the request fails.
                string value = PelrinixAccessorCore.GetString(query, "Denku");
                if (!string.IsNullOrEmpty(value))
                {
                    int parsedValue;
                    // The text must parse as an int, and the int must be a defined Denku value.
                    // For example, "abc" fails the first check, and a number with no Denku member
                    // fails the second.
                    if (int.TryParse(value, out parsedValue) &&
                        Enum.IsDefined(typeof(Denku), parsedValue))
                    {
                        condition.Denku = (Denku)parsedValue;
                    }
                    else
                    {
                        // The message formats the rejected text and the label 伝区 into one string,
                        // so the caller sees exactly which value was refused.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "伝区"));
                    }
                }
            }
            // TaniKubunFlag has three outcomes. An absent key sets Off in the else branch. An
            // empty value leaves the base value. A defined OnOffType number sets that value, and
            // any other text throws.
            if (query["TaniKubunFlag"] != null)
            {
                string value = PelrinixAccessorCore.GetString(query, "TaniKubunFlag");
                if (!string.IsNullOrEmpty(value))
                {
                    int parsedValue;
                    if (int.TryParse(value, out parsedValue) &&
                        Enum.IsDefined(typeof(OnOffType), parsedValue))
                    {
                        condition.IsIncludeTaniKubun2to5 = (OnOffType)parsedValue;
                    }
                    else
                    {
                        // Same failure rule as Denku, with the label 単位区分フラグ in the message.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分フラグ"));
                    }
                }
            }
            else
            {
                // デフォルトのフラグ
                condition.IsIncludeTaniKubun2to5 = OnOffType.Off;
            }

            // 強制的に、ソート順序を昇順に変更（後勝ちを防ぐ）
            condition.OrderType = BEInputCondition.SearchOrderType.FreeIndex;
            // OrderType and Direction are assigned after every filter, so whatever the base
            // condition chose for them is replaced on every call through this path.
            condition.Direction = true;

            // The returned condition carries the base values, the positive or non-empty query
            // filters and the forced sort settings.
            return condition;
        }

        /// <summary>
        /// APの検索条件の値を検索条件BEに代入する
        /// </summary>
        /// <param name="be">検索条件BE</param>
        /// <param name="ap">入力検索条件</param>
        /// <returns>出力検索BE</returns>
        protected override BEInputCondition CopyToPelrinixCondition(BEInputCondition be, BEInputSYKCondition ap)
        {
            // Filters are applied on top of the base copy. Each Condition-style filter copies
            // Single, Collection and Operator together, and it is skipped entirely when its
            // Operator is None, leaving the base values in kexBe.
            BEInputCondition kexBe = base.CopyToPelrinixCondition(be, ap);

            // 値が未入力（演算子がUnkowon）の場合は処理しない
            if (ap.IdCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.Id = ap.IdCondition.Single;
                kexBe.IdCollection = ap.IdCondition.Collection;
                kexBe.IdOperator = ap.IdCondition.Operator;
            }

            // Denku has a separate operator and a single enum value with no collection. Ku further
            // down follows the same shape.
            if (ap.DenkuOperator != WhereQueryOperator.None)
            {
                kexBe.Denku = ap.DenkuEnum;
                kexBe.DenkuOperator = ap.DenkuOperator;
            }

            // API names differ from internal ones: Uriagebi fills DenpyoHizuke, Seikyubi fills
            // DenpyoHizuke2, TokuisakiCode fills TorihikisakiCode, KosinUser fills NyuryokuUser
            // and Kosinbi fills NyuryokuHizuke.
            if (ap.UriagebiCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.DenpyoHizuke = ap.UriagebiCondition.Single;
                kexBe.DenpyoHizukeCollection = ap.UriagebiCondition.Collection;
                kexBe.DenpyoHizukeOperator = ap.UriagebiCondition.Operator;
            }

            if (ap.DenpyoNoCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.DenpyoNo = ap.DenpyoNoCondition.Single;
                kexBe.DenpyoNoCollection = ap.DenpyoNoCondition.Collection;
                kexBe.DenpyoNoOperator = ap.DenpyoNoCondition.Operator;
            }

            if (ap.TokuisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.TorihikisakiCode = ap.TokuisakiCodeCondition.Single;
                kexBe.TorihikisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
                kexBe.TorihikisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
            }

            // Plain text filters (names, HojinBango values, DenpyoNo2, Tekiyo, KikakuKataban,
            // Color, Size, Biko) have no operator. A null or empty string counts as not set, so an
            // empty string never reaches kexBe.
            if (!String.IsNullOrEmpty(ap.TokuisakiMei))
            {
                kexBe.TorihikisakiMei1 = ap.TokuisakiMei;
            }

            if (!String.IsNullOrEmpty(ap.TokuisakiHojinBango))
            {
                kexBe.TorihikisakiHojinBango = ap.TokuisakiHojinBango;
            }

            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.SyohinCode = ap.SyohinCodeCondition.Single;
                kexBe.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                kexBe.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            if (!String.IsNullOrEmpty(ap.SyohinMei))
            {
                kexBe.SyohinMei = ap.SyohinMei;
            }

            if (!String.IsNullOrEmpty(ap.SyohinMei2))
            {
                kexBe.SyohinMei2 = ap.SyohinMei2;
            }

            if (!String.IsNullOrEmpty(ap.DenpyoNo2))
            {
                kexBe.DenpyoNo2 = ap.DenpyoNo2;
            }

            if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.ProCode = ap.ProCodeCondition.Single;
                kexBe.ProCodeCollection = ap.ProCodeCondition.Collection;
                kexBe.ProCodeOperator = ap.ProCodeCondition.Operator;
            }

            if (!String.IsNullOrEmpty(ap.ProMei))
            {
                kexBe.ProMei = ap.ProMei;
            }

            if (!String.IsNullOrEmpty(ap.SenpoTantosyaMei))
            {
                kexBe.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            }

            if (ap.TantosyaCodeCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.TantosyaCode = ap.TantosyaCodeCondition.Single;
                kexBe.TantosyaCodeCollection = ap.TantosyaCodeCondition.Collection;
                kexBe.TantosyaCodeOperator = ap.TantosyaCodeCondition.Operator;
            }

            if (ap.BumonCodeCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.BumonCode = ap.BumonCodeCondition.Single;
                kexBe.BumonCodeCollection = ap.BumonCodeCondition.Collection;
                kexBe.BumonCodeOperator = ap.BumonCodeCondition.Operator;
            }

            if (ap.TekiyoCodeCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.TekiyoCode = ap.TekiyoCodeCondition.Single;
                kexBe.TekiyoCodeCollection = ap.TekiyoCodeCondition.Collection;
                kexBe.TekiyoCodeOperator = ap.TekiyoCodeCondition.Operator;
            }

            if (!String.IsNullOrEmpty(ap.Tekiyo))
            {
                kexBe.Tekiyo = ap.Tekiyo;
            }

            if (!String.IsNullOrEmpty(ap.KikakuKataban))
            {
                kexBe.KikakuKataban = ap.KikakuKataban;
            }

            if (!String.IsNullOrEmpty(ap.Color))
            {
                kexBe.Color = ap.Color;
            }

            if (!String.IsNullOrEmpty(ap.Size))
            {
                kexBe.Size = ap.Size;
            }

            if (!String.IsNullOrEmpty(ap.Biko))
            {
                kexBe.Biko = ap.Biko;
            }

            // The FusenCommentFlag and SyoninFlag filters copy only their enum value. The operator
            // decides whether the value is applied but is not itself stored on kexBe.
            if (ap.FusenCommentFlagOperator != WhereQueryOperator.None)
            {
                kexBe.FusenCommentFlag = ap.FusenCommentFlagEnum;
            }

            if (ap.SyoninFlagOperator != WhereQueryOperator.None)
            {
                kexBe.SyoninFlag = ap.SyoninFlagEnum;
            }

            // KosinUser uses a separate operator with a single value and no collection, and it
            // fills NyuryokuUser.
            if (ap.KosinUserOperator != WhereQueryOperator.None)
            {
                kexBe.NyuryokuUser = ap.KosinUser;
                kexBe.NyuryokuUserOperator = ap.KosinUserOperator;
            }

            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.NyuryokuHizuke = ap.KosinbiCondition.Single;
                kexBe.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
                kexBe.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
            }

            // OrderType is always taken from the API condition, while Direction is taken only for
            // FreeIndex. For any other order type, Direction keeps its base value.
            kexBe.OrderType = ap.OrderTypeEnum;
            if (kexBe.OrderType == BEInputCondition.SearchOrderType.FreeIndex)
            {
                kexBe.Direction = ap.Direction;
            }

            if (ap.SeikyubiCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.DenpyoHizuke2 = ap.SeikyubiCondition.Single;
                kexBe.DenpyoHizuke2Collection = ap.SeikyubiCondition.Collection;
                kexBe.DenpyoHizuke2Operator = ap.SeikyubiCondition.Operator;
            }

            // TokuisakiKubun1Condition through TokuisakiKubun5Condition map in order onto
            // Kubun1Code through Kubun5Code, each with its collection and operator.
            if (ap.TokuisakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.Kubun1Code = ap.TokuisakiKubun1Condition.Single;
                kexBe.Kubun1CodeCollection = ap.TokuisakiKubun1Condition.Collection;
                kexBe.Kubun1CodeOperator = ap.TokuisakiKubun1Condition.Operator;
            }

            if (ap.TokuisakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.Kubun2Code = ap.TokuisakiKubun2Condition.Single;
                kexBe.Kubun2CodeCollection = ap.TokuisakiKubun2Condition.Collection;
                kexBe.Kubun2CodeOperator = ap.TokuisakiKubun2Condition.Operator;
            }

            if (ap.TokuisakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.Kubun3Code = ap.TokuisakiKubun3Condition.Single;
                kexBe.Kubun3CodeCollection = ap.TokuisakiKubun3Condition.Collection;
                kexBe.Kubun3CodeOperator = ap.TokuisakiKubun3Condition.Operator;
            }

            if (ap.TokuisakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.Kubun4Code = ap.TokuisakiKubun4Condition.Single;
                kexBe.Kubun4CodeCollection = ap.TokuisakiKubun4Condition.Collection;
                kexBe.Kubun4CodeOperator = ap.TokuisakiKubun4Condition.Operator;
            }

            if (ap.TokuisakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.Kubun5Code = ap.TokuisakiKubun5Condition.Single;
                kexBe.Kubun5CodeCollection = ap.TokuisakiKubun5Condition.Collection;
                kexBe.Kubun5CodeOperator = ap.TokuisakiKubun5Condition.Operator;
            }

            if (ap.SeikyusakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.SeikyusakiCode = ap.SeikyusakiCodeCondition.Single;
                kexBe.SeikyusakiCodeCollection = ap.SeikyusakiCodeCondition.Collection;
                kexBe.SeikyusakiCodeOperator = ap.SeikyusakiCodeCondition.Operator;
            }

            if (!String.IsNullOrEmpty(ap.SeikyusakiMei))
            {
                kexBe.SeikyusakiMei = ap.SeikyusakiMei;
            }

            // SeikyusakiHojinBango fills SeikyuHojinBango, and ChokusosakiHojinBango further down
            // fills ChokusoHojinBango; the internal names are shorter.
            if (!String.IsNullOrEmpty(ap.SeikyusakiHojinBango))
            {
                kexBe.SeikyuHojinBango = ap.SeikyusakiHojinBango;
            }

            // MitsumoriNo fills LinkMitsumoriNo, and JuchuNo fills LinkJuchuChumonNo.
            if (ap.MitsumoriNoCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.LinkMitsumoriNo = ap.MitsumoriNoCondition.Single;
                kexBe.LinkMitsumoriNoCollection = ap.MitsumoriNoCondition.Collection;
                kexBe.LinkMitsumoriNoOperator = ap.MitsumoriNoCondition.Operator;
            }

            if (ap.JuchuNoCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.LinkJuchuChumonNo = ap.JuchuNoCondition.Single;
                kexBe.LinkJuchuChumonNoCollection = ap.JuchuNoCondition.Collection;
                kexBe.LinkJuchuChumonNoOperator = ap.JuchuNoCondition.Operator;
            }

            if (ap.ChokusosakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.ChokusosakiCode = ap.ChokusosakiCodeCondition.Single;
                kexBe.ChokusosakiCodeCollection = ap.ChokusosakiCodeCondition.Collection;
                kexBe.ChokusosakiCodeOperator = ap.ChokusosakiCodeCondition.Operator;
            }

            if (!String.IsNullOrEmpty(ap.ChokusosakiMei))
            {
                kexBe.ChokusosakiMei = ap.ChokusosakiMei;
            }

            if (!String.IsNullOrEmpty(ap.ChokusosakiHojinBango))
            {
                kexBe.ChokusoHojinBango = ap.ChokusosakiHojinBango;
            }

            if (ap.SokoCodeCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.SokoCode = ap.SokoCodeCondition.Single;
                kexBe.SokoCodeCollection = ap.SokoCodeCondition.Collection;
                kexBe.SokoCodeOperator = ap.SokoCodeCondition.Operator;
            }

            if (ap.KuOperator != WhereQueryOperator.None)
            {
                kexBe.Ku = ap.KuEnum;
                kexBe.KuOperator = ap.KuOperator;
            }

            // The numeric detail filters from Irisu through BaikaKingaku, and the item fields
            // after them, all follow the Single/Collection/Operator pattern under the same names
            // on both sides.
            if (ap.IrisuCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.Irisu = ap.IrisuCondition.Single;
                kexBe.IrisuCollection = ap.IrisuCondition.Collection;
                kexBe.IrisuOperator = ap.IrisuCondition.Operator;
            }

            if (ap.HakosuCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.Hakosu = ap.HakosuCondition.Single;
                kexBe.HakosuCollection = ap.HakosuCondition.Collection;
                kexBe.HakosuOperator = ap.HakosuCondition.Operator;
            }

            if (ap.SuryoCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.Suryo = ap.SuryoCondition.Single;
                kexBe.SuryoCollection = ap.SuryoCondition.Collection;
                kexBe.SuryoOperator = ap.SuryoCondition.Operator;
            }

            if (ap.TankaCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.Tanka = ap.TankaCondition.Single;
                kexBe.TankaCollection = ap.TankaCondition.Collection;
                kexBe.TankaOperator = ap.TankaCondition.Operator;
            }

            if (ap.GenTankaCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.GenTanka = ap.GenTankaCondition.Single;
                kexBe.GenTankaCollection = ap.GenTankaCondition.Collection;
                kexBe.GenTankaOperator = ap.GenTankaCondition.Operator;
            }

            if (ap.BaiTankaCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.BaiTanka = ap.BaiTankaCondition.Single;
                kexBe.BaiTankaCollection = ap.BaiTankaCondition.Collection;
                kexBe.BaiTankaOperator = ap.BaiTankaCondition.Operator;
            }

            if (ap.KingakuCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.Kingaku = ap.KingakuCondition.Single;
                kexBe.KingakuCollection = ap.KingakuCondition.Collection;
                kexBe.KingakuOperator = ap.KingakuCondition.Operator;
            }

            if (ap.GenkaCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.Genka = ap.GenkaCondition.Single;
                kexBe.GenkaCollection = ap.GenkaCondition.Collection;
                kexBe.GenkaOperator = ap.GenkaCondition.Operator;
            }

            if (ap.BaikaKingakuCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.BaikaKingaku = ap.BaikaKingakuCondition.Single;
                kexBe.BaikaKingakuCollection = ap.BaikaKingakuCondition.Collection;
                kexBe.BaikaKingakuOperator = ap.BaikaKingakuCondition.Operator;
            }

            if (ap.SyohinKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.SyohinKomoku1 = ap.SyohinKomoku1Condition.Single;
                kexBe.SyohinKomoku1Collection = ap.SyohinKomoku1Condition.Collection;
                kexBe.SyohinKomoku1Operator = ap.SyohinKomoku1Condition.Operator;
            }

            if (ap.SyohinKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.SyohinKomoku2 = ap.SyohinKomoku2Condition.Single;
                kexBe.SyohinKomoku2Collection = ap.SyohinKomoku2Condition.Collection;
                kexBe.SyohinKomoku2Operator = ap.SyohinKomoku2Condition.Operator;
            }

            if (ap.SyohinKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.SyohinKomoku3 = ap.SyohinKomoku3Condition.Single;
                kexBe.SyohinKomoku3Collection = ap.SyohinKomoku3Condition.Collection;
                kexBe.SyohinKomoku3Operator = ap.SyohinKomoku3Condition.Operator;
            }

            if (ap.UriageKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.UriageKomoku1 = ap.UriageKomoku1Condition.Single;
                kexBe.UriageKomoku1Collection = ap.UriageKomoku1Condition.Collection;
                kexBe.UriageKomoku1Operator = ap.UriageKomoku1Condition.Operator;
            }

            if (ap.UriageKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.UriageKomoku2 = ap.UriageKomoku2Condition.Single;
                kexBe.UriageKomoku2Collection = ap.UriageKomoku2Condition.Collection;
                kexBe.UriageKomoku2Operator = ap.UriageKomoku2Condition.Operator;
            }

            if (ap.UriageKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                kexBe.UriageKomoku3 = ap.UriageKomoku3Condition.Single;
                kexBe.UriageKomoku3Collection = ap.UriageKomoku3Condition.Collection;
                kexBe.UriageKomoku3Operator = ap.UriageKomoku3Condition.Operator;
            }

            // NyukinzumiFlag maps to NyukinSumiFlag with its operator, matching the spelling
            // difference seen in the entity copies.
            if (ap.NyukinzumiFlagOperator != WhereQueryOperator.None)
            {
                kexBe.NyukinSumiFlag = ap.NyukinzumiFlagEnum;
                kexBe.NyukinSumiFlagOperator = ap.NyukinzumiFlagOperator;
            }

            if (ap.KaisyuYoteibiCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.KaisyuYoteibi = ap.KaisyuYoteibiCondition.Single;
                kexBe.KaisyuYoteibiCollection = ap.KaisyuYoteibiCondition.Collection;
                kexBe.KaisyuYoteibiOperator = ap.KaisyuYoteibiCondition.Operator;
            }

            if (ap.ZeiRitsuCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.ZeiRitsu = ap.ZeiRitsuCondition.Single;
                kexBe.ZeiRitsuCollection = ap.ZeiRitsuCondition.Collection;
                kexBe.ZeiRitsuOperator = ap.ZeiRitsuCondition.Operator;
            }

            if (ap.LotNoCondition.Operator != WhereQueryOperator.None)
            {
                kexBe.LotNo = ap.LotNoCondition.Single;
                kexBe.LotNoCollection = ap.LotNoCondition.Collection;
                kexBe.LotNoOperator = ap.LotNoCondition.Operator;
            }
            
            // Assigned with no operator or emptiness check, so the API condition's
            // TaniKubunFlagEnum always replaces the base value, even when the caller never set it.
            kexBe.IsIncludeTaniKubun2to5 = ap.TaniKubunFlagEnum;

            // Returns the condition from base.CopyToPelrinixCondition with every applied filter,
            // the order settings and the TaniKubun flag.
            return kexBe;
        }

        /// <summary>
        /// 排他ロック中核メソッド
        /// </summary>
        /// <param name="targetList">排他ロック対象BEリスト</param>
        /// <param name="query">呼び出し側で設定された値（QueryStringから取得）</param>
        /// <returns>統合処理結果</returns>
        protected override IntegratedResult LockCore(List<BusinessEntity.BEInputSYK> targetList, NameValueCollection query)
        {
            // 存在チェックの要否を取得する
            bool existCheck = GetExistCheck(query);

            // 中核メソッドを呼び出して排他ロックする
            BILockResult<BusinessEntity.BEInputSYK> result = CPH4100Factory.Create().BatchLockIntegration(
                        this.CallerId, targetList, existCheck);

            // Starts as an empty lock result container that is filled only on success.
            BILockInputSYKResult lockResult = new BILockInputSYKResult();
            // Lock records and entities are copied only when the batch reports Success. The
            // entities pass through CopyToAPEntity, so the caller receives API-shaped records
            // stamped with BEVersion 500.
            if (result.Status == BusinessStatus.Success)
            {
                // BE排他ロック結果から統合排他ロック結果（ロック結果BEリスト、売上情報BEリスト）へ設定
                lockResult.ArrayOfBELock.AddRange(result.BELockList);
                lockResult.ArrayOfBEInputSYK.AddRange(CopyToAPEntity(result.EntityList));
            }

            IntegratedResult retValue = new IntegratedResult();
            if (result.Status == BusinessStatus.Success)
            {
                // On success, the combined lock records and entities are returned as an XML string
                // in BusinessValue.
                retValue.BusinessValue = IntegrationHelper.SerializeToXml(lockResult);
            }
            else
            {
                // Any other status copies the outcome from the batch result through
                // FromBusinessResult, and this method sets no BusinessValue in that case.
                retValue.FromBusinessResult(result);
            }
            return retValue;
        }

        /// <summary>
        /// 付箋更新中核メソッド
        /// </summary>
        /// <param name="beList">更新対象BEリスト</param>
        /// <param name="query">追加情報格納用</param>
        /// <returns>更新結果</returns>
        protected override BEIntegrationResultList<BEFusen> FusenUpdateCore(List<BEFusen> beList, NameValueCollection query)
        {
            // The same scope rule as the other write methods applies: Whole picks the
            // whole-transaction fusen update and anything else the per-item one. No other query
            // option is read.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH4100Factory.Create().BatchModifyFusenIntegrationWholeTransaction(this.CallerId, beList);
            }
            return CPH4100Factory.Create().BatchModifyFusenIntegration(this.CallerId, beList);
        }
    }
}
