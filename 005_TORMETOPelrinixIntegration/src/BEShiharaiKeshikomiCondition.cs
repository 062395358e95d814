/*
 * Carries the conditions for the payment-clearing screen: the time the data was fetched, and a
 * list of payment-slip conditions, each with an ID and a sequence list. Validate requires only the
 * fetch time and does not look at the list.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 支払消込画面が持つ条件情報を表すビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BEShiharaiKeshikomiCondition : BusinessEntityBase, IBusinessEntityBase
	{
		// メンバ
		private string m_InvalidMessage = string.Empty;    // バリデートNGメッセージ

		/// <summary>
		/// データ取得日時プロパティ
		/// </summary>
		public DateTime GetDataTime { get; set; }

		/// <summary>
		/// 支払伝票条件リスト
		/// </summary>
		public List<BEShiharaiDenpyoCondition> ConditionList { get; set; }


		/// <summary>
		/// バリデートエラーメッセージを返します。
		/// </summary>
		/// <returns>エラーメッセージ</returns>
		public string GetInvalidMessage()
		{
			return this.m_InvalidMessage;
		}

		/// <summary>
		/// バリデートを行います。
		/// </summary>
		/// <returns>バリデートの正誤</returns>
		public bool Validate()
		{
			#region バリデートのサンプル
			//+++++++++++++++++++++++++++
			// PG埋め込み部(開始)
			//+++++++++++++++++++++++++++
			StringBuilder invalidMessage = new StringBuilder();
			this.m_InvalidMessage = string.Empty;

			// A DateTime that was never assigned equals default(DateTime), which is
			// DateTime.MinValue. Such a fetch time is reported as not specified.
			if (this.GetDataTime == default(DateTime)) {
				// 必須キー未入力
				invalidMessage.AppendLine(string.Format("'{0}'が指定されていません。", "データ取得日時"));
			}

			//+++++++++++++++++++++++++++
			// PG埋め込み部(終了)
			//+++++++++++++++++++++++++++
			if (0 < invalidMessage.Length) {
				// With only one check, a failure always leaves exactly one line in the stored
				// message.
				this.m_InvalidMessage = invalidMessage.ToString();
				return false;
			}
			else {
				return true;
			}
			#endregion
		}

	}
}
