/*
 * Serves BESenpoTantosya records through the PelrinixAccessor base as a search-only accessor,
 * because the overrides below turn off create, modify, erase and find-by-condition.
 * CreateCondition reads the query's Id and AitesakiId into a BESenpoTantosyaCondition, which is
 * the type FindCore passes to the CPSenpoTantosyaFactory proxy. The two copy methods then
 * translate each record field by field between BESenpoTantosya and BEMasterFms. Lock entities are
 * keyed by their target code alone. The class holds no fields of its own beyond what the
 * constructor hands to the base.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 融合先方担当者アクセサ。
    /// </summary>
    internal sealed class IntegrateFms : PelrinixAccessor<BESenpoTantosya, BEMasterFms, BESenpoTantosyaCondition, BEMasterFmsCondition>
    {

        #region メソッド

        /// <summary>
        /// プログラムIDを格得する。
        /// </summary>
        protected override string ProgramId
        {
            // These three overrides return fixed literals that replace the base's members of the
            // same name, so editing one changes every place the base reads it.
            get { return "PA_FMS"; }
        }

        /// <summary>
        /// シンボル名を取得する。
        /// </summary>
        protected override string SymbolName
        {
            get { return "BCFMS"; }
        }

        /// <summary>
        /// ロックマスタテーブル名を取得する。
        /// </summary>
        protected override string LockTableName
        {
            get { return "FMS"; }
        }
        #endregion

        #region DB操作メソッド
        /// <summary>
        /// 登録をサポートするかどうかを取得する。
        /// </summary>
        protected override bool SupportCreate
        {
            // This property and the three after it all return false, declaring create, modify,
            // erase and find-by-condition unsupported; what a request for one of them produces is
            // decided by the base class.
            get { return false; }
        }

        /// <summary>
        /// 更新をサポートするかどうかを取得する。
        /// </summary>
        protected override bool SupportModify
        {
            get { return false; }
        }

        /// <summary>
        /// 削除をサポートするかどうかを取得する。
        /// </summary>
        protected override bool SupportErase
        {
            get { return false; }
        }

        /// <summary>
        /// 条件による取得をサポートしているかどうかを取得する。
        /// </summary>
        protected override bool SupportFindByCondition
        {
            get { return false; }
        }

        /// <summary>
        /// キーモードで、複合キーオブジェクトを取得する。
        /// </summary>
        /// <param name="entity">ビジネスルールロックマスタエンティティ</param>
        /// <returns>複合キーオブジェクト</returns>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // The key has a single part, the lock entity's TargetCode; TargetKubun is left out,
            // unlike the two-part keys built in IntegrateSkbn and IntegrateTeikyo, so two locks
            // with the same code but different kubun yield the same key.
            return new MultipleKey(
                    entity.TargetCode
                );
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// [融合先方担当者]クラスのインスタンスを初期化する。
        /// </summary>
        /// <param name="entityPath">プロジェクトのエンティティのパス（サーバーで使用）</param>
        /// <param name="callerId">呼出画面ID</param>
        public IntegrateFms(string entityPath, string callerId)
            : base(entityPath, callerId) { }
        #endregion

        #region 検索処理
        /// <summary>
        /// [先方担当者]
        /// 指定された値から先方担当者情報を取得する。
        /// </summary>
        /// <param name="beCondition">検索条件となるビジネスエンティティ</param>
        /// <returns>検索結果</returns>
        protected override BusinessEntityResult<List<BESenpoTantosya>> FindCore(BESenpoTantosyaCondition beCondition)
        {
            // The search is delegated without changes: a fresh proxy is created on each call and
            // receives the base's CallerId with the condition exactly as given.
            return CPSenpoTantosyaFactory.Create().FindIntegration(this.CallerId, beCondition);
        }
        #endregion

        #region 汎用プロパティのコピー
        /// <summary>
        /// <see cref="BESenpoTantosya"/> の値を <see cref="BEMasterFms"/> にコピーする。
        /// </summary>
        /// <param name="be"><see cref="BESenpoTantosya"/> インスタンス</param>
        /// <param name="ap"><see cref="BEMasterFms"/> のインスタンス</param>
        /// <returns><see cref="BEMasterFms"/> のインスタンス</returns>
        protected override BEMasterFms CopyToAPEntity(BESenpoTantosya be, BEMasterFms ap)
        {

            // The base copy runs first, so every assignment below overwrites whatever the base put
            // into the same property, and this method's value wins for any field both of them set.
            BEMasterFms item = base.CopyToAPEntity(be, ap);

            // BEVersion is pinned to 1 on every converted record, whatever the source entity
            // carries.
            item.BEVersion = 1;
            item.AitesakiId = be.AitesakiId;
            item.FaxNo = be.FaxNo;
            item.Keisyo = be.Keisyo;
            item.KeitaiTelNo = be.KeitaiTelNo;
            item.Kosinbi = be.Kosinbi;
            item.KosinProgram = be.KosinProgram;
            item.KosinUser = be.KosinUser;
            item.MailAddress = be.MailAddress;
            item.TantoBusyo = be.TantoBusyo;
            // The internal TantosyaId and TantosyaMei appear on the API side as SenpoTantosyaId
            // and SenpoTantosyaMei; this mapping is reversed in CopyToPelrinixEntity.
            item.SenpoTantosyaId = be.TantosyaId;
            item.SenpoTantosyaMei = be.TantosyaMei;
            item.TelNo = be.TelNo;
            item.Torokubi = be.Torokubi;
            item.TorokuProgram = be.TorokuProgram;
            item.TorokuUser = be.TorokuUser;
            item.Yakusyoku = be.Yakusyoku;
            item.YobiDecimal1 = be.YobiDecimal1;
            item.YobiInt1 = be.YobiInt1;
            item.YobiShort1 = be.YobiShort1;
            item.YobiString1 = be.YobiString1;
            item.YobiString2 = be.YobiString2;
            item.YobiString3 = be.YobiString3;

            return item;
        }

        /// <summary>
        /// <see cref="BEMasterFms"/> の値を <see cref="BESenpoTantosya"/> にコピーする。
        /// </summary>
        /// <param name="ap"><see cref="BEMasterFms"/> インスタンス</param>
        /// <param name="be"><see cref="BESenpoTantosya"/> のインスタンス</param>
        /// <returns><see cref="BESenpoTantosya"/> のインスタンス</returns>
        protected override BESenpoTantosya CopyToPelrinixEntity(BEMasterFms ap, BESenpoTantosya be)
        {

            // Mirrors CopyToAPEntity over the same fields after the base copy. BEVersion is the
            // one property written there that has no counterpart here.
            BESenpoTantosya item = base.CopyToPelrinixEntity(ap, be);

            item.AitesakiId = ap.AitesakiId;
            item.FaxNo = ap.FaxNo;
            item.Keisyo = ap.Keisyo;
            item.KeitaiTelNo = ap.KeitaiTelNo;
            item.Kosinbi = ap.Kosinbi;
            item.KosinProgram = ap.KosinProgram;
            item.KosinUser = ap.KosinUser;
            item.MailAddress = ap.MailAddress;
            item.TantoBusyo = ap.TantoBusyo;
            item.TantosyaId = ap.SenpoTantosyaId;
            item.TantosyaMei = ap.SenpoTantosyaMei;
            item.TelNo = ap.TelNo;
            item.Torokubi = ap.Torokubi;
            item.TorokuProgram = ap.TorokuProgram;
            item.TorokuUser = ap.TorokuUser;
            item.Yakusyoku = ap.Yakusyoku;
            item.YobiDecimal1 = ap.YobiDecimal1;
            item.YobiInt1 = ap.YobiInt1;
            item.YobiShort1 = ap.YobiShort1;
            item.YobiString1 = ap.YobiString1;
            item.YobiString2 = ap.YobiString2;
            item.YobiString3 = ap.YobiString3;
            return item;
        }

        /// <summary>
        /// クエリから <see cref="BESenpoTantosyaCondition"/> を作成する。
        /// </summary>
        /// <param name="query">クエリ</param>
        /// <returns><see cref="BESenpoTantosyaCondition"/> のインスタンス</returns>
        protected override BESenpoTantosyaCondition CreateCondition(NameValueCollection query)
        {
            // The base builds the condition first, so anything it takes from the query stays in
            // place unless one of the two keys below replaces it.
            BESenpoTantosyaCondition returnValue = base.CreateCondition(query);

            // クエリから該当プロパティが参照できる場合は設定する

            if (query["Id"] != null)
            {
                // 担当者ID：完全一致
                int id = GetInt(query, "Id", "先方担当者ID");
                // Only a positive ID becomes a filter. For example, Id=15 sets TantosyaId to 15,
                // but if GetInt returns 0 or a negative number, TantosyaId is left as the base
                // created it and the search runs without that filter.
                if (id > 0)
                {
                    returnValue.TantosyaId = id;
                }
            }
            if (query["AitesakiId"] != null)
            {
                // 相手先ID：完全一致
                int id = GetInt(query, "AitesakiId", "相手先ID");
                // AitesakiId follows the same rule, so a value of 0 or below adds no filter. The
                // two keys are checked independently, so a query may set either, both or neither.
                if (id > 0)
                {
                    returnValue.AitesakiId = id;
                }
            }

            return returnValue;
        }
        #endregion

    }

}
