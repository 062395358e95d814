/*
 * Serves bank accounts to the integration layer as a search-only accessor: create, modify and
 * erase are switched off through the Support flags. An internal account condition is built either
 * from query parameters in CreateCondition or from an external condition in
 * CopyToPelrinixCondition. FindCore sorts by account code and zero-fills the code filters to width
 * 3, then queries through FindAccount on CPS1A00Factory. CopyToAPEntity turns each internal
 * account into the external BEBankAccount, carrying its own id and code along with the ids of the
 * bank and branch it belongs to.
 */
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Tools;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 口座アクセサクラスです。
	/// </summary>
	internal sealed class IntegrateBankAccount : PelrinixAccessor<BusinessEntity.BEBankAccount, BEBankAccount, BusinessEntity.BEBankAccountCondition, BEBankAccountCondition>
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
		public IntegrateBankAccount(string entityPath,string callerId)
			:base(entityPath,callerId)
		{
		}
		#region CoreMethod

		/// <summary>
		/// 口座を検索します。
		/// </summary>
		/// <param name="beCondition">口座の検索条件</param>
		/// <returns>口座の検索結果</returns>
		protected override BusinessEntityResult<System.Collections.Generic.List<BusinessEntity.BEBankAccount>> FindCore(BusinessEntity.BEBankAccountCondition beCondition)
		{
			// 検索条件の口座コードを３桁にゼロ埋めする
			if (beCondition != null)
			{
				// The sort order is always forced to KozaCode with the direction flag true,
				// overwriting the caller's choice on the same object it passed in.
				beCondition.OrderBy = BusinessEntity.BEBankAccountCondition.OrderByType.KozaCode;
				beCondition.OrderByDirection = true;
				// Codes are touched only while CodeOperator is something other than None.
				// Otherwise Code and CodeCollection are left as they arrived.
				if (beCondition.CodeOperator != WhereQueryOperator.None)
				{
					if (!string.IsNullOrEmpty(beCondition.Code))
					{
						// The account code width is 3, so both the single code and each list
						// element are brought to that width by FillZeroCode before the proxy call.
						beCondition.Code = PelrinixStringTool.FillZeroCode(beCondition.Code, 3);
					}
					// A null or empty list is left alone. Otherwise ConvertAll yields a fresh list
					// that is assigned back over the old reference.
					if (beCondition.CodeCollection != null && beCondition.CodeCollection.Count > 0)
					{
						beCondition.CodeCollection = beCondition.CodeCollection.ConvertAll<string>(be =>
						{
							return be = PelrinixStringTool.FillZeroCode(be, 3);
						});
					}
				}
			}
			// When beCondition is null, no sort or padding is applied and null is handed to
			// FindAccount.
			return CPS1A00Factory.Create().FindAccount(this.CallerId, beCondition);
		}
		#endregion
		#region Convert
		/// <summary>
		/// 内部口座エンティティを口座エンティティにコピーします。
		/// </summary>
		/// <param name="be">内部口座エンティティ</param>
		/// <param name="ap">口座エンティティ</param>
		/// <returns>コピー後の口座エンティティ</returns>
		protected override BEBankAccount CopyToAPEntity(BusinessEntity.BEBankAccount be, BEBankAccount ap)
		{
			BEBankAccount retBEBankAccount = base.CopyToAPEntity(be, ap);
			// BEVersion is set to 200 on every copied account, after the base copy and before the
			// field mapping.
			retBEBankAccount.BEVersion = 200;
			retBEBankAccount.KozaId = be.Id;
			retBEBankAccount.KozaCode = be.Code;
			retBEBankAccount.KozaMei = be.Name;
			// BankId and BankBranchId become KinyuKikanId and ShitenId, linking the account to the
			// records that IntegrateBank and IntegrateBankBranch expose under the same names.
			retBEBankAccount.KinyuKikanId = be.BankId;
			retBEBankAccount.ShitenId = be.BankBranchId;
			retBEBankAccount.KozaKosinbi = be.UpdateTime;
			return retBEBankAccount;
		}

		/// <summary>
		/// インテグレーション条件エンティティを内部口座条件エンティティに変換します。
		/// </summary>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>内部口座条件エンティティ</returns>
		protected override BusinessEntity.BEBankAccountCondition CreateCondition(NameValueCollection query)
		{
			BusinessEntity.BEBankAccountCondition retCondition = base.CreateCondition(query);

			// KozaCode is applied only when the key exists and its value is non-empty. Otherwise
			// Code keeps whatever the base produced.
			if (query["KozaCode"] != null)
			{
				string code = PelrinixAccessorCore.GetString(query, "KozaCode");
				if (!string.IsNullOrEmpty(code))
				{
					retCondition.Code = code;
				}
			}
			if (query["Id"] != null)
			{
				// Ids of 0 or less are ignored, so Id is set only for a positive value.
				int id = PelrinixAccessorCore.GetInt(query, "Id", "口座ID");
				if (id > 0)
				{
					retCondition.Id = id;
				}
			}
			return retCondition;
		}

		/// <summary>
		/// 口座条件エンティティを内部口座条件エンティティに変換します。
		/// </summary>
		/// <param name="be">内部口座条件エンティティ</param>
		/// <param name="ap">口座条件エンティティ</param>
		/// <returns>変換後の内部口座条件エンティティ</returns>
		protected override BusinessEntity.BEBankAccountCondition CopyToPelrinixCondition(BusinessEntity.BEBankAccountCondition be, BEBankAccountCondition ap)
		{
			BusinessEntity.BEBankAccountCondition retBEAccountCondition = base.CopyToPelrinixCondition(be, ap);
			// The id filter and the code filter are each copied only when their external operator
			// is not None. Unset parts of ap therefore leave the base result intact.
			if (ap.KozaIdOperator != WhereQueryOperator.None)
			{
				retBEAccountCondition.Id = ap.KozaId;
				retBEAccountCondition.IdOperator = ap.KozaIdOperator;
			}
			if (ap.KozaCodeCondition.Operator != WhereQueryOperator.None)
			{
				// Code, CodeCollection and CodeOperator are copied as a unit. This is what later
				// lets FindCore decide whether to pad them.
				retBEAccountCondition.Code = ap.KozaCodeCondition.Single;
				retBEAccountCondition.CodeCollection = ap.KozaCodeCondition.Collection;
				retBEAccountCondition.CodeOperator = ap.KozaCodeCondition.Operator;
			}

			return retBEAccountCondition;
		}

		#endregion
	}
}
