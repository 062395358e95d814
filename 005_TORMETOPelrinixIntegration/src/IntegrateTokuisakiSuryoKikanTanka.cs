/*
 * Maps the customer quantity period unit price master between its stored form, BEMasterTpq, and
 * the integration form, BEMasterTokuisakiSuryoKikanTanka. Create, Modify and Erase are all
 * reported false. Search conditions come from a NameValueCollection in CreateCondition, which
 * reads three keys, or from an integration condition in CopyToPelrinixCondition, which copies a
 * filter only when its operator is set or its name text is non-empty. FindCore sets IsWithHistory
 * and IsWithUpdateUserName to Off and queries the CPH1Q00 proxy. CopyToAPEntity fills a period
 * block, a header holding one TokuisakiCode and one SyohinCode, and quantity detail rows.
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
	/// 得意先数量期間単価の連携を行います。
	/// </summary>
    internal sealed class IntegrateTokuisakiSuryoKikanTanka : PelrinixAccessor<BEMasterTpq,BEMasterTokuisakiSuryoKikanTanka, BEMasterTpqCondition, BEMasterTokuisakiSuryoKikanTankaCondition>
	{
		#region Properties

		/// <summary>
		/// プログラムIDを返します。
		/// </summary>
		protected override string ProgramId
		{
			get
			{
				// Constant passed to the base; it differs from the PA_TSP returned by the period
				// unit price accessor.
				return "PA_TPQ";
			}
		}

		/// <summary>
		/// シンボル名を返します。
		/// </summary>
		protected override string SymbolName
		{
			get
			{
				// Constant like ProgramId; the period unit price accessor returns BCH1N here.
				return "BCH1Q";
			}
		}

		/// <summary>
		/// エンティティのCreateが可能かどうかを返します。</summary>
		/// <remarks>継承先でオーバーライドし、Createをサポートする場合はtrueを返してください。</remarks>
		protected override bool SupportCreate
		{
			get
			{
				// As in the period accessor, Create, Modify and Erase are all false, so this class
				// customises only finding and conversion.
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
				// Modify is refused. No CopyToPelrinixEntity is given, so the base handles any reverse
				// copy.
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
				// Erase is refused, and no write method is overridden here to back it.
				return false;
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// IntegrateTokuisakiSuryoKikanTanka クラスのインスタンスを作成します
		/// </summary>
		public IntegrateTokuisakiSuryoKikanTanka(string entityPath, string callerId)
			: base( entityPath,callerId )
		{
		}        
		#endregion

        /// <summary>エンティティの取得を行います。</summary>
        /// <param name="beCondition">取得条件</param>
        /// <returns>取得結果</returns>
        protected override BusinessEntityResult<List<BEMasterTpq>> FindCore(BEMasterTpqCondition beCondition)
        {
            // A null condition is passed to FindIntegration without the flags being set.
            if (beCondition != null)
            {
                // Unlike the period accessor, these flags use OnOffType rather than bool. Both are
                // forced Off on the caller's own object before every search, so they stay Off
                // afterwards.
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithUpdateUserName = OnOffType.Off;
            }

            // A new proxy comes from CPH1Q00Factory on each call; the caller ID from the
            // constructor goes with the condition, and the result is returned as is.
            return CPH1Q00Factory.Create().FindIntegration(this.CallerId, beCondition);            
        }

        #region 連携用

        #region IBEToAPEntity メンバ
        /// <summary>商魂エンティティからDtoに変換します。</summary>
        /// <param name="be">変換対象の商魂エンティティ</param>
        /// <param name="ap">変換対象のASPLAエンティティ</param>
        /// <returns>変換結果</returns>
        protected override BEMasterTokuisakiSuryoKikanTanka CopyToAPEntity(BEMasterTpq be, BEMasterTokuisakiSuryoKikanTanka ap)
        {
            // The base copy runs first, and its return value rather than ap is filled and
            // returned.
            BEMasterTokuisakiSuryoKikanTanka copied = base.CopyToAPEntity(be, ap);

            // BEVersion is fixed to 1 on every converted entity, whatever the base set.
            copied.BEVersion = 1; //ADD 2012/10/10 22.00 PWF用別Propertyが必要な件対応

            // The Period block takes the code, name and validity range from be.Period. Period uses
            // YukouKikanFrom and YukouKikanTo, while the Header below uses YukoKikanKaishi and
            // YukoKikanSyuryo, and both pairs are copied separately.
            copied.MasterTokuisakiSuryoKikanTankaPeriod.KikanTankaCode = be.Period.KikanTankaCode;
            copied.MasterTokuisakiSuryoKikanTankaPeriod.KikanTankaMei = be.Period.KikanTankaMei;
            copied.MasterTokuisakiSuryoKikanTankaPeriod.YukoKikanKaishiIntDate = be.Period.YukouKikanFrom;
            copied.MasterTokuisakiSuryoKikanTankaPeriod.YukoKikanSyuryoIntDate = be.Period.YukouKikanTo;
            // The Period's Toroku and Kosin audit fields are passed through unchanged.
            copied.MasterTokuisakiSuryoKikanTankaPeriod.TorokuUser = be.Period.TorokuUser;
            copied.MasterTokuisakiSuryoKikanTankaPeriod.TorokuProgram = be.Period.TorokuProgram;
            copied.MasterTokuisakiSuryoKikanTankaPeriod.Torokubi = be.Period.Torokubi;
            copied.MasterTokuisakiSuryoKikanTankaPeriod.KosinUser = be.Period.KosinUser;
            copied.MasterTokuisakiSuryoKikanTankaPeriod.KosinProgram = be.Period.KosinProgram;
            copied.MasterTokuisakiSuryoKikanTankaPeriod.Kosinbi = be.Period.Kosinbi;

            // The header Id is copied alongside each detail's HeaderId, so the link between header
            // and rows carries over into the converted entity.
            copied.MasterTokuisakiSuryoKikanTankaHeader.Id = be.Header.Id;
            copied.MasterTokuisakiSuryoKikanTankaHeader.KikanTankaCode = be.Header.KikanTankaCode;
            // The header holds a single TokuisakiCode and SyohinCode, so the detail rows below
            // carry only branch number, quantity and price.
            copied.MasterTokuisakiSuryoKikanTankaHeader.TokuisakiCode = be.Header.TokuisakiCode;
            copied.MasterTokuisakiSuryoKikanTankaHeader.SyohinCode = be.Header.SyohinCode;
            copied.MasterTokuisakiSuryoKikanTankaHeader.TorokuUser = be.Header.TorokuUser;
            copied.MasterTokuisakiSuryoKikanTankaHeader.TorokuProgram = be.Header.TorokuProgram;
            copied.MasterTokuisakiSuryoKikanTankaHeader.Torokubi = be.Header.Torokubi;
            copied.MasterTokuisakiSuryoKikanTankaHeader.KosinUser = be.Header.KosinUser;
            copied.MasterTokuisakiSuryoKikanTankaHeader.KosinProgram = be.Header.KosinProgram;
            copied.MasterTokuisakiSuryoKikanTankaHeader.Kosinbi = be.Header.Kosinbi;
            // Names and Tani are copied as stored; nothing here looks them up again.
            copied.MasterTokuisakiSuryoKikanTankaHeader.TokuisakiMei1 = be.Header.TokuisakiMei1;
            copied.MasterTokuisakiSuryoKikanTankaHeader.TokuisakiMei2 = be.Header.TokuisakiMei2;
            copied.MasterTokuisakiSuryoKikanTankaHeader.SyohinMei = be.Header.SyohinMei;
            copied.MasterTokuisakiSuryoKikanTankaHeader.Tani = be.Header.Tani;
            // Kubun and keta values go to Enum-suffixed properties by direct assignment, so the
            // types on both sides match or convert implicitly.
            copied.MasterTokuisakiSuryoKikanTankaHeader.SystemKubunEnum = be.Header.SystemKubun;
            copied.MasterTokuisakiSuryoKikanTankaHeader.MasterKubunEnum = be.Header.MasterKubun;
            copied.MasterTokuisakiSuryoKikanTankaHeader.TankaKetaEnum = be.Header.TankaKeta;
            copied.MasterTokuisakiSuryoKikanTankaHeader.SuryoKetaEnum = be.Header.SuryoKeta;
            copied.MasterTokuisakiSuryoKikanTankaHeader.ShiyoKubunEnum = be.Header.ShiyoKubun;
            // The header validity dates come from YukoKikanKaishi and YukoKikanSyuryo, separate
            // from the Period dates above.
            copied.MasterTokuisakiSuryoKikanTankaHeader.YukoKikanKaishiIntDate = be.Header.YukoKikanKaishi;
            copied.MasterTokuisakiSuryoKikanTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukoKikanSyuryo;

            // One integration detail is built per source detail, in list order, and appended after
            // any rows the target list already holds.
            be.Details.ForEach(delegate(BEMasterTPQD spmd)
            {
                BEMasterTokuisakiSuryoKikanTankaDetail spmdAp = new BEMasterTokuisakiSuryoKikanTankaDetail();
                spmdAp.HeaderId = spmd.HeaderId;
                // Edaban, Suryo and Tanka are copied as is; rows are not sorted by Suryo, so the
                // source order is kept.
                spmdAp.Edaban = spmd.Edaban;
                spmdAp.Suryo = spmd.Suryo;
                spmdAp.Tanka = spmd.Tanka;
                copied.MasterTokuisakiSuryoKikanTankaDetailList.Add(spmdAp);
            });

            // The result is the base copy with BEVersion, period, header and details filled.
            return copied;
        }

        #endregion

        /// <summary>入力 検索条件DtoからBEを作成し返します。</summary>
        /// <param name="query">APプロパティと値が設定された構造体</param>
        /// <returns>作成したインスタンス</returns>
        protected override BEMasterTpqCondition CreateCondition(NameValueCollection query)
        {
            // The base builds the condition first; three optional keys follow, each applied only
            // when present and non-empty.
            BEMasterTpqCondition cond = base.CreateCondition(query);

            //期間単価コード
            if (query["KikanTankaCode"] != null)
            {
                // The key here is KikanTankaCode, whereas the period accessor reads Code for the
                // same field.
                string KikanTankaCode = GetString(query, "KikanTankaCode");
                if (!string.IsNullOrEmpty(KikanTankaCode))
                {
                    // Example: a query with KikanTankaCode K1 and no other key sets only
                    // KikanTankaCode, and SyohinCode and TokuisakiCode keep the base values.
                    cond.KikanTankaCode = KikanTankaCode;
                }
            }

            // 商品コード
            if (query["SyohinCode"] != null)
            {
                // SyohinCode follows the same present-and-non-empty rule.
                string SyohinCode = GetString(query, "SyohinCode");
                if (!string.IsNullOrEmpty(SyohinCode))
                {
                    cond.SyohinCode = SyohinCode;
                }
            }    

            // 得意先コード
            if (query["TokuisakiCode"] != null)
            {
                // TokuisakiCode is handled the same way; the three keys are independent, so any
                // subset can be given.
                string tokuisakiCode = GetString(query, "TokuisakiCode");
                if (!string.IsNullOrEmpty(tokuisakiCode))
                {
                    cond.TokuisakiCode = tokuisakiCode;
                }
            }

            // The result is the base condition plus whichever of the three codes were supplied.
            return cond;
        }

        /// <summary>入力 DtoからBE検索条件に変換します。</summary>
        /// <param name="be">条件対象の商魂検索条件エンティティ</param>
        /// <param name="ap">条件対象のDto検索条件エンティティ</param>
        /// <returns>変換結果</returns>
        protected override BEMasterTpqCondition CopyToPelrinixCondition(BEMasterTpqCondition be, BEMasterTokuisakiSuryoKikanTankaCondition ap)
        {
            // The base conversion runs first, followed by the same filter blocks as the period
            // accessor.
            BEMasterTpqCondition copied = base.CopyToPelrinixCondition(be, ap);

            // 期間単価コード
            if (ap.KikanTankaCodeCondition.Operator != WhereQueryOperator.None)
            {
                // The code filter is copied as Single, Collection and Operator only when Operator
                // is not None; otherwise the base values stay.
                copied.KikanTankaCode = ap.KikanTankaCodeCondition.Single;
                copied.KikanTankaCodeCollection = ap.KikanTankaCodeCondition.Collection;
                copied.KikanTankaCodeOperator = ap.KikanTankaCodeCondition.Operator;
            }

            // 期間単価名称
            if (!string.IsNullOrEmpty(ap.KikanTankaMei))
            {
                // The name filter is gated by non-empty text, so its operator is ignored when the
                // text is empty.
                copied.KikanTankaMei = ap.KikanTankaMei;
                copied.KikanTankaMeiOperator = ap.KikanTankaMeiOperator;
            }

            // 有効期間開始
            if (ap.YukoKikanKaishiCondition.Operator != WhereQueryOperator.None)
            {
                // The start-date condition maps to the YukoKikanFrom fields, and the end-date
                // condition below maps to YukoKikanTo.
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
                // TokuisakiCode uses the same operator gate as the period code.
                copied.TokuisakiCode = ap.TokuisakiCodeCondition.Single;
                copied.TokuisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
                copied.TokuisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
            }

            // 得意先名称
            if (!string.IsNullOrEmpty(ap.TokuisakiMei))
            {
                // TokuisakiMei uses the same text rule as KikanTankaMei.
                copied.TokuisakiMei = ap.TokuisakiMei;
                copied.TokuisakiMeiOperator = ap.TokuisakiMeiOperator;
            }

            // 得意先区分1
            if (ap.TokuisakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                // TokuisakiKubun1 to 5 are each checked on their own, so any mix can be set.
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
                // SyohinKubun1 to 5 repeat the pattern independently.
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

            // DisplayOrder was assigned just above with no gate, so the integration order type
            // always replaces the base value.
            return copied;
        }

        #endregion
    }
}
