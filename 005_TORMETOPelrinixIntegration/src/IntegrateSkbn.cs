/*
 * Serves BEMasterSyohinKubun records through the PelrinixAccessor base and routes search, create,
 * modify, erase and lock to the CPC1F00Factory proxy. Two types share the name
 * BEMasterSyohinKubun. The fully qualified TORMETO.Pelrinix.BusinessEntity one is what the proxy
 * receives and returns, while the unqualified one is the accessor's AP-side type. The copy methods
 * convert between them, moving KubunId to KubunIdEnum and back. CreateCondition builds a proxy
 * condition from the query's Code and KubunId, CopyToPelrinixCondition carries operator-based
 * filters over from the AP condition, and FindCore forces code ordering before it searches. The
 * write methods choose between a whole-transaction batch call and a plain batch call from the
 * query's transaction scope, and LockCore returns a successful lock as serialized XML.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得実・商品区分アクセサ。
    /// </summary>
    internal sealed class IntegrateSkbn : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun, BEMasterSyohinKubun, TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubunCondition, BEMasterSyohinKubunCondition>
    {
        #region メソッド

        /// <summary>
        /// プログラムIDを格得する。
        /// </summary>
        protected override string ProgramId
        {
            // The three name overrides return fixed literals that the base reads instead of its
            // own members.
            get { return "PA_SKBN"; }
        }

        /// <summary>
        /// シンボル名を取得する。
        /// </summary>
        protected override string SymbolName
        {
            get { return "BCC1F"; }
        }

        /// <summary>
        /// ロックマスタテーブル名を取得する。
        /// </summary>
        protected override string LockTableName
        {
            get { return "C1F00"; }
        }

        /// <summary>
        /// Invokeメソッドの実行をサポートするかどうかを取得する。
        /// [商品区分]クラスは新コンポーネントに対応しているので、Invackメソッドを実行をサポートに変更。
        /// </summary>
        protected override bool SupportInvoke
        {
            // This flag and the next are switched on here, whereas IntegrateFms and
            // IntegrateZenkaiTanka leave both at the base default; what each one enables is
            // decided in the base class.
            get { return true; }
        }

        /// <summary>
        /// Invoke対応処理の内、ロック解除のみをサポートするかどうかを取得する。
        /// [商品区分]クラスは新コンポーネントに対応しているので、Invackメソッドを実行をサポートに変更。
        /// </summary>
        protected override bool SupportInvoke_Lock
        {
            get { return true; }
        }

        /// <summary>
        /// キーモードで、複合キーオブジェクトを取得する。
        /// </summary>
        /// <param name="entity">ビジネスルールロックマスタエンティティ</param>
        /// <returns>複合キーオブジェクト</returns>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // The key has two parts in a fixed order, TargetKubun then TargetCode, so one code
            // used under two kubun values still gives two distinct keys. Swapping the arguments
            // would change every key built here.
            return new MultipleKey(
                    entity.TargetKubun,
                    entity.TargetCode
                );
        }

        /// <summary>
        /// [商品区分]クラスのインスタンスを初期化する。
        /// </summary>
        /// <param name="entityPath">プロジェクトのエンティティのパス（サーバーで使用）</param>
        /// <param name="callerId">呼出画面ID</param>
        public IntegrateSkbn(string entityPath, string callerId)
            : base(entityPath, callerId) { }

        /// <summary>
        /// 指定された値から商品区分情報を取得する。
        /// </summary>
        /// <param name="beCondition">検索条件となるビジネスエンティティ</param>
        /// <returns>検索結果</returns>
        protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun>> FindCore(TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubunCondition beCondition)
        {
            // A null condition skips the override and reaches the proxy as null. Any non-null
            // condition has its OrderBy overwritten with Code, whatever ordering the caller had
            // set.
            if (beCondition != null)
            {
                // ここで、ソートの並びを上書きしないと、デフォルト設定でソートされてしまう
                beCondition.OrderBy = BEEMSCondition.OrderByType.Code;
            }
            return CPC1F00Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// 登録を行う。
        /// </summary>
        /// <param name="entity">登録を行うエンティティのXML</param>
        /// <param name="targetList">作成対象エンティティリスト</param>
        /// <param name="query">クエリー</param>
        /// <returns>登録結果</returns>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun> targetList, NameValueCollection query)
        {
            // Individual is the fallback scope handed to ParseTransactionScope. Only a parsed
            // result of Whole selects BatchCreateIntegrationWholeTransaction, and every other
            // scope sends the list to BatchCreateIntegration.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPC1F00Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                return CPC1F00Factory.Create().BatchCreateIntegration(this.CallerId, targetList);
            }
        }

        /// <summary>
        /// 更新を行う。
        /// </summary>
        /// <param name="entity">更新を行うエンティティのXML</param>
        /// <param name="targetList">更新対象エンティティリスト</param>
        /// <param name="query">クエリー</param>
        /// <returns>更新結果</returns>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun> targetList, NameValueCollection query)
        {
            // Same scope rule as CreateCore: Whole routes the list to
            // BatchModifyIntegrationWholeTransaction, and any other scope routes it to
            // BatchModifyIntegration.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPC1F00Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                return CPC1F00Factory.Create().BatchModifyIntegration(this.CallerId, targetList);
            }
        }

        /// <summary>
        /// 削除を行う。
        /// </summary>
        /// <param name="entity">削除を行うエンティティのXML</param>
        /// <param name="targetList">削除対象エンティティリスト</param>
        /// <param name="query">クエリー</param>
        /// <returns>削除結果</returns>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun> targetList, NameValueCollection query)
        {
            // Erasure follows the same scope rule, but both proxy calls return
            // BEResultListForIntegrationErasure instead of the entity result list used by create
            // and modify.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPC1F00Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                return CPC1F00Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
            }
        }

        #endregion

        #region 汎用プロパティのコピー

        /// <summary>
        /// <see cref="BEMasterSyohinKubun"/> の値を <see cref="BEMasterSyohinKubun"/> にコピーする。
        /// </summary>
        /// <param name="be"><see cref="BEMasterSyohinKubun"/> インスタンス</param>
        /// <param name="ap"><see cref="BEMasterSyohinKubun"/> のインスタンス</param>
        /// <returns><see cref="BEMasterSyohinKubun"/> のインスタンス</returns>
        protected override BEMasterSyohinKubun CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun be, BEMasterSyohinKubun ap)
        {
            // Only four properties are set after the base copy. The proxy entity's KubunId is
            // stored in KubunIdEnum, and the other three are copied under the same names.
            BEMasterSyohinKubun item = base.CopyToAPEntity(be, ap);

            item.KubunIdEnum = be.KubunId;
            item.SyohinKubunCode = be.SyohinKubunCode;
            item.SyohinKubunMei = be.SyohinKubunMei;
            item.Kosinbi = be.Kosinbi;

            return item;
        }

        /// <summary>
        /// <see cref="BEMasterSyohinKubun"/> の値を <see cref="BEMasterSyohinKubun"/> にコピーする。
        /// </summary>
        /// <param name="ap"><see cref="BEMasterSyohinKubun"/> インスタンス</param>
        /// <param name="be"><see cref="BEMasterSyohinKubun"/> のインスタンス</param>
        /// <returns><see cref="BEMasterSyohinKubun"/> のインスタンス</returns>
        protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun CopyToPelrinixEntity(BEMasterSyohinKubun ap, TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun be)
        {
            TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun item = base.CopyToPelrinixEntity(ap, be);

            // The reverse copy writes the same four properties, with KubunIdEnum flowing back into
            // KubunId. Any property outside these four keeps whatever the base copy left in it.
            item.KubunId = ap.KubunIdEnum;
            item.SyohinKubunCode = ap.SyohinKubunCode;
            item.SyohinKubunMei = ap.SyohinKubunMei;
            item.Kosinbi = ap.Kosinbi;

            return item;
        }

        /// <summary>
        /// クエリから <see cref="BEMasterSyohinKubunCondition"/> を作成する。
        /// </summary>
        /// <param name="query">クエリ</param>
        /// <returns><see cref="BEMasterSyohinKubunCondition"/> のインスタンス</returns>
        protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubunCondition CreateCondition(NameValueCollection query)
        {
            // The base condition comes first, and the two query keys below only add to it.
            TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubunCondition returnValue = base.CreateCondition(query);

            // クエリから該当プロパティが参照できる場合は設定する

            if (query["Code"] != null)
            {
                // 商品区分コード：完全一致
                string code = GetString(query, "Code");
                // An empty Code value is treated like a missing key and adds no filter. A
                // non-empty value is matched as SyohinKubunCode.
                if (!string.IsNullOrEmpty(code))
                {
                    returnValue.SyohinKubunCode = code;
                }
            }
            if (query["KubunId"] != null)
            {
                // 区分ID：完全一致
                string id = GetString(query, "KubunId");
                if (!string.IsNullOrEmpty(id))
                {
                    // 数値型へ変換
                    EmsId kubunId = EmsId.SyohinKubun;

                    int kubunIdValue;
                    // EmsId.SyohinKubun stays as the fallback unless the text parses to an int
                    // that is a defined EmsId value. For example, KubunId=abc, an undefined
                    // number, and even a member name spelled out as text (int.TryParse rejects it)
                    // all keep the fallback instead of failing at this step.
                    if (int.TryParse(id, out kubunIdValue) && Enum.IsDefined(typeof(EmsId), kubunIdValue))
                    {
                        kubunId = (EmsId)kubunIdValue;
                    }

                    // 範囲チェック
                    if (!TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun.ValidateKubunId(kubunId, false, kubunId))
                    {
                        // ValidateKubunId receives the chosen value twice together with false.
                        // When it returns false, the request fails with a message that quotes the
                        // raw query text, not the fallback value that was checked.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", id, "区分ID"));
                    }

                    // The assignment is reached only after validation has passed, so this method
                    // never stores an unchecked kubun.
                    returnValue.KubunId = kubunId;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// <paramref name="be"/> の値を <paramref name="ap"/> にコピーする。
        /// </summary>
        /// <param name="be"><see cref="BEMasterSyohinKubunCondition"/> インスタンス</param>
        /// <param name="ap"><see cref="BEMasterSyohinKubunCondition"/> のインスタンス</param>
        /// <returns><see cref="BEMasterSyohinKubunCondition"/> のインスタンス</returns>
        protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubunCondition CopyToPelrinixCondition(TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubunCondition be, BEMasterSyohinKubunCondition ap)
        {
            // The base copy runs first. Each filter below is copied only when the AP condition's
            // operator is not None; otherwise the returned condition keeps what the base set for
            // that property.
            TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubunCondition returnValue = base.CopyToPelrinixCondition(be, ap);

            // PA向けの変換

            // 区分ID
            if (ap.KubunIdOperator != WhereQueryOperator.None)
            {
                // The AP side holds the kubun as KubunIdEnum, and here it becomes the proxy's
                // KubunId together with its operator.
                returnValue.KubunId = ap.KubunIdEnum;
                returnValue.KubunIdOperator = ap.KubunIdOperator;
            }

            // 商品区分コード
            if (ap.SyohinKubunCodeCondition.Operator != WhereQueryOperator.None)
            {
                // The code condition carries both a Single value and a Collection. Both are copied
                // together with the operator, whichever of them the AP condition filled.
                returnValue.SyohinKubunCode = ap.SyohinKubunCodeCondition.Single;
                returnValue.SyohinKubunCodeCollection = ap.SyohinKubunCodeCondition.Collection;
                returnValue.SyohinKubunCodeOperator = ap.SyohinKubunCodeCondition.Operator;
            }

            return returnValue;
        }

        #endregion

        #region Lock\Unlock\GetLocked メソッド

        /// <summary>
        /// ロックを行う
        /// </summary>
        protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun> targetList, NameValueCollection query)
        {
            // GetExistCheck reads a flag from the query, and the flag is passed straight to
            // BatchLockIntegration without change.
            bool existCheck = GetExistCheck(query);

            // ロックを行う
            BILockResult<TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun> result =
                CPC1F00Factory.Create().BatchLockIntegration(this.CallerId, targetList, existCheck);

            // The combined result is created before the status is known and is only serialized
            // when the lock succeeded.
            BILockMasterSyohinKubunResult returnValue = new BILockMasterSyohinKubunResult();

            // ロック出来ていない場合はロックデータを含めなくてよい
            if (result.Status == BusinessStatus.Success)
            {
                // On Success, the lock rows and the locked entities, converted to the AP type
                // through CopyToAPEntity, go into the combined result. On any other status both
                // arrays stay empty.
                returnValue.ArrayOfBELock.AddRange(result.BELockList);
                returnValue.ArrayOfBEMasterSyohinKubun.AddRange(CopyToAPEntity(result.EntityList));
            }

            IntegratedResult integratedResult = new IntegratedResult();
            if (result.Status == BusinessStatus.Success)
            {
                // A successful lock returns the XML of the combined result as BusinessValue. Any
                // other status skips serialization, and FromBusinessResult fills the result from
                // the proxy's lock result instead.
                integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(returnValue);
            }
            else
            {
                integratedResult.FromBusinessResult(result);
            }

            return integratedResult;
        }

        #endregion
    }

}
