/*
 * Maps the customer period unit price master between its stored form, BEMasterTsp, and the
 * integration form, BEMasterTokuisakiKikanTanka. Create, Modify and Erase all report false, so the
 * class customises only searching and conversion. Search conditions come from a
 * NameValueCollection through CreateCondition, or from an integration condition through
 * CopyToPelrinixCondition. Both start from the base result and add only the filters the input
 * actually sets. FindCore then forces several condition flags off and queries the CPH1N00 proxy.
 * CopyToAPEntity fills the integration header and one detail per stored row, and
 * CopyToPelrinixEntity maps the same fields in the opposite direction.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;

using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 得意先期間単価の連携を行います。
	/// </summary>
	internal sealed class IntegrateTokuisakiKikanTanka : PelrinixAccessor<BEMasterTsp,BEMasterTokuisakiKikanTanka, BEMasterTspCondition,BEMasterTokuisakiKikanTankaCondition>
	{
		#region Properties
		/// <summary>
		/// プログラムIDを返します。
		/// </summary>
		protected override string ProgramId
		{
			get
			{
				// Constant handed to the base through the override; the quantity period accessor
				// returns PA_TPQ instead, so each accessor keeps its own value.
				return "PA_TSP";
			}
		}

		/// <summary>
		/// シンボル名を返します。
		/// </summary>
		protected override string SymbolName
		{
			get
			{
				// Constant like ProgramId; the quantity period accessor returns BCH1Q here.
				return "BCH1N";
			}
		}

		/// <summary>
		/// エンティティのCreateが可能かどうかを返します。</summary>
		/// <remarks>継承先でオーバーライドし、Createをサポートする場合はtrueを返してください。</remarks>
		protected override bool SupportCreate
		{
			get
			{
				// Create is refused, as are Modify and Erase below; the base decides how a refused
				// operation is reported.
				return false;
			}
		}

		/// <summary>
		/// エンティティのModifyが可能かどうかを返します。</summary>
		/// <remarks>継承先でオーバーライドし、Modifyをサポートする場合はtrueを返してください。</remarks>
		protected override bool SupportModify
		{
			get
			{
				// Modify is refused. A copy built by CopyToPelrinixEntity still cannot be written back
				// through this class.
				return false;
			}
		}

		/// <summary>
		/// エンティティのEraseが可能かどうかを返します。</summary>
		/// <remarks>継承先でオーバーライドし、Eraseをサポートする場合はtrueを返してください。</remarks>
		protected override bool SupportErase
		{
			get
			{
				// Erase is refused too, and no write method is overridden in this class to back
				// any of the three operations.
				return false;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// IntegrateTokuisakiKikanTanka クラスのインスタンスを作成します
		/// </summary>
		/// <param name="entityPath">エンティティのパス</param>
        /// <param name="callerId">呼出し元(Service.dll/Bridge.dll)の利用モジュール名</param>
        public IntegrateTokuisakiKikanTanka(string entityPath, string callerId)
			: base( entityPath,callerId )
		{
		}        

		#endregion

		#region Abstract Methods End

        /// <summary>エンティティの取得を行います。</summary>
        /// <param name="beCondition">取得条件</param>
        /// <returns>取得結果</returns>
        protected override BusinessEntityResult<List<BEMasterTsp>> FindCore(BEMasterTspCondition beCondition)
        {
            // A null condition skips the flag reset and is passed to FindIntegration as is, so its
            // handling is left to the proxy.
            if (beCondition != null)
            {
                // The flags are written on the caller's own condition object, so they stay false
                // after FindCore returns, whatever the caller had set.
                beCondition.DisplayMitoroku = false;
                beCondition.CreateNewEntity = false;
                beCondition.IsWithHistory = false;                
                beCondition.IsPrintCondition = false;   //ADD 2012/05/28 21.00 WSでのエラーチェック対応
                beCondition.OnlyHeader = false;         //ADD 2012/10/19 22.00 遅延対応
            }

            // A new proxy comes from the factory on every call; the caller ID given to the
            // constructor goes with the condition, and the proxy's result is returned unchanged.
            return CPH1N00Factory.Create().FindIntegration(this.CallerId, beCondition);            
        }

		#endregion

        #region 連携用

        /// <summary>商魂エンティティからDtoに変換します。</summary>
        /// <param name="be">変換対象の商魂エンティティ</param>
        /// <param name="ap">変換対象のASPLAエンティティ</param>
        /// <returns>変換結果</returns>
        protected override BEMasterTokuisakiKikanTanka CopyToAPEntity(BEMasterTsp be, BEMasterTokuisakiKikanTanka ap)
        {
            // The base copy runs first, and its return value rather than ap is filled and
            // returned, so anything the base put in the fields below is overwritten by the
            // BEMasterTsp values.
            BEMasterTokuisakiKikanTanka copied = base.CopyToAPEntity(be, ap);

            //ヘッダ部
            copied.MasterTokuisakiKikanTankaHeader.TokuisakiKikanTankaCode = be.Header.KikanTankaCode;
            // Header fields map one to one under different names (KikanTankaMei to
            // TokuisakiKikanTankaMei). A new field has to be added both here and in
            // CopyToPelrinixEntity to keep the two directions matched.
            copied.MasterTokuisakiKikanTankaHeader.TokuisakiKikanTankaMei = be.Header.KikanTankaMei;
            // YukouKikanFrom and YukouKikanTo are assigned directly to the IntDate-named
            // properties, with no cast, unlike the detail dates below.
            copied.MasterTokuisakiKikanTankaHeader.YukoKikanKaishiIntDate = be.Header.YukouKikanFrom;
            copied.MasterTokuisakiKikanTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukouKikanTo;
            // The Toroku and Kosin audit fields are passed through unchanged.
            copied.MasterTokuisakiKikanTankaHeader.TorokuUser = be.Header.TorokuUser;
            copied.MasterTokuisakiKikanTankaHeader.TorokuProgram = be.Header.TorokuProgram;
            copied.MasterTokuisakiKikanTankaHeader.Torokubi = be.Header.Torokubi;
            copied.MasterTokuisakiKikanTankaHeader.KosinUser = be.Header.KosinUser;
            copied.MasterTokuisakiKikanTankaHeader.KosinProgram = be.Header.KosinProgram;
            copied.MasterTokuisakiKikanTankaHeader.Kosinbi = be.Header.Kosinbi;

            //明細部
            be.Details.ForEach(delegate(BEMasterTSPD spmd)
            {
                // One new integration detail is built per source detail, in list order, and
                // appended, so rows already in the target list stay ahead of them.
                BEMasterTokuisakiKikanTankaDetail spmdAp = new BEMasterTokuisakiKikanTankaDetail();
                // Each detail repeats the KikanTankaCode and carries its own TokuisakiCode and
                // SyohinCode together with their names.
                spmdAp.TokuisakiKikanTankaCode = spmd.KikanTankaCode;
                spmdAp.TokuisakiCode = spmd.TokuisakiCode;
                spmdAp.TokuisakiMei1 = spmd.TokuisakiMei1;
                spmdAp.TokuisakiMei2 = spmd.TokuisakiMei2;
                spmdAp.SyohinCode = spmd.SyohinCode;
                spmdAp.SyohinMei = spmd.SyohinMei;
                // Enum values are assigned directly to the Enum-suffixed properties, so both sides
                // hold the same types or ones with an implicit conversion.
                spmdAp.TankaKetaEnum = spmd.TankaKeta;
                spmdAp.ShiyoKubunEnum = spmd.ShiyoKubun;
                spmdAp.MasterTypeEnum = spmd.MasterKubun;
                // The IntDate validity dates are cast to int for the integration detail.
                // CopyToPelrinixEntity casts them back, so the value survives a round trip.
                spmdAp.YukoKikanKaishi = (int)spmd.YukoKikanKaishibi;
                spmdAp.YukoKikanSyuryo = (int)spmd.YukoKikanSyuryobi;
                // Tanka is copied as is; no rounding by TankaKeta is applied here.
                spmdAp.Tanka = spmd.Tanka;
                copied.MasterTokuisakiKikanTankaDetailList.Add(spmdAp);
            });

            // The result is the base copy with the header set and the detail list extended.
            return copied;
        }

        /// <summary>入力 出力にDtoを変換し返します。</summary>
        /// <param name="ap">変換対象のASPLAエンティティ</param>
        /// <param name="be">変換対象の商魂エンティティ</param>
        /// <returns>変換結果</returns>
        protected override BEMasterTsp CopyToPelrinixEntity(BEMasterTokuisakiKikanTanka ap, BEMasterTsp be)
        {
            // Mirrors CopyToAPEntity. The base copy comes first, then the header, then one
            // BEMasterTSPD per integration detail.
            BEMasterTsp copied = base.CopyToPelrinixEntity(ap, be);

            //ヘッダ部
            copied.Header.KikanTankaCode = ap.MasterTokuisakiKikanTankaHeader.TokuisakiKikanTankaCode;
            copied.Header.KikanTankaMei = ap.MasterTokuisakiKikanTankaHeader.TokuisakiKikanTankaMei;
            // The IntDate header properties go back to YukouKikanFrom and YukouKikanTo, matching
            // the forward mapping.
            copied.Header.YukouKikanFrom = ap.MasterTokuisakiKikanTankaHeader.YukoKikanKaishiIntDate;
            copied.Header.YukouKikanTo = ap.MasterTokuisakiKikanTankaHeader.YukoKikanSyuryoIntDate;
            copied.Header.TorokuUser = ap.MasterTokuisakiKikanTankaHeader.TorokuUser;
            copied.Header.TorokuProgram = ap.MasterTokuisakiKikanTankaHeader.TorokuProgram;
            copied.Header.Torokubi = ap.MasterTokuisakiKikanTankaHeader.Torokubi;
            copied.Header.KosinUser = ap.MasterTokuisakiKikanTankaHeader.KosinUser;
            copied.Header.KosinProgram = ap.MasterTokuisakiKikanTankaHeader.KosinProgram;
            copied.Header.Kosinbi = ap.MasterTokuisakiKikanTankaHeader.Kosinbi;

            //明細部
            ap.MasterTokuisakiKikanTankaDetailList.ForEach(delegate(BEMasterTokuisakiKikanTankaDetail detail)
            {
                // Rows are appended to copied.Details in list order; rows already in that list are
                // not cleared.
                BEMasterTSPD spmdPelrinix = new BEMasterTSPD();
                spmdPelrinix.KikanTankaCode = detail.TokuisakiKikanTankaCode;
                spmdPelrinix.TokuisakiCode = detail.TokuisakiCode;
                spmdPelrinix.TokuisakiMei1 = detail.TokuisakiMei1;
                spmdPelrinix.TokuisakiMei2 = detail.TokuisakiMei2;
                spmdPelrinix.SyohinCode = detail.SyohinCode;
                spmdPelrinix.SyohinMei = detail.SyohinMei;
                spmdPelrinix.TankaKeta = detail.TankaKetaEnum;
                spmdPelrinix.ShiyoKubun = detail.ShiyoKubunEnum;
                spmdPelrinix.MasterKubun = detail.MasterTypeEnum;
                // Explicit casts back to IntDate reverse the int casts made in CopyToAPEntity.
                spmdPelrinix.YukoKikanKaishibi = (IntDate)detail.YukoKikanKaishi;
                spmdPelrinix.YukoKikanSyuryobi = (IntDate)detail.YukoKikanSyuryo;
                spmdPelrinix.Tanka = detail.Tanka;
                copied.Details.Add(spmdPelrinix);
            });

            // The result is the base copy with the header overwritten and the details appended.
            return copied;
        }

        /// <summary>入力 検索条件DtoからBEを作成し返します。</summary>
        /// <param name="query">APプロパティと値が設定された構造体</param>
        /// <returns>作成したインスタンス</returns>
        protected override BEMasterTspCondition CreateCondition(NameValueCollection query)
        {
            // The base builds the condition from the query first; this override only adds the
            // period unit price code.
            BEMasterTspCondition cond = base.CreateCondition(query);

            //期間単価コード
            if (query["Code"] != null)
            {
                // This accessor reads the key Code, whereas the quantity period accessor reads
                // KikanTankaCode for the same filter.
                string TokuisakiKikanTankaCode = GetString(query, "Code");
                // Example: if GetString yields T01, KikanTankaCode becomes T01. An empty result
                // leaves the field as the base set it.
                if (!string.IsNullOrEmpty(TokuisakiKikanTankaCode))
                {
                    cond.KikanTankaCode = TokuisakiKikanTankaCode;
                }
            }

            return cond;
        }

        /// <summary>入力 DtoからBE検索条件に変換します。</summary>
        /// <param name="be">条件対象の商魂検索条件エンティティ</param>
        /// <param name="ap">条件対象のDto検索条件エンティティ</param>
        /// <returns>変換結果</returns>
        protected override BEMasterTspCondition CopyToPelrinixCondition(BEMasterTspCondition be, BEMasterTokuisakiKikanTankaCondition ap)
        {
            // The base conversion runs first; each block below copies one filter only when the
            // integration condition asks for it.
            BEMasterTspCondition copied = base.CopyToPelrinixCondition(be, ap);

            // 期間単価コード
            if (ap.TokuisakiKikanTankaCodeCondition.Operator != WhereQueryOperator.None)
            {
                // Single, Collection and Operator move together, gated by Operator. With Operator
                // None all three are skipped even if Single holds a value, and the base values
                // stay.
                copied.KikanTankaCode = ap.TokuisakiKikanTankaCodeCondition.Single;
                copied.KikanTankaCodeCollection = ap.TokuisakiKikanTankaCodeCondition.Collection;
                copied.KikanTankaCodeOperator = ap.TokuisakiKikanTankaCodeCondition.Operator;
            }

            // 期間単価名称
            if (!string.IsNullOrEmpty(ap.TokuisakiKikanTankaMei))
            {
                // Name filters are gated by non-empty text, not by an operator, so an operator set
                // alongside an empty name is dropped.
                copied.KikanTankaMei = ap.TokuisakiKikanTankaMei;
                copied.KikanTankaMeiOperator = ap.TokuisakiKikanTankaMeiOperator;
            }

            // 有効期間開始
            if (ap.YukoKikanKaishiCondition.Operator != WhereQueryOperator.None)
            {
                // The integration start-date condition maps to the YukoKikanFrom fields, and the
                // end-date condition below maps to YukoKikanTo.
                copied.YukoKikanFrom = ap.YukoKikanKaishiCondition.Single;
                copied.YukoKikanFromCollection = ap.YukoKikanKaishiCondition.Collection;
                copied.YukoKikanFromOperator = ap.YukoKikanKaishiCondition.Operator;
            }

            // 有効期間終了
            if (ap.YukoKikanSyuryoCondition.Operator != WhereQueryOperator.None)
            {
                copied.YukoKikanTo = ap.YukoKikanSyuryoCondition.Single;
                copied.YukoKikanToCollection = ap.YukoKikanSyuryoCondition.Collection;
                copied.YukoKikanToOperator = ap.YukoKikanSyuryoCondition.Operator;
            }

            // 得意先コード
            if (ap.TokuisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                // TokuisakiCode uses the same Single, Collection and Operator gating as the period
                // code.
                copied.TokuisakiCode = ap.TokuisakiCodeCondition.Single;
                copied.TokuisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
                copied.TokuisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
            }

            // 得意先名称
            if (!string.IsNullOrEmpty(ap.TokuisakiMei))
            {
                // TokuisakiMei follows the name rule: it is copied with its operator only when
                // non-empty.
                copied.TokuisakiMei = ap.TokuisakiMei;
                copied.TokuisakiMeiOperator = ap.TokuisakiMeiOperator;
            }

            // 得意先区分1
            if (ap.TokuisakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                // TokuisakiKubun1 to 5 repeat the pattern, each checked on its own, so any mix of
                // them can be set.
                copied.TokuisakiKubun1 = ap.TokuisakiKubun1Condition.Single;
                copied.TokuisakiKubun1Collection = ap.TokuisakiKubun1Condition.Collection;
                copied.TokuisakiKubun1Operator = ap.TokuisakiKubun1Condition.Operator;
            }

            // 得意先区分2
            if (ap.TokuisakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                copied.TokuisakiKubun2 = ap.TokuisakiKubun2Condition.Single;
                copied.TokuisakiKubun2Collection = ap.TokuisakiKubun2Condition.Collection;
                copied.TokuisakiKubun2Operator = ap.TokuisakiKubun2Condition.Operator;
            }

            // 得意先区分3
            if (ap.TokuisakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                copied.TokuisakiKubun3 = ap.TokuisakiKubun3Condition.Single;
                copied.TokuisakiKubun3Collection = ap.TokuisakiKubun3Condition.Collection;
                copied.TokuisakiKubun3Operator = ap.TokuisakiKubun3Condition.Operator;
            }

            // 得意先区分4
            if (ap.TokuisakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                copied.TokuisakiKubun4 = ap.TokuisakiKubun4Condition.Single;
                copied.TokuisakiKubun4Collection = ap.TokuisakiKubun4Condition.Collection;
                copied.TokuisakiKubun4Operator = ap.TokuisakiKubun4Condition.Operator;
            }
            // 得意先区分5
            if (ap.TokuisakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                copied.TokuisakiKubun5 = ap.TokuisakiKubun5Condition.Single;
                copied.TokuisakiKubun5Collection = ap.TokuisakiKubun5Condition.Collection;
                copied.TokuisakiKubun5Operator = ap.TokuisakiKubun5Condition.Operator;
            }
            //商品コード
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                // SyohinCode uses the same operator gate as the other code filters.
                copied.SyohinCode = ap.SyohinCodeCondition.Single;
                copied.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                copied.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }
            //商品名称
            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                // SyohinMei is copied with its operator only when its text is non-empty.
                copied.SyohinMei = ap.SyohinMei;
                copied.SyohinMeiOperator = ap.SyohinMeiOperator;
            }
            //商品区分1
            if (ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None)
            {
                // SyohinKubun1 to 5 are independent, like the Tokuisaki kubun blocks.
                copied.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
                copied.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
                copied.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
            }
            //商品区分２
            if (ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
                copied.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
                copied.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
            }
            //商品区分３
            if (ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
                copied.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
                copied.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
            }
            //商品区分４
            if (ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
                copied.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
                copied.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
            }
            //商品区分５
            if (ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
                copied.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
                copied.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;    
            }
            //並び順
            copied.DisplayOrder = ap.OrderTypeEnum;

            // DisplayOrder was assigned just above with no check, so the integration order type
            // always replaces the base value.
            return copied;
        }

        #endregion 連携用
    }
}
