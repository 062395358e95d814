/*
 * Serves bank records to the integration layer as a search-only accessor: the three Support flags
 * turn off create, modify and erase. CreateCondition fills an internal condition from query
 * parameters, and CopyToPelrinixCondition fills one from an external condition object. FindCore
 * then normalizes the sort and the code filters on that condition and passes it to FindBank
 * through CPS1A00Factory. Each internal BEBank returned is copied into the external BEBank by
 * CopyToAPEntity, which maps Id, Code, Name, Kana and UpdateTime onto their KinyuKikan
 * counterparts.
 */
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Tools;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 金融機関アクセサクラスです。
	/// </summary>
	internal sealed class IntegrateBank : PelrinixAccessor<BusinessEntity.BEBank, BEBank, BusinessEntity.BEBankCondition, BEBankCondition>
	{
		/// <summary>
		/// エンティティへのCreate処理をサポートするか
		/// </summary>
		protected override bool SupportCreate { get { return false; } }

		/// <summary>
		/// エンティティへのModify処理をサポートするか
		/// </summary>
		protected override bool SupportModify { get { return false; } }

		/// <summary>
		/// エンティティへのErase処理をサポートするか
		/// </summary>
		protected override bool SupportErase { get { return false; } }

		/// <summary>
		/// PelrinixAccessorクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="entityPath">対象アセンブリのパス</param>
		/// <param name="callerId">呼出し元情報</param>
		public IntegrateBank(string entityPath,string callerId)
			:base(entityPath,callerId)
		{
		}
		#region CoreMethod

		/// <summary>
		/// 金融機関を検索します。
		/// </summary>
		/// <param name="beCondition">金融機関の検索条件</param>
		/// <returns>金融機関の検索結果</returns>
		protected override BusinessEntityResult<System.Collections.Generic.List<BusinessEntity.BEBank>> FindCore(BusinessEntity.BEBankCondition beCondition)
		{
			// 検索条件の金融機関コードを４桁にゼロ埋めする
			if (beCondition != null)
			{
				// The sort key and direction are set here, replacing whatever the incoming
				// condition held. This changes the caller's condition object itself, not a copy.
				beCondition.OrderBy = BusinessEntity.BEBankCondition.OrderByType.KinyuKikanCode;
				beCondition.OrderByDirection = true;
				// Padding happens only when a code operator is set. With WhereQueryOperator.None,
				// Code and CodeCollection are passed on exactly as given.
				if (beCondition.CodeOperator!=WhereQueryOperator.None)
				{
					if (!string.IsNullOrEmpty(beCondition.Code))
					{
						// The single code and every element of the collection below go through
						// FillZeroCode with width 4, so single-value and list filters reach the
						// search in the same four-digit form.
						beCondition.Code = PelrinixStringTool.FillZeroCode(beCondition.Code, 4);
					}
					// A null or empty collection is skipped. ConvertAll builds a new list, and
					// that new list replaces the old reference on the condition.
					if (beCondition.CodeCollection != null && beCondition.CodeCollection.Count > 0)
					{
						beCondition.CodeCollection = beCondition.CodeCollection.ConvertAll<string>(be =>
						{
							return be = PelrinixStringTool.FillZeroCode(be, 4);
						});
					}
				}
			}
			// A null condition skips all normalization and goes to FindBank unchanged.
			return CPS1A00Factory.Create().FindBank(this.CallerId, beCondition);
		}
		#endregion
		#region Convert
		/// <summary>
		/// 内部金融機関エンティティを金融機関エンティティにコピーします。
		/// </summary>
		/// <param name="be">内部金融機関エンティティ</param>
		/// <param name="ap">金融機関エンティティ</param>
		/// <returns>コピー後の金融機関エンティティ</returns>
		protected override BEBank CopyToAPEntity(BusinessEntity.BEBank be, BEBank ap)
		{
			// The base copy runs first. Its return value, not ap itself, receives the
			// bank-specific fields below.
			BEBank retBEBank = base.CopyToAPEntity(be, ap);
			retBEBank.KinyuKikanId = be.Id;
			retBEBank.KinyuKikanCode = be.Code;
			retBEBank.KinyuKikanMei = be.Name;
			retBEBank.KinyuKikanMeiKana = be.Kana;
			retBEBank.KinyuKikanKosinbi = be.UpdateTime;
			return retBEBank;
		}

		/// <summary>
		/// インテグレーション条件エンティティを内部金融機関条件エンティティに変換します。
		/// </summary>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>内部金融機関条件エンティティ</returns>
		protected override BusinessEntity.BEBankCondition CreateCondition(NameValueCollection query)
		{
			BusinessEntity.BEBankCondition retCondition = base.CreateCondition(query);

			// An absent key, or one whose value is empty, leaves Code as the base set it, so an
			// empty KinyuKikanCode parameter adds no code filter.
			if (query["KinyuKikanCode"] != null)
			{
				string code = PelrinixAccessorCore.GetString(query, "KinyuKikanCode");
				if (!string.IsNullOrEmpty(code))
				{
					retCondition.Code = code;
				}
			}
			if (query["Id"] != null)
			{
				// Only a positive id is applied. A value of 0 or below leaves Id as the base set
				// it.
				int id = PelrinixAccessorCore.GetInt(query, "Id", "金融機関ID");
				if (id > 0)
				{
					retCondition.Id = id;
				}
			}
			return retCondition;
		}

		/// <summary>
		/// 金融機関条件エンティティを内部金融機関条件エンティティに変換します。
		/// </summary>
		/// <param name="be">内部金融機関条件エンティティ</param>
		/// <param name="ap">金融機関条件エンティティ</param>
		/// <returns>変換後の内部金融機関条件エンティティ</returns>
		protected override BusinessEntity.BEBankCondition CopyToPelrinixCondition(BusinessEntity.BEBankCondition be, BEBankCondition ap)
		{
			BusinessEntity.BEBankCondition retBEBankCondition = base.CopyToPelrinixCondition(be, ap);
			// Each group is copied only when its operator is not None, so an unset external field
			// does not overwrite what the base copy produced. Code, CodeCollection and
			// CodeOperator move together, which lets FindCore see the operator and pad both code
			// values.
			if (ap.KinyuKikanCodeCondition.Operator != WhereQueryOperator.None)
			{
				retBEBankCondition.Code = ap.KinyuKikanCodeCondition.Single;
				retBEBankCondition.CodeCollection = ap.KinyuKikanCodeCondition.Collection;
				retBEBankCondition.CodeOperator = ap.KinyuKikanCodeCondition.Operator;
			}
			if (ap.KinyuKikanIdOperator != WhereQueryOperator.None)
			{
				retBEBankCondition.Id = ap.KinyuKikanId;
				retBEBankCondition.IdOperator = ap.KinyuKikanIdOperator;
			}
			return retBEBankCondition;
		}
		#endregion
	}
}
