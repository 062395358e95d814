/*
 * Holds the conditions for deleting settlement history: a deletion method mapped between a short
 * and the DeleteType enum, a payment closing day, and a payee code. Validate checks the closing
 * day and the payee code with the static checks of the condition classes. It catches each
 * TormetoBEException, so both failures can be reported in one pass.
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
	/// 精算履歴削除の条件情報を表すビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BESeisanRirekiNoSakujoCondition : BusinessEntityBase, IBusinessEntityBase
	{
		// メンバ
		private string m_InvalidMessage = string.Empty;    // バリデートNGメッセージ

		private DeleteType m_DeleteType;
		/// <summary>
		/// 削除方法プロパティ
		/// </summary>
		[XmlIgnore]
		internal DeleteType DeleteTypeEnum {
			get { return this.m_DeleteType; }
			private set { this.m_DeleteType = value; }
		}
		public short DeleteType {
			get {
				// Only Jimu maps to 0 and Seisan to 1. Any other enum value makes the getter
				// throw. That includes the field's default if it is neither member, so reading or
				// serializing an object whose method was never set would throw.
				switch (DeleteTypeEnum) {
				case TORMETO.Pelrinix.BusinessEntity.DeleteType.Jimu:
					return 0;
				case TORMETO.Pelrinix.BusinessEntity.DeleteType.Seisan:
					return 1;
				default:
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", DeleteTypeEnum, "削除方法"));
				}
			}
			set {
				// This is the inverse of the getter: 0 gives Jimu, 1 gives Seisan, and any other
				// number throws before the field changes.
				switch (value) {
				case 0:
					this.DeleteTypeEnum = TORMETO.Pelrinix.BusinessEntity.DeleteType.Jimu;
					break;
				case 1:
					this.DeleteTypeEnum = TORMETO.Pelrinix.BusinessEntity.DeleteType.Seisan;
					break;
				default:
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "削除方法"));
				}

			}
		}

		private ShortCondition m_ShiharaiShimebiCondition;
		/// <summary>
		/// 支払締日プロパティ
		/// </summary>
		[XmlIgnore]
		internal ShortCondition ShiharaiShimebiCondition {
			get { return this.m_ShiharaiShimebiCondition; }
		}
		public short ShiharaiShimebi {
			get { return this.m_ShiharaiShimebiCondition.Single; }
			set { this.m_ShiharaiShimebiCondition.Single = value; }
		}

		private StringCondition m_ShiharaisakiCodeCondition;
		/// <summary>
		/// 支払先コード プロパティ
		/// </summary>
		[XmlIgnore]
		internal StringCondition ShiharaisakiCodeCondition {
			get { return this.m_ShiharaisakiCodeCondition; }
		}
		public string ShiharaisakiCode {
			get { return this.m_ShiharaisakiCodeCondition.Single; }
			set { this.m_ShiharaisakiCodeCondition.Single = value; }
		}

	#region コンストラクタ
		public BESeisanRirekiNoSakujoCondition()
		{
			// Sets the closing-day range to 0–99 and the payee-code length limit to 13. The public
			// properties read and write these objects, so they must exist before those properties
			// are used.
			this.m_ShiharaiShimebiCondition = new ShortCondition(0, 99, "支払締日");
			this.m_ShiharaisakiCodeCondition = new StringCondition(13, "支払先コード");
		}
	#endregion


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

			try {
				// Passes the closing day as the value and again as a later argument, with the flag
				// true and the 0–99 range. A throw is caught, so the payee-code check still runs.
				ShortCondition.ValidateShort(this.ShiharaiShimebi, true, this.ShiharaiShimebi, 0, 99, "支払締日");
			}
			catch (TormetoBEException ex) {
				invalidMessage.AppendLine(ex.Message);
			}
			try {
				// Checks the payee code in the same way against a length of 13. A failure here
				// adds a second line after any closing-day line.
				StringCondition.ValidateString(this.ShiharaisakiCode, true, this.ShiharaisakiCode, 13, "支払先コード");
			}
			catch (TormetoBEException ex) {
				invalidMessage.AppendLine(ex.Message);
			}

			//+++++++++++++++++++++++++++
			// PG埋め込み部(終了)
			//+++++++++++++++++++++++++++
			if (0 < invalidMessage.Length) {
				// Either caught message makes the builder non-empty, which stores the text and
				// returns false.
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
