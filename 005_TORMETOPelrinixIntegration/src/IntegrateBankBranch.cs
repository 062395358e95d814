/*
 * Serves bank branches to the integration layer for search only, with the Create, Modify and Erase
 * support flags all returning false. Query parameters (MiseBango, Id) or an external condition
 * object are turned into an internal branch condition. FindCore orders the search by branch
 * number, pads a single branch code to width 3, and sends the condition through FindBankBranch on
 * CPS1A00Factory. Results are mapped by CopyToAPEntity into the external BEBankBranch, where the
 * internal Code appears as MiseBango.
 */
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Tools;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 支店アクセサクラスです。
	/// </summary>
	internal sealed class IntegrateBankBranch : PelrinixAccessor<BusinessEntity.BEBankBranch, BEBankBranch, BusinessEntity.BEBankBranchCondition, BEBankBranchCondition>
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
		public IntegrateBankBranch(string entityPath,string callerId)
			:base(entityPath,callerId)
		{
		}
		#region CoreMethod

		/// <summary>
		/// 支店を検索します。
		/// </summary>
		/// <param name="beCondition">支店の検索条件</param>
		/// <returns>支店の検索結果</returns>
		protected override BusinessEntityResult<System.Collections.Generic.List<BusinessEntity.BEBankBranch>> FindCore(BusinessEntity.BEBankBranchCondition beCondition)
		{
			// 検索条件の店番号を３桁にゼロ埋めする
			if (beCondition != null)
			{
				// The sort key and direction flag are overwritten on the caller's condition object
				// before the search.
				beCondition.OrderBy = BusinessEntity.BEBankBranchCondition.OrderByType.MiseBango;
				beCondition.OrderByDirection = true;
				// Only the single Code is padded, and only when an operator is set and the code is
				// non-empty. Unlike the bank and account accessors, no code collection is handled
				// here.
				if (beCondition.CodeOperator!=WhereQueryOperator.None
					&& !string.IsNullOrEmpty(beCondition.Code))
				{
					beCondition.Code = PelrinixStringTool.FillZeroCode(beCondition.Code, 3);
				}
			}
			// A null condition is passed straight to FindBankBranch without any ordering or
			// padding.
			return CPS1A00Factory.Create().FindBankBranch(this.CallerId, beCondition);
		}
		#endregion
		#region Convert
		/// <summary>
		/// 内部支店エンティティを支店エンティティにコピーします。
		/// </summary>
		/// <param name="be">内部支店エンティティ</param>
		/// <param name="ap">支店エンティティ</param>
		/// <returns>コピー後の支店エンティティ</returns>
		protected override BEBankBranch CopyToAPEntity(BusinessEntity.BEBankBranch be, BEBankBranch ap)
		{
			BEBankBranch retBEBankBranch = base.CopyToAPEntity(be, ap);
			// The internal Id becomes ShitenId and BankId becomes KinyuKikanId, the same names
			// that the account accessor uses for its links.
			retBEBankBranch.ShitenId = be.Id;
			retBEBankBranch.KinyuKikanId = be.BankId;
			retBEBankBranch.MiseBango = be.Code;
			retBEBankBranch.ShitenMei = be.Name;
			retBEBankBranch.ShitenKosinbi = be.UpdateTime;
			return retBEBankBranch;
		}

		/// <summary>
		/// インテグレーション条件エンティティを内部支店条件エンティティに変換します。
		/// </summary>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>内部支店条件エンティティ</returns>
		protected override BusinessEntity.BEBankBranchCondition CreateCondition(NameValueCollection query)
		{
			BusinessEntity.BEBankBranchCondition retCondition = base.CreateCondition(query);

			// A missing or empty MiseBango leaves Code as the base set it.
			if (query["MiseBango"] != null)
			{
				string code = PelrinixAccessorCore.GetString(query, "MiseBango");
				if (!string.IsNullOrEmpty(code))
				{
					retCondition.Code = code;
				}
			}
			if (query["Id"] != null)
			{
				// A parsed id is used only when it is greater than 0.
				int id = PelrinixAccessorCore.GetInt(query, "Id", "支店ID");
				if (id > 0)
				{
					retCondition.Id = id;
				}
			}
			return retCondition;
		}

		/// <summary>
		/// 支店条件エンティティを内部支店条件エンティティに変換します。
		/// </summary>
		/// <param name="be">内部支店条件エンティティ</param>
		/// <param name="ap">支店条件エンティティ</param>
		/// <returns>変換後の内部支店条件エンティティ</returns>
		protected override BusinessEntity.BEBankBranchCondition CopyToPelrinixCondition(BusinessEntity.BEBankBranchCondition be, BEBankBranchCondition ap)
		{
			BusinessEntity.BEBankBranchCondition retBEBankBranchCondition = base.CopyToPelrinixCondition(be, ap);
			// The id filter and the bank-id filter are each copied only when their operator is not
			// None. BankId lets a caller restrict branches to one bank.
			if (ap.ShitenIdOperator != WhereQueryOperator.None)
			{
				retBEBankBranchCondition.Id = ap.ShitenId;
				retBEBankBranchCondition.IdOperator = ap.ShitenIdOperator;
			}
			if (ap.KinyuKikanIdOperator != WhereQueryOperator.None)
			{
				retBEBankBranchCondition.BankId = ap.KinyuKikanId;
				retBEBankBranchCondition.BankIdOperator = ap.KinyuKikanIdOperator;
			}
			// The branch-number filter is chosen by whether MiseBango is non-empty rather than by
			// its operator. An empty MiseBango therefore leaves Code and CodeOperator untouched,
			// even if MiseBangoOperator is set.
			if (!string.IsNullOrEmpty(ap.MiseBango))
			{
				retBEBankBranchCondition.Code = ap.MiseBango;
				retBEBankBranchCondition.CodeOperator = ap.MiseBangoOperator;
			}
			return retBEBankBranchCondition;
		}
		#endregion
	}
}
