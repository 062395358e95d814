/*
 * Connects the integration API's area user entity to the business layer through the generic
 * accessor base. Create, Modify/Destroy, Erase/DestroyByCondition and FindByCondition are switched
 * off here. Of the core methods, only FindCore is overridden, and it forces ID ordering before
 * calling the area user client proxy with the caller id. The copy methods map Id, UserId,
 * NameCache and the update time between the two entity types, starting from the base class copy.
 * CreateCondition extends the base query parsing with an optional positive Id filter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// エリアユーザーの連携クラス
    /// </summary>
    internal sealed class IntegrateAreaUser : PelrinixAccessor<BusinessEntity.BEAreaUser, BEAreaUser, BusinessEntity.BEAreaUserCondition, BEAreaUserCondition>
    {
        /// <summary>
        /// Createが可能かどうか。
        /// trueを指定したとき、CreateCoreメソッドをオーバーライドすることが必須となる。
        /// </summary>
        protected override Boolean SupportCreate
        {
            // These four flags all return false, so none of CreateCore, ModifyCore, DestroyCore,
            // EraseCore, DestroyByConditionCore or FindByConditionCore needs an override in this
            // class.
            get { return false; }
        }

        /// <summary>
        /// Modify/Destroyが可能かどうか。
        /// trueを指定したとき、ModifyCore/DestroyCoreメソッドをそれぞれオーバーライドすることが必須となる。
        /// </summary>
        protected override Boolean SupportModify
        {
            get { return false; }
        }

        /// <summary>
        /// Erase/DestroyByConditionが可能かどうか。
        /// trueを指定したとき、Erase/DestroyByConditionCoreメソッドをそれぞれオーバーライドすることが必須となる。
        /// </summary>
        protected override Boolean SupportErase
        {
            get { return false; }
        }

        /// <summary>
        /// FindByConditionが可能かどうか。
        /// trueを指定したとき、FindByConditionCoreメソッドをオーバーライドすることが必須となる。
        /// </summary>
        protected override Boolean SupportFindByCondition
        {
            get { return false; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath"></param>
        /// <param name="callerId"></param>
        public IntegrateAreaUser(String entityPath, String callerId) : base(entityPath, callerId) { }

        /// <summary>
        /// FindのCore処理。本体層へのアクセスを記述する。
        /// </summary>
        /// <param name="beCondition">条件</param>
        /// <returns>本体層からの検索結果</returns>
        protected override BusinessEntityResult<List<BusinessEntity.BEAreaUser>> FindCore(BusinessEntity.BEAreaUserCondition beCondition)
        {
            // ソート順指定の追加
            if (beCondition != null) beCondition.OrderBy = BusinessEntity.BEAreaUserCondition.OrderByType.ID;
            // The ID ordering is set only when a condition exists; a null condition is passed to
            // the proxy unchanged.
            return CPAreaUserFactory.Create().Find(this.CallerId, beCondition);
        }

        #region Copy not used
        /// <summary>
        /// Kon本体層のEntityをAPIのEntityにコピーする。
        /// </summary>
        /// <param name="be">Kon本体層のEntity</param>
        /// <param name="ap">APIのEntity</param>
        protected override BEAreaUser CopyToAPEntity(BusinessEntity.BEAreaUser be, BEAreaUser ap)
        {
            // The base class copy runs first, and the fields below overwrite or add to what it
            // produced.
            var newEntity = base.CopyToAPEntity(be, ap);

            // Id, UserId and NameCache keep their names, while the business layer's UpdateTime
            // maps to the API's Kosinbi.
            newEntity.Id = be.Id;
            newEntity.UserId = be.UserId;
            newEntity.NameCache = be.NameCache;
            //本体層にのみ未対応: RenkeiId/RenkeiUpdateTime
            newEntity.Kosinbi = be.UpdateTime;
            return newEntity;
        }

        /// <summary>
        /// APIのEntityをKon本体層のEntityにコピーする。
        /// </summary>
        /// <param name="ap">APIのEntity</param>
        /// <param name="be">Kon本体層のEntity</param>
        protected override BusinessEntity.BEAreaUser CopyToPelrinixEntity(BEAreaUser ap, BusinessEntity.BEAreaUser be)
        {
            var newEntity = base.CopyToPelrinixEntity(ap, be);

            // The reverse mapping; Kosinbi goes back into UpdateTime, so the two copy methods
            // mirror each other field for field.
            newEntity.Id = ap.Id;
            newEntity.UserId = ap.UserId;
            newEntity.NameCache = ap.NameCache;
            newEntity.UpdateTime = ap.Kosinbi;
            return newEntity;
        }

        /// <summary>
        /// Queryを検索条件に変換する
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        protected override BusinessEntity.BEAreaUserCondition CreateCondition(NameValueCollection query)
        {

            BusinessEntity.BEAreaUserCondition condition = base.CreateCondition(query);
            // The Id key is read only when it is present. Even then only a positive number is
            // applied: "Id=5" sets condition.Id to 5, while "Id=0" or a negative value leaves the
            // value from base.CreateCondition as it was.
            if (query["Id"] != null)
            {
                int id = PelrinixAccessorCore.GetInt(query, "Id", "ID");
                if (id > 0)
                {
                    condition.Id = id;
                }
            }
            return condition;
        }
        #endregion
    }
}
