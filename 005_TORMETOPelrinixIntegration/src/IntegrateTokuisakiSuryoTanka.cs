/*
 * Serves customer-and-product quantity-price master records for reading only. Search input comes
 * either from a query string (CreateCondition) or from a condition object
 * (CopyToPelrinixCondition). Both paths produce a BEMasterTsqCondition. FindCore passes that
 * condition to the CPH1P00Factory proxy, and CopyToAPEntity reshapes each returned record into a
 * BEMasterTokuisakiSuryoTanka with a header and detail rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 得意先商品数量単価マスタのカスタマイズ処理を含むデータアクセス機能を提供するクラスです。
	/// </summary>
	internal sealed class IntegrateTokuisakiSuryoTanka : PelrinixAccessor<BEMasterTsq, BEMasterTokuisakiSuryoTanka, BEMasterTsqCondition, BEMasterTokuisakiSuryoTankaCondition>
	{
		#region [countermeasure] IntegrateTokuisakiSuryoTanka

		protected override string ProgramId
		{
			get { return "PA_TSQ"; }
		}

		protected override string SymbolName
		{
			get { return "BCH1P"; }
		}

		#endregion
		#region [countermeasure] SupportXxxx

		/// <summary>
		/// All three Support flags return false, so only finds are offered and there are no create,
		/// modify or erase overrides.
		/// </summary>
		protected override bool SupportCreate
		{
			get { return false; }
		}

		protected override bool SupportModify
		{
			get { return false; }
		}

		protected override bool SupportErase
		{
			get { return false; }
		}

		#endregion

		/// <summary>
		/// システムリンク用インスタンスを作成します。
		/// </summary>
		/// <param name="entityPath">エンティティパス</param>
		/// <param name="callerId">CallerId呼び出し元プロセス ID</param>
		public IntegrateTokuisakiSuryoTanka(string entityPath, string callerId)
			: base(entityPath, callerId)
		{
		}

		#region Find(CfixRecordsBase, ExtRecordsBase)

		/// <summary>
		/// Turns IsWithHistory and IsWithUpdateUserName off before the proxy call. A null condition
		/// skips this and is passed to the proxy unchanged.
		/// </summary>
		protected override BusinessEntityResult<List<BEMasterTsq>> FindCore(BEMasterTsqCondition beCondition)
		{
			if (beCondition != null)
			{
				// These assignments change the caller's condition object itself, so the two flags
				// stay Off after FindCore returns.
				beCondition.IsWithHistory = OnOffType.Off;
				beCondition.IsWithUpdateUserName = OnOffType.Off;
			}

			return CPH1P00Factory.Create().FindIntegration(this.CallerId, beCondition);
		}

		/// <summary>
		/// Begins from the base copy and sets BEVersion to 1. It then copies the header field by
		/// field and adds one detail per source detail. For example, a record with three detail
		/// rows produces three new detail entries carrying the same HeaderId, Edaban, Suryo and
		/// Tanka.
		/// </summary>
		protected override BEMasterTokuisakiSuryoTanka CopyToAPEntity(BEMasterTsq be, BEMasterTokuisakiSuryoTanka ap)
		{
			BEMasterTokuisakiSuryoTanka apWork = base.CopyToAPEntity(be, ap);

			apWork.BEVersion = 1;

			apWork.MasterTokuisakiSuryoTankaHeader.Id = be.Header.Id;
			apWork.MasterTokuisakiSuryoTankaHeader.TokuisakiCode = be.Header.TokuisakiCode;
			apWork.MasterTokuisakiSuryoTankaHeader.SyohinCode = be.Header.SyohinCode;
			apWork.MasterTokuisakiSuryoTankaHeader.TorokuUser = be.Header.TorokuUser;
			apWork.MasterTokuisakiSuryoTankaHeader.TorokuProgram = be.Header.TorokuProgram;
			apWork.MasterTokuisakiSuryoTankaHeader.Torokubi = be.Header.Torokubi;
			apWork.MasterTokuisakiSuryoTankaHeader.KosinUser = be.Header.KosinUser;
			apWork.MasterTokuisakiSuryoTankaHeader.KosinProgram = be.Header.KosinProgram;
			apWork.MasterTokuisakiSuryoTankaHeader.Kosinbi = be.Header.Kosinbi;
			apWork.MasterTokuisakiSuryoTankaHeader.TokuisakiMei1 = be.Header.TokuisakiMei1;
			apWork.MasterTokuisakiSuryoTankaHeader.TokuisakiMei2 = be.Header.TokuisakiMei2;
			apWork.MasterTokuisakiSuryoTankaHeader.SyohinMei = be.Header.SyohinMei;
			apWork.MasterTokuisakiSuryoTankaHeader.Tani = be.Header.Tani;
			// On the target side, the header values land in properties with Enum or IntDate
			// suffixes. The source properties carry no such suffix.
			apWork.MasterTokuisakiSuryoTankaHeader.SystemKubunEnum = be.Header.SystemKubun;
			apWork.MasterTokuisakiSuryoTankaHeader.MasterKubunEnum = be.Header.MasterKubun;
			apWork.MasterTokuisakiSuryoTankaHeader.TankaKetaEnum = be.Header.TankaKeta;
			apWork.MasterTokuisakiSuryoTankaHeader.SuryoKetaEnum = be.Header.SuryoKeta;
			apWork.MasterTokuisakiSuryoTankaHeader.ShiyoKubunEnum = be.Header.ShiyoKubun;
			apWork.MasterTokuisakiSuryoTankaHeader.YukoKikanKaishiIntDate = be.Header.YukoKikanKaishi;
			apWork.MasterTokuisakiSuryoTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukoKikanSyuryo;

			// Details are appended with Add and the list is never cleared, so any entries already
			// in apWork's list are kept ahead of the new ones.
			be.Details.ForEach(spmd =>
			{
				BEMasterTokuisakiSuryoTankaDetail detail = new BEMasterTokuisakiSuryoTankaDetail();

				detail.HeaderId = spmd.HeaderId;
				detail.Edaban = spmd.Edaban;
				detail.Suryo = spmd.Suryo;
				detail.Tanka = spmd.Tanka;

				apWork.MasterTokuisakiSuryoTankaDetailList.Add(detail);
			});
			
			return apWork;
		}

		/// <summary>
		/// Reads only SyohinCode and TokuisakiCode on top of what the base condition builds. For
		/// example, "SyohinCode=&amp;TokuisakiCode=A1" sets only TokuisakiCode to "A1". The empty
		/// SyohinCode leaves whatever the base set.
		/// </summary>
		protected override BEMasterTsqCondition CreateCondition(NameValueCollection query)
		{
			BEMasterTsqCondition beCondition = base.CreateCondition(query);

			// 商品コード
			if (query["SyohinCode"] != null)
			{
				// Reached only when the key is present. A null or empty result from GetString
				// leaves the condition field untouched rather than clearing it.
				string code = GetString(query, "SyohinCode");
				if (string.IsNullOrEmpty(code) == false)
				{
					beCondition.SyohinCode = code;
				}
			}

			// 得意先コード
			if (query["TokuisakiCode"] != null)
			{
				string code = GetString(query, "TokuisakiCode");
				if (string.IsNullOrEmpty(code) == false)
				{
					beCondition.TokuisakiCode = code;
				}
			}

			return beCondition;
		}

		/// <summary>
		/// Each coded condition is copied only when its Operator is not None. In that case Single,
		/// Collection and Operator move together, so the target receives a complete set or nothing.
		/// Name conditions are gated on non-empty text instead, and the sort order is always
		/// copied.
		/// </summary>
		protected override BEMasterTsqCondition CopyToPelrinixCondition(BEMasterTsqCondition be, BEMasterTokuisakiSuryoTankaCondition ap)
		{
			BEMasterTsqCondition beCondition = base.CopyToPelrinixCondition(be, ap);

			// 得意先コード
			if (ap.TokuisakiCodeCondition.Operator != WhereQueryOperator.None)
			{
				beCondition.TokuisakiCode = ap.TokuisakiCodeCondition.Single;
				beCondition.TokuisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
				beCondition.TokuisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
			}

			// 得意先名
			if (string.IsNullOrEmpty(ap.TokuisakiMei) == false)
			{
				beCondition.TokuisakiMei = ap.TokuisakiMei;
				beCondition.TokuisakiMeiOperator = ap.TokuisakiMeiOperator;
			}

			// 得意先区分１
			if (ap.TokuisakiKubun1Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.TokuisakiKubun1 = ap.TokuisakiKubun1Condition.Single;
				beCondition.TokuisakiKubun1Collection = ap.TokuisakiKubun1Condition.Collection;
				beCondition.TokuisakiKubun1Operator = ap.TokuisakiKubun1Condition.Operator;
			}
			
			// 得意先区分２
			if (ap.TokuisakiKubun2Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.TokuisakiKubun2 = ap.TokuisakiKubun2Condition.Single;
				beCondition.TokuisakiKubun2Collection = ap.TokuisakiKubun2Condition.Collection;
				beCondition.TokuisakiKubun2Operator = ap.TokuisakiKubun2Condition.Operator;
			}
			
			// 得意先区分３
			if (ap.TokuisakiKubun3Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.TokuisakiKubun3 = ap.TokuisakiKubun3Condition.Single;
				beCondition.TokuisakiKubun3Collection = ap.TokuisakiKubun3Condition.Collection;
				beCondition.TokuisakiKubun3Operator = ap.TokuisakiKubun3Condition.Operator;
			}
			
			// 得意先区分４
			if (ap.TokuisakiKubun4Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.TokuisakiKubun4 = ap.TokuisakiKubun4Condition.Single;
				beCondition.TokuisakiKubun4Collection = ap.TokuisakiKubun4Condition.Collection;
				beCondition.TokuisakiKubun4Operator = ap.TokuisakiKubun4Condition.Operator;
			}
			
			// 得意先区分５
			if (ap.TokuisakiKubun5Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.TokuisakiKubun5 = ap.TokuisakiKubun5Condition.Single;
				beCondition.TokuisakiKubun5Collection = ap.TokuisakiKubun5Condition.Collection;
				beCondition.TokuisakiKubun5Operator = ap.TokuisakiKubun5Condition.Operator;
			}
			
			// 商品コード
			if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
			{
				beCondition.SyohinCode = ap.SyohinCodeCondition.Single;
				beCondition.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
				beCondition.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
			}

			// 商品名
			if (string.IsNullOrEmpty(ap.SyohinMei) == false)
			{
				beCondition.SyohinMei = ap.SyohinMei;
				beCondition.SyohinMeiOperator = ap.SyohinMeiOperator;
			}

			// 商品区分１
			if (ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
				beCondition.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
				beCondition.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
			}
			
			// 商品区分２
			if (ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
				beCondition.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
				beCondition.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
			}
			
			// 商品区分３
			if (ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
				beCondition.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
				beCondition.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
			}
			
			// 商品区分４
			if (ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
				beCondition.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
				beCondition.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
			}
			
			// 商品区分５
			if (ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None)
			{
				beCondition.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
				beCondition.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
				beCondition.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;
			}
			
			// 並び順
			beCondition.DisplayOrder = ap.OrderTypeEnum;

			return beCondition;
		}

		#endregion
	}
}
