/*
 * Reads remark history through CPSakuinFactory.FindBiko and exposes it as BEBikoRireki, with
 * create, modify, erase and find-by-condition all switched off, so the search condition is built
 * only from query parameters in CreateCondition. That method maps the numeric InquiryDenpyo
 * parameter through the nested InquiryDenpyoType onto SakuinDenpyoType, and it throws
 * TormetoIntegratedException for values it cannot map. It also applies an optional slip date from
 * DenpyoHizukeFrom. CopyToAPEntity stamps BEVersion 1 on each result and copies only the Biko text
 * onto the base copy.
 */
using System;
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 備考履歴アクセサクラスです。
	/// </summary>
	internal sealed class IntegrateBikoRireki : PelrinixAccessor<BESakuinBiko, BEBikoRireki, BESakuinCondition, BEBikoRirekiCondition>
	{
		#region InnerEnum
		/// <summary>
		/// 照会伝票タイプ
		/// </summary>
		public enum InquiryDenpyoType : int
		{
			/// <summary>
			/// 見積
			/// </summary>
			Mit = 0,
			/// <summary>
			/// 受注
			/// </summary>
			Juc = 1,
			/// <summary>
			/// 出荷
			/// </summary>
			Syk = 2,
			/// <summary>
			/// 発注
			/// </summary>
			Hac = 4,
			/// <summary>
			/// 入荷
			/// </summary>
			Nyk = 5,
			/// <summary>
			/// 売上
			/// </summary>
			Uri = 7,
			/// <summary>
			/// 返品
			/// </summary>
			Fri = 9,
			/// <summary>
			/// 完納
			/// </summary>
			Kan = 11
		}
		#endregion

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
		/// 条件検索をサポートするか
		/// </summary>
		protected override bool SupportFindByCondition { get { return false; } }

		/// <summary>
		/// PelrinixAccessorクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="entityPath">対象アセンブリのパス</param>
		/// <param name="callerId">呼出し元情報</param>
		public IntegrateBikoRireki(string entityPath, string callerId)
			: base(entityPath, callerId)
		{
		}

		#region CoreMethod
		/// <summary>
		/// 備考履歴を検索します。
		/// </summary>
		/// <param name="beCondition">備考履歴の検索条件</param>
		/// <returns>備考履歴のビジネスエンティティリスト</returns>
		protected override BusinessEntityResult<System.Collections.Generic.List<BESakuinBiko>> FindCore(BESakuinCondition beCondition)
		{
			// The condition is passed through unchanged, with no sorting or normalization as the
			// bank accessors apply.
			return CPSakuinFactory.Create().FindBiko(this.CallerId, beCondition);
		}
		#endregion

		#region Convert
		/// <summary>
		/// 内部備考履歴エンティティを備考履歴エンティティにコピーします。
		/// </summary>
		/// <param name="be">内部備考履歴エンティティ</param>
		/// <param name="ap">備考履歴エンティティ</param>
		/// <returns>コピー後の備考履歴エンティティ</returns>
		protected override BEBikoRireki CopyToAPEntity(BESakuinBiko be, BEBikoRireki ap)
		{
			BEBikoRireki retBEBikoRireki = base.CopyToAPEntity(be, ap);
			// BEVersion is fixed at 1 for every copied remark, and Biko is the only field set
			// beyond the base copy.
			retBEBikoRireki.BEVersion = 1;
			retBEBikoRireki.Biko = be.Biko;
			return retBEBikoRireki;
		}

		/// <summary>
		/// インテグレーション条件エンティティを内部備考履歴条件エンティティに変換します。
		/// </summary>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>内部備考履歴条件エンティティ</returns>
		/// <exception cref="TormetoIntegratedException">照会伝票に無効な値の場合。</exception>
		protected override BESakuinCondition CreateCondition(NameValueCollection query)
		{
			BESakuinCondition retCondition = base.CreateCondition(query);

			// When the key is absent, the else branch defaults to the Mitsumori slip type. When
			// the key is present but empty, neither branch sets DenpyoType, so it keeps the value
			// from the base condition.
			if (query["InquiryDenpyo"] != null)
			{
				string inquiryDenpyo = PelrinixAccessorCore.GetString(query, "InquiryDenpyo");
				if (!string.IsNullOrEmpty(inquiryDenpyo))
				{
					// 値存在チェック
					InquiryDenpyoType denpyoType = (InquiryDenpyoType)(-1);
					// denpyoType starts at -1, which matches no case. Any value that fails
					// int.TryParse or is not a defined InquiryDenpyoType member stays -1 and lands
					// in the throwing default branch. For example, "7" becomes Uri and then
					// Uriage, while "3" and "abc" both throw.
					int denpyoNo;
					if (int.TryParse(inquiryDenpyo, out denpyoNo)
						&& Enum.IsDefined(typeof(InquiryDenpyoType), denpyoNo))
					{
						denpyoType = (InquiryDenpyoType)denpyoNo;
					}
					// IntegrateBikoRireki.InquiryDenpyoTypeから
					// SakuinDenpyoTypeへの変換
					switch (denpyoType)
					{
						case InquiryDenpyoType.Mit:
							retCondition.DenpyoType = SakuinDenpyoType.Mitsumori;
							break;
						case InquiryDenpyoType.Juc:
							retCondition.DenpyoType = SakuinDenpyoType.Juchu;
							break;
						case InquiryDenpyoType.Syk:
							retCondition.DenpyoType = SakuinDenpyoType.Syukka;
							break;
						case InquiryDenpyoType.Hac:
							retCondition.DenpyoType = SakuinDenpyoType.Hacchu;
							break;
						case InquiryDenpyoType.Nyk:
							retCondition.DenpyoType = SakuinDenpyoType.Nyuka;
							break;
						case InquiryDenpyoType.Uri:
							retCondition.DenpyoType = SakuinDenpyoType.Uriage;
							break;
						case InquiryDenpyoType.Fri:
							retCondition.DenpyoType = SakuinDenpyoType.Henpin;
							break;
						case InquiryDenpyoType.Kan:
							retCondition.DenpyoType = SakuinDenpyoType.Kannou;
							break;
						default:
							// 無効な値の場合、例外を発行
							throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", inquiryDenpyo, "照会伝票"));
					}
				}
			}
			else
			{
				// 照会伝票の指定がない場合、見積タイプをセットする
				retCondition.DenpyoType = SakuinDenpyoType.Mitsumori;
			}
			// The date goes into DenpyoHizuke only when GetIntDate returns something other than
			// IntDate.Empty, so an empty date leaves the condition as the base set it.
			if (query["DenpyoHizukeFrom"] != null)
			{
				IntDate denpyoHizukeFrom = PelrinixAccessorCore.GetIntDate(query, "DenpyoHizukeFrom", "伝票日付");
				if (denpyoHizukeFrom != IntDate.Empty)
				{
					retCondition.DenpyoHizuke = denpyoHizukeFrom;
				}
			}
			return retCondition;
		}
		#endregion
	}
}
