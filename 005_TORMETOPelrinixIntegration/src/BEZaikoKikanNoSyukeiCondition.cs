/*
 * Holds the end date of a stock-period total as an IntDate and exposes it as an int for
 * serialization. Validate has no checks inside its marked section. The builder therefore stays
 * empty, and it returns true with an empty message.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 在庫期間集計の条件情報を表すビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BEZaikoKikanNoSyukeiCondition : BusinessEntityBase, IBusinessEntityBase
	{
		// メンバ
		private string m_InvalidMessage = string.Empty;    // バリデートNGメッセージ

		/// <summary>
		/// 集計期間終了日プロパティ
		/// </summary>
		[XmlIgnore]
		internal IntDate SyukeiKikanSyuryobiIntDate { get; set; }
		public int SyukeiKikanSyuryobi {
			get {
				return (int)SyukeiKikanSyuryobiIntDate;
			}
			set {
				// An int that ValidateIntDate rejects is stored as IntDate.Empty instead of
				// throwing. The getter then returns Empty's int value, not the input.
				this.SyukeiKikanSyuryobiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
			}
		}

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
			// Resetting here means any earlier text is gone after each call.
			this.m_InvalidMessage = string.Empty;

			//+++++++++++++++++++++++++++
			// PG埋め込み部(終了)
			//+++++++++++++++++++++++++++
			if (0 < invalidMessage.Length) {
				this.m_InvalidMessage = invalidMessage.ToString();
				return false;
			}
			else {
				// Every call reaches this branch, since nothing is appended to the builder above.
				return true;
			}
			#endregion
		}

	#region コンストラクタ
		public BEZaikoKikanNoSyukeiCondition()
		{
		}
	#endregion

	}
}
