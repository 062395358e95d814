/*
 * Adapts the project master between the API entity BEMasterProject and the business entity of the
 * same name by overriding hooks of PelrinixAccessor. A search forces ordering by code before it
 * calls FindIntegration. Create, modify and erase each choose a whole-transaction or per-item
 * batch call from the query string, with per-item as the default. Locking returns either the
 * serialized lock data or the failure status of the business result. Query strings become a
 * business condition through CreateCondition, API conditions are merged in through
 * CopyToPelrinixCondition, and each record is converted field by field in both directions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using APEntity = TORMETO.Pelrinix.Integration.BEMasterProject;
using PelrinixEntity = TORMETO.Pelrinix.BusinessEntity.BEMasterProject;
using APCondition = TORMETO.Pelrinix.Integration.BEMasterProjectCondition;
using PelrinixCondition = TORMETO.Pelrinix.BusinessEntity.BEMasterProjectCondition;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// マスタ:プロジェクトマスタのアダプタ。
    /// </summary>
    internal sealed class IntegratePjms : PelrinixAccessor<PelrinixEntity, APEntity, PelrinixCondition, APCondition>
    {
        /// <summary>
        /// プログラムＩＤを取得します。
        /// </summary>
        protected override string ProgramId
        {
            // Constant identifier handed to the base accessor; the PJMS part lines up with
            // LockTableName below.
            get { return "PA_PJMS"; }
        }

        /// <summary>
        /// シンボル名を取得します。
        /// </summary>
        protected override string SymbolName
        {
            get { return "BCC1G"; }
        }

        /// <summary>
        /// 排他テーブル名を取得します。
        /// </summary>
        protected override string LockTableName
        {
            // Name of the lock table for this adapter; GetMultipleKey and LockCore are the
            // lock-related overrides that go with it.
            get { return "PJMS"; }
        }

        /// <summary>
        /// Invokeプロパティ提供有無を取得します。
        /// </summary>
        protected override bool SupportInvoke
        {
            // Returning true switches the Invoke route on; the two PMS adapters in this set leave
            // it alone and instead turn create, modify and erase off.
            get { return true; }
        }

        /// <summary>
        /// Set to true alongside SupportInvoke; LockCore below is the override that performs the
        /// lock.
        /// </summary>
        protected override bool SupportInvoke_Lock
        {
            get { return true; }
        }

        /// <summary>
        /// 施錠複数キーを作成します。
        /// </summary>
        /// <param name="entity">施錠エンティティ</param>
        /// <returns>施錠複数キー</returns>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // The key is built from TargetCode alone, so no other field of the lock entity takes
            // part in telling one lock from another.
            return new MultipleKey(entity.TargetCode);
        }

        /// <summary>
        /// Passes both arguments straight to the base; the CallerId read by every backend call
        /// below is inherited from there.
        /// </summary>
        public IntegratePjms(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// 検索メソッドの実体です。
        /// </summary>
        /// <param name="beCondition">業務エンティティの検索条件</param>
        /// <returns>検索結果</returns>
        protected override TORMETO.BaseFramework.BusinessEntityResult<List<PelrinixEntity>> FindCore(
            TORMETO.Pelrinix.BusinessEntity.BEMasterProjectCondition beCondition)
        {
            // Every non-null condition is forced to code order, overwriting any OrderBy the caller
            // set. The enum comes from BEPJMSCondition even though the parameter type is
            // BEMasterProjectCondition. A null condition skips this step and reaches
            // FindIntegration as null.
            if (beCondition != null)
                beCondition.OrderBy = TORMETO.Pelrinix.BusinessEntity.BEPJMSCondition.OrderByType.Code;
            // A new proxy is taken from the factory on each call; this class caches no instance.
            return CPC1G00Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// 新規登録の実装を行います。
        /// </summary>
        /// <param name="entity">エンティティ名</param>
        /// <param name="targetList">登録対象エンティティ配列</param>
        /// <param name="query">クエリ</param>
        /// <returns>結果を格納した業務エンティティ</returns>
        protected override BEIntegrationResultList<PelrinixEntity> CreateCore(string entity, List<PelrinixEntity> targetList, NameValueCollection query)
        {
            // Individual is the default given to ParseTransactionScope, so only a query that
            // resolves to Whole takes the WholeTransaction call. For example, a query with no
            // scope resolves to Individual and goes to BatchCreateIntegration.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
                return CPC1G00Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
            else
                return CPC1G00Factory.Create().BatchCreateIntegration(CallerId, targetList);
        }

        /// <summary>
        /// 更新を行います。
        /// </summary>
        /// <param name="entity">エンティティ名</param>
        /// <param name="targetList">更新データ</param>
        /// <param name="query">クエリ</param>
        /// <returns>実行結果</returns>
        protected override BEIntegrationResultList<PelrinixEntity> ModifyCore(string entity, List<PelrinixEntity> targetList, NameValueCollection query)
        {
            // Same scope selection as CreateCore; the entity argument is not used.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
                return CPC1G00Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
            else
                return CPC1G00Factory.Create().BatchModifyIntegration(CallerId, targetList);
        }

        /// <summary>
        /// 削除を行います。
        /// </summary>
        /// <param name="entity">エンティティ名</param>
        /// <param name="targetList">削除データ</param>
        /// <param name="query">クエリ</param>
        /// <returns>実行結果</returns>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<PelrinixEntity> targetList, NameValueCollection query)
        {
            // Erase follows the same scope selection but returns BEResultListForIntegrationErasure
            // rather than the result list type used by create and modify.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
                return CPC1G00Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
            else
                return CPC1G00Factory.Create().BatchEraseIntegration(CallerId, targetList);
        }

        /// <summary>
        /// 業務ＢＥのプロパティをＡＰＩのプロパティにコピーします。
        /// </summary>
        /// <param name="be">業務ＢＥ</param>
        /// <param name="ap">ＡＰＩオブジェクト</param>
        protected override APEntity CopyToAPEntity(PelrinixEntity be, APEntity ap)
        {
            // The base copy runs first, and its return value, not ap, is the object filled in
            // below, so fields the base sets stay unless overwritten here.
            APEntity ret = base.CopyToAPEntity(be, ap);
            ret.ProCode = be.ProCode;
            ret.ProMei = be.ProMei;
            // The business property ShiyoKubun maps to ShiyoKubunEnum on the API side. A rename on
            // either side must keep this pair and its reverse in CopyToPelrinixEntity.
            ret.ShiyoKubunEnum = be.ShiyoKubun;
            // The Toroku and Kosin fields pass through unchanged in both directions.
            ret.TorokuUser = be.TorokuUser;
            ret.TorokuProgram = be.TorokuProgram;
            ret.Torokubi = be.Torokubi;
            ret.KosinUser = be.KosinUser;
            ret.KosinProgram = be.KosinProgram;
            ret.Kosinbi = be.Kosinbi;
            // The Yobi fields come three per type (short, int, decimal, string), and all twelve
            // are mapped here and in CopyToPelrinixEntity.
            ret.YobiShort1 = be.YobiShort1;
            ret.YobiShort2 = be.YobiShort2;
            ret.YobiShort3 = be.YobiShort3;
            ret.YobiInt1 = be.YobiInt1;
            ret.YobiInt2 = be.YobiInt2;
            ret.YobiInt3 = be.YobiInt3;

            ret.YobiDecimal1 = be.YobiDecimal1;
            ret.YobiDecimal2 = be.YobiDecimal2;
            ret.YobiDecimal3 = be.YobiDecimal3;

            ret.YobiString1 = be.YobiString1;
            ret.YobiString2 = be.YobiString2;
            ret.YobiString3 = be.YobiString3;

            return ret;
        }

        /// <summary>
        /// ＡＰＩのプロパティを業務ＢＥのプロパティにコピーします。
        /// </summary>
        /// <param name="ap">ＡＰＩオブジェクト</param>
        /// <param name="be">業務ＢＥ</param>
        protected override PelrinixEntity CopyToPelrinixEntity(APEntity ap, PelrinixEntity be)
        {
            // Mirrors CopyToAPEntity: base copy first, then the same fields in the opposite
            // direction. Each assignment is unconditional, so a null or default value on the API
            // object replaces whatever the base copy wrote.
            PelrinixEntity ret = base.CopyToPelrinixEntity(ap, be);
            ret.ProCode = ap.ProCode;
            ret.ProMei = ap.ProMei;
            ret.ShiyoKubun = ap.ShiyoKubunEnum;
            ret.TorokuUser = ap.TorokuUser;
            ret.TorokuProgram = ap.TorokuProgram;
            ret.Torokubi = ap.Torokubi;
            ret.KosinUser = ap.KosinUser;
            ret.KosinProgram = ap.KosinProgram;
            ret.Kosinbi = ap.Kosinbi;
            ret.YobiShort1 = ap.YobiShort1;
            ret.YobiShort2 = ap.YobiShort2;
            ret.YobiShort3 = ap.YobiShort3;
            ret.YobiInt1 = ap.YobiInt1;
            ret.YobiInt2 = ap.YobiInt2;
            ret.YobiInt3 = ap.YobiInt3;
            ret.YobiDecimal1 = ap.YobiDecimal1;
            ret.YobiDecimal2 = ap.YobiDecimal2;
            ret.YobiDecimal3 = ap.YobiDecimal3;
            
            ret.YobiString1 = ap.YobiString1;
            ret.YobiString2 = ap.YobiString2;
            ret.YobiString3 = ap.YobiString3;

            return ret;
        }

        /// <summary>
        /// クエリ文字列から業務ＢＥの検索条件を生成します。
        /// </summary>
        /// <param name="query">HTTP要求に含まれるクエリ文字列</param>
        /// <returns>業務ＢＥの検索条件</returns>
        protected override PelrinixCondition CreateCondition(NameValueCollection query)
        {
            // Starts from the condition the base builds from the query and adds only the Code
            // parameter.
            PelrinixCondition beCondition = base.CreateCondition(query);

            // Code applies only when present and non-empty after GetString. If GetString returns
            // an empty string, ProCode keeps the base value; if it returns P01, ProCode becomes
            // P01.
            if (query["Code"] != null)
            {
                string s = GetString(query, "Code");
                if (!string.IsNullOrEmpty(s))
                {
                    beCondition.ProCode = s;
                }
            }

            return beCondition;
        }

        /// <summary>
        /// 検索条件のAPIオブジェクトのプロパティを、業務ＢＥのプロパティにコピーします。
        /// </summary>
        /// <param name="be">業務ＢＥの検索条件</param>
        /// <param name="ap">検索条件のAPIオブジェクト</param>
        protected override PelrinixCondition CopyToPelrinixCondition(PelrinixCondition be, APCondition ap)
        {
            // The three blocks below are independent, so code, name and category filters can be
            // combined in any mix.
            PelrinixCondition ret = base.CopyToPelrinixCondition(be, ap);
            // The project code fields are copied only when the condition resolved an operator;
            // otherwise whatever the base copy left in ProCode stays in effect.
            if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
            {
                ret.ProCode = ap.ProCodeCondition.Single;
                ret.ProCodeCollection = ap.ProCodeCondition.Collection;
                ret.ProCodeOperator = ap.ProCodeCondition.Operator;
            }
            // The name filter depends on a non-empty value, not on an operator, so a
            // ProMeiOperator that comes with an empty ProMei is ignored and the base values stay.
            if (!string.IsNullOrEmpty(ap.ProMei))
            {
                ret.ProMei = ap.ProMei;
                ret.ProMeiOperator = ap.ProMeiOperator;
            }
            // The usage category (ShiyoKubun) and its operator are copied only when an operator is
            // set, as with the project code.
            if (ap.ShiyoKubunOperator != WhereQueryOperator.None)
            {
                ret.ShiyoKubun = ap.ShiyoKubunEnum;
                ret.ShiyoKubunOperator = ap.ShiyoKubunOperator;
            }
            // Returns the object the base copy produced, not necessarily be.
            return ret;
        }

        /// <summary>
        /// 施錠処理を実行します。
        /// </summary>
        /// <param name="targetList">施錠対象エンティティ配列</param>
        /// <param name="query">クエリ</param>
        /// <returns>実行結果</returns>
        protected override IntegratedResult LockCore(List<PelrinixEntity> targetList, NameValueCollection query)
        {
            // The flag from the query is passed unchanged to the batch lock call.
            bool existCheck = GetExistCheck(query);

            // All targets go to the backend in one call, and its Status decides both branches
            // below.
            BILockResult<PelrinixEntity> spResult = CPC1G00Factory.Create().BatchLockIntegration(CallerId, targetList, existCheck);

            // The container is created on every path but filled only on success; on failure it is
            // never serialized.
            BILockMasterProjectResult result = new BILockMasterProjectResult();

            if (spResult.Status == BusinessStatus.Success)
            {
                // On success both the lock records and the locked entities are returned, with the
                // entities turned into API form by the inherited list overload of CopyToAPEntity.
                result.ArrayOfBELock.AddRange(spResult.BELockList);
                result.ArrayOfBEMasterProject.AddRange(this.CopyToAPEntity(spResult.EntityList));
            }

            IntegratedResult ret = new IntegratedResult();

            if (spResult.Status == BusinessStatus.Success)
            {
                // The success payload is the XML form of both lists, carried in BusinessValue.
                ret.BusinessValue = IntegrationHelper.SerializeToXml(result);
            }
            else
            {
                // On any other status the outcome is copied from the business result and
                // BusinessValue is left unset.
                ret.FromBusinessResult(spResult);
            }

            return ret;
        }
    }
}
