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
	/// 取引実績データアクセス機能を提供するクラスです。
	/// </summary>
	internal sealed class IntegrateTorihikiJisseki : PelrinixAccessor<BESakuinTradingResult, BETorihikiJisseki, BESakuinCondition, BETorihikiJissekiCondition>
	{
		#region [countermeasure] SupportXxxx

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

		/// <summary>
		/// Trading history can be read only through query-string finds; filter-object searches are
		/// switched off, so no CopyToPelrinixCondition override is needed.
		/// </summary>
		protected override bool SupportFindByCondition
		{
			get { return false; }
		}

		#endregion

		/// <summary>
		/// システムリンク用インスタンスを作成します。
		/// </summary>
		/// <param name="entityPath">エンティティパス</param>
		/// <param name="callerId">CallerId呼び出し元プロセス ID</param>
		public IntegrateTorihikiJisseki(string entityPath, string callerId)
			: base(entityPath, callerId)
		{
		}

		#region Find

		protected override BusinessEntityResult<List<BESakuinTradingResult>> FindCore(BESakuinCondition beCondition)
		{
			// CallerId is forwarded so the lookup is attributed to the calling process.
			return CPSakuinFactory.Create().FindTradingResultIntegration(this.CallerId, beCondition);
		}

		protected override BETorihikiJisseki CopyToAPEntity(BESakuinTradingResult be, BETorihikiJisseki ap)
		{
			BETorihikiJisseki apEntity = base.CopyToAPEntity(be, ap);

			// Trading history entities are stamped as version 2.
			apEntity.BEVersion = 2;
			apEntity.SyohinCode = be.SyohinCode;
			apEntity.SyohinMei = be.SyohinMei;
			apEntity.SyohinMei2 = be.SyohinMei2;
			apEntity.Kensu = be.Kensu;
			apEntity.DenpyoHizukeIntDate = be.Hizuke;

			return apEntity;
		}

		protected override BESakuinCondition CreateCondition(NameValueCollection query)
		{
			BESakuinCondition beCondition = base.CreateCondition(query);

			// システム区分
			if (query["SystemKubun"] != null)
			{
				string systemKubun = GetString(query, "SystemKubun");
				if (string.IsNullOrEmpty(systemKubun) == false)
				{
					int value;
					// The value must parse as an integer and be a defined PelrinixKanApplicationType
					// member; a number outside the enum is rejected, not cast through.
					if (int.TryParse(systemKubun, out value) && Enum.IsDefined(typeof(PelrinixKanApplicationType), value))
					{
						beCondition.SystemKubun = (PelrinixKanApplicationType)value;
					}
					else
					{
						// An invalid system kind fails the whole request instead of being dropped,
						// so a bad filter never silently widens the result.
						throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", systemKubun, "システム区分"));
					}
				}
			}

			// コード
			if (query["Code"] != null)
			{
				string code = GetString(query, "Code");
				if (string.IsNullOrEmpty(code) == false)
				{
					beCondition.CodeValue = code;
				}
			}

			// 伝票日付
			if (query["DenpyoHizukeFrom"] != null)
			{
				IntDate date = GetIntDate(query, "DenpyoHizukeFrom", "伝票日付");
				// An empty date leaves the date filter unset; the single From value is the only
				// date bound taken from the query.
				if (date != IntDate.Empty)
				{
					beCondition.DenpyoHizuke = date;
				}
			}

			return beCondition;
		}

		#endregion
	}
}
