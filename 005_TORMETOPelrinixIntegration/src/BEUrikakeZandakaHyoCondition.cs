/*
 * Holds the conditions for an aggregation report: a period range of int dates, two grouping keys,
 * a sort order, two on/off output flags, and three output ranges that each pair an item kind with
 * a from/to string range. Each public short property is a code that maps through a switch table to
 * an internal enum field, and any code or enum value outside the table throws
 * TormetoIntegratedException. The period and range accessors forward to condition objects made in
 * the constructor, so the constructor must run before they are used. Validate asks each condition
 * object to check itself, gathers the failure messages, and stores them for GetInvalidMessage; the
 * key, order and flag codes are checked when they are set instead.
 */
using System;
using System.Text;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>集計条件BE</summary>
	[Serializable]
	public class BEUrikakeZandakaHyoCondition
		: BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>集計期間検索条件</summary>
		private IntDateCondition m_SyukeiKikanCondition;

		/// <summary>集計期間検索条件を取得または設定します。</summary>
		/// <value>集計期間検索条件</value>
		[XmlIgnore]
		internal IntDateCondition SyukeiKikanCondition
		{
			// Has no setter, so the condition object made in the constructor cannot be replaced;
			// callers change it in place through SyukeiKikanFrom and SyukeiKikanTo.
			get { return m_SyukeiKikanCondition; }
		}

		/// <summary>集計期間開始を取得または設定します。</summary>
		/// <value>In:集計期間開始/Out:集計期間開始</value>
		public int SyukeiKikanFrom
		{
			// There is no separate field for this value; it is stored only inside the condition
			// object, so this property and SyukeiKikanCondition.From_Int read and write the same
			// state.
			get { return m_SyukeiKikanCondition.From_Int; }
			set { m_SyukeiKikanCondition.From_Int = value; }
		}

		/// <summary>集計を期間終了取得または設定します。</summary>
		/// <value>In:集計期間終了/Out:集計期間終了</value>
		public int SyukeiKikanTo
		{
			get { return m_SyukeiKikanCondition.To_Int; }
			set { m_SyukeiKikanCondition.To_Int = value; }
		}

		/// <summary>分類項目：毎のKomoukId</summary>
		private KomokuID m_Key1;

		/// <summary>分類項目：毎KomokuIDを取得または設定します。</summary>
		/// <value>In:分類項目：毎KomokuID/Out:分類項目：毎KomokuID</value>
		[XmlIgnore]
		internal KomokuID Key1Enum
		{
			// The setter is private, so Key1Enum can only change through the Key1 setter, which
			// accepts only codes 0 to 7.
			get { return m_Key1; }
			private set { m_Key1 = value; }
		}

		/// <summary>分類項目：毎を取得または設定します。</summary>
		/// <value>In:分類項目：毎/Out:分類項目：毎</value>
		public short Key1
		{
			get
			{
				// m_Key1 has no initializer, so it holds KomokuID's zero value until Key1 is set;
				// if that value is not one of the eight cases below, reading Key1 throws.
				switch (Key1Enum)
				{
					case KomokuID.None:
						return (short)0;

					case KomokuID.Syohin_Bumon:
						return (short)1;

					case KomokuID.Tokuisaki_Tantosha:
						return (short)2;

					case KomokuID.Tokuisaki_Bumon:
						return (short)3;

					case KomokuID.Tokuisaki_Chiku:
						return (short)4;

					case KomokuID.Tokuisaki_Gyotai:
						return (short)5;

					case KomokuID.Tokuisaki_Busyu:
						return (short)6;

					case KomokuID.Tokuisaki_Etc:
						return (short)7;

					default:
						// The message shows the enum value that has no code, followed by the item
						// label.
						throw new TormetoIntegratedException(string.Format( "'{0}'は{1}として無効です。", Key1Enum, "分類項目：毎" ));
				}
			}
			set
			{
				// A code maps back to the same enum the getter maps from, so codes round-trip; for
				// example, 3 gives Tokuisaki_Bumon and reads back as 3, while 8 or a negative code
				// throws and leaves Key1Enum unchanged.
				switch (value)
				{
					case (short)0:
						Key1Enum = KomokuID.None;
						break;

					case (short)1:
						Key1Enum = KomokuID.Syohin_Bumon;
						break;

					case (short)2:
						Key1Enum = KomokuID.Tokuisaki_Tantosha;
						break;

					case (short)3:
						Key1Enum = KomokuID.Tokuisaki_Bumon;
						break;

					case (short)4:
						Key1Enum = KomokuID.Tokuisaki_Chiku;
						break;

					case (short)5:
						Key1Enum = KomokuID.Tokuisaki_Gyotai;
						break;

					case (short)6:
						Key1Enum = KomokuID.Tokuisaki_Busyu;
						break;

					case (short)7:
						Key1Enum = KomokuID.Tokuisaki_Etc;
						break;

					default:
						throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", value, "分類項目：毎" ));
				}
			}
		}

		/// <summary>分類項目：別のKomoukId</summary>
		private KomokuID m_Key2;

		/// <summary>分類項目：別KomokuIDを取得または設定します。</summary>
		/// <value>In:分類項目：別KomokuID/Out:分類項目：別KomokuID</value>
		[XmlIgnore]
		internal KomokuID Key2Enum
		{
			get { return m_Key2; }
			private set { m_Key2 = value; }
		}

		/// <summary>分類項目：別を取得または設定します。</summary>
		/// <value>In:分類項目：別/Out:分類項目：別</value>
		public short Key2
		{
			get
			{
				// Uses the same 0 to 7 table as Key1. If one table changes and the other does not,
				// the same code will mean different items for the two keys.
				switch (Key2Enum)
				{
					case KomokuID.None:
						return (short)0;

					case KomokuID.Syohin_Bumon:
						return (short)1;

					case KomokuID.Tokuisaki_Tantosha:
						return (short)2;

					case KomokuID.Tokuisaki_Bumon:
						return (short)3;

					case KomokuID.Tokuisaki_Chiku:
						return (short)4;

					case KomokuID.Tokuisaki_Gyotai:
						return (short)5;

					case KomokuID.Tokuisaki_Busyu:
						return (short)6;

					case KomokuID.Tokuisaki_Etc:
						return (short)7;

					default:
						throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", Key2Enum, "分類項目：別" ));
				}
			}
			set
			{
				// Accepts the same codes as the Key1 setter, and the message uses the 分類項目：別
				// label.
				switch (value)
				{
					case (short)0:
						Key2Enum = KomokuID.None;
						break;

					case (short)1:
						Key2Enum = KomokuID.Syohin_Bumon;
						break;

					case (short)2:
						Key2Enum = KomokuID.Tokuisaki_Tantosha;
						break;

					case (short)3:
						Key2Enum = KomokuID.Tokuisaki_Bumon;
						break;

					case (short)4:
						Key2Enum = KomokuID.Tokuisaki_Chiku;
						break;

					case (short)5:
						Key2Enum = KomokuID.Tokuisaki_Gyotai;
						break;

					case (short)6:
						Key2Enum = KomokuID.Tokuisaki_Busyu;
						break;

					case (short)7:
						Key2Enum = KomokuID.Tokuisaki_Etc;
						break;

					default:
						throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", value, "分類項目：別" ));
				}
			}
		}

		/// <summary>順</summary>
		private KomokuID m_Order = KomokuID.Tokuisaki_Code;

		/// <summary>順KomokuIDを取得または設定します。</summary>
		/// <value>In:順KomokuID/Out:順KomokuID</value>
		[XmlIgnore]
		internal KomokuID OrderEnum
		{
			get { return m_Order; }
			private set { m_Order = value; }
		}

		/// <summary>分類項目：順を取得または設定します。</summary>
		/// <value>In:分類項目：順/Out:分類項目：順</value>
		public short Order
		{
			get
			{
				// Only two orders are valid: Tokuisaki_Code as 0 and Tokuisaki_KanaMei as 1.
				// m_Order starts at Tokuisaki_Code, so a new object reads Order as 0.
				switch (OrderEnum)
				{
					case KomokuID.Tokuisaki_Code:
						return (short)0;

					case KomokuID.Tokuisaki_KanaMei:
						return (short)1;

					default:
						throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", OrderEnum, "分類項目：順" ));
				}
			}
			set
			{
				// Any code other than 0 or 1 throws, and OrderEnum keeps its previous value.
				switch (value)
				{
					case (short)0:
						OrderEnum = KomokuID.Tokuisaki_Code;
						break;

					case (short)1:
						OrderEnum = KomokuID.Tokuisaki_KanaMei;
						break;

					default:
						throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", value, "分類項目：順" ));
				}
			}
		}

		/// <summary>差引残高がない得意先の出力On/Off</summary>
		private OnOffType m_IsZandakaTokuisaki = OnOffType.Off;

		/// <summary>差引残高がない得意先の出力On/Offを取得または設定します。</summary>
		/// <value>In:差引残高がない得意先の出力On/Off/Out:差引残高がない得意先の出力On/Off</value>
		[XmlIgnore]
		internal OnOffType IsZandakaTokuisakiEnum
		{
			get { return m_IsZandakaTokuisaki; }
			private set { m_IsZandakaTokuisaki = value; }
		}

		/// <summary>差引残高がない得意先の出力を取得または設定します。</summary>
		/// <value>In:差引残高がない得意先の出力/Out:差引残高がない得意先の出力</value>
		public short IsZandakaTokuisaki
		{
			get
			{
				// m_IsZandakaTokuisaki starts at Off, so a new object reads 0 here.
				switch (IsZandakaTokuisakiEnum)
				{
					case OnOffType.Off:
						return (short)0;

					case OnOffType.On:
						return (short)1;

					default:
						throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", IsZandakaTokuisakiEnum, "差引残高がない得意先の出力" ));
				}
			}
			set
			{
				// Only 0 (Off) and 1 (On) are accepted; every other short throws.
				switch (value)
				{
					case (short)0:
						IsZandakaTokuisakiEnum = OnOffType.Off;
						break;

					case (short)1:
						IsZandakaTokuisakiEnum = OnOffType.On;
						break;

					default:
						throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", value, "差引残高がない得意先の出力" ));
				}
			}
		}

		/// <summary>手形・電債残高On/Off</summary>
		private OnOffType m_IsTegata  = OnOffType.On;

		/// <summary>手形・電債残高On/Offを取得または設定します。</summary>
		/// <value>In:手形・電債残高On/Off/Out:手形・電債残高On/Off</value>
		[XmlIgnore]
		internal OnOffType IsTegataEnum
		{
			get { return m_IsTegata; }
			private set { m_IsTegata = value; }
		}

		/// <summary>手形・電債残高を取得または設定します。</summary>
		/// <value>In:手形・電債残高/Out:手形・電債残高</value>
		public short IsTegata
		{
			get
			{
				// Unlike IsZandakaTokuisaki, m_IsTegata starts at On, so a new object reads 1
				// here.
				switch (IsTegataEnum)
				{
					case OnOffType.Off:
						return (short)0;

					case OnOffType.On:
						return (short)1;

					default:
						throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", IsTegataEnum, "出力項目：手形・電債残高" ));
				}
			}
			set
			{
				switch (value)
				{
					case (short)0:
						IsTegataEnum = OnOffType.Off;
						break;

					case (short)1:
						IsTegataEnum = OnOffType.On;
						break;

					default:
						throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", value, "出力項目：手形・電債残高" ));
				}
			}
		}

		/// <summary>出力範囲1のKomoukId</summary>
		private KomokuID m_Hani1;

		/// <summary>出力範囲1KomokuIDを取得または設定します。</summary>
		/// <value>In:出力範囲1KomokuID/Out:出力範囲1KomokuID</value>
		[XmlIgnore]
		internal KomokuID Hani1Enum
		{
			get { return m_Hani1; }
			private set { m_Hani1 = value; }
		}

		/// <summary>出力範囲1を取得または設定します。</summary>
		/// <value>In:出力範囲1/Out:出力範囲1</value>
		public short Hani1
		{
			// Overload resolution chooses the direction. A KomokuID argument picks the
			// enum-to-code ConvertHani, and the short argument in the setter picks the
			// code-to-enum one.
			get { return ConvertHani(Hani1Enum, "出力範囲1"); }
			set { Hani1Enum = ConvertHani(value, "出力範囲1"); }
		}

		/// <summary>出力範囲1検索条件</summary>
		private StringCondition m_Hani1Condition;

		/// <summary>出力範囲1検索条件を取得または設定します。</summary>
		/// <value>出力範囲1検索条件</value>
		[XmlIgnore]
		internal StringCondition Hani1Condition
		{
			// Has no setter, like SyukeiKikanCondition; the range strings are changed through
			// Hani1From and Hani1To.
			get { return m_Hani1Condition; }
		}

		/// <summary>出力範囲1開始を取得または設定します。</summary>
		/// <value>In:出力範囲1開始/Out:出力範囲1開始</value>
		public string Hani1From
		{
			// The value is stored only in the StringCondition, so any rules on it are checked when
			// Validate calls that object, not when it is set.
			get { return m_Hani1Condition.From; }
			set { m_Hani1Condition.From = value; }
		}

		/// <summary>出力範囲1終了を取得または設定します。</summary>
		/// <value>In:出力範囲1終了/Out:出力範囲1終了</value>
		public string Hani1To
		{
			get { return m_Hani1Condition.To; }
			set { m_Hani1Condition.To = value; }
		}

		/// <summary>出力範囲2のKomoukId</summary>
		private KomokuID m_Hani2;

		/// <summary>出力範囲2KomokuIDを取得または設定します。</summary>
		/// <value>In:出力範囲2KomokuID/Out:出力範囲2KomokuID</value>
		[XmlIgnore]
		internal KomokuID Hani2Enum
		{
			get { return m_Hani2; }
			private set { m_Hani2 = value; }
		}

		/// <summary>出力範囲2を取得または設定します。</summary>
		/// <value>In:出力範囲2/Out:出力範囲2</value>
		public short Hani2
		{
			// Uses the same shared table as Hani1; only the label in the error message differs.
			get { return ConvertHani(Hani2Enum, "出力範囲2"); }
			set { Hani2Enum = ConvertHani(value, "出力範囲2"); }
		}

		/// <summary>出力範囲2検索条件</summary>
		private StringCondition m_Hani2Condition;

		/// <summary>出力範囲2検索条件を取得または設定します。</summary>
		/// <value>出力範囲2検索条件</value>
		[XmlIgnore]
		internal StringCondition Hani2Condition
		{
			get { return m_Hani2Condition; }
		}

		/// <summary>出力範囲2開始を取得または設定します。</summary>
		/// <value>In:出力範囲2開始/Out:出力範囲2開始</value>
		public string Hani2From
		{
			get { return m_Hani2Condition.From; }
			set { m_Hani2Condition.From = value; }
		}

		/// <summary>出力範囲2終了を取得または設定します。</summary>
		/// <value>In:出力範囲2終了/Out:出力範囲2終了</value>
		public string Hani2To
		{
			get { return m_Hani2Condition.To; }
			set { m_Hani2Condition.To = value; }
		}

		/// <summary>出力範囲3のKomoukId</summary>
		private KomokuID m_Hani3;

		/// <summary>出力範囲3KomokuIDを取得または設定します。</summary>
		/// <value>In:出力範囲3KomokuID/Out:出力範囲3KomokuID</value>
		[XmlIgnore]
		internal KomokuID Hani3Enum
		{
			get { return m_Hani3; }
			private set { m_Hani3 = value; }
		}

		/// <summary>出力範囲3を取得または設定します。</summary>
		/// <value>In:出力範囲3/Out:出力範囲3</value>
		public short Hani3
		{
			// Uses the same shared table as Hani1 and Hani2; only the label in the error message
			// differs.
			get { return ConvertHani(Hani3Enum, "出力範囲3"); }
			set { Hani3Enum = ConvertHani(value, "出力範囲3"); }
		}

		/// <summary>出力範囲3検索条件</summary>
		private StringCondition m_Hani3Condition;

		/// <summary>出力範囲3検索条件を取得または設定します。</summary>
		/// <value>出力範囲3検索条件</value>
		[XmlIgnore]
		internal StringCondition Hani3Condition
		{
			get { return m_Hani3Condition; }
		}

		/// <summary>出力範囲3開始を取得または設定します。</summary>
		/// <value>In:出力範囲3開始/Out:出力範囲3開始</value>
		public string Hani3From
		{
			get { return m_Hani3Condition.From; }
			set { m_Hani3Condition.From = value; }
		}

		/// <summary>出力範囲3終了を取得または設定します。</summary>
		/// <value>In:出力範囲3終了/Out:出力範囲3終了</value>
		public string Hani3To
		{
			get { return m_Hani3Condition.To; }
			set { m_Hani3Condition.To = value; }
		}

		/// <summary>
		/// KomokuIDを10進数に変換します。
		/// </summary>
		/// <param name="komokuID">Komoku ID</param>
		/// <param name="haniMei">範囲名</param>
		/// <returns>変換後の値</returns>
		static private short ConvertHani(KomokuID komokuID, string haniMei)
		{
			// This table is not the Key1/Key2 table. Tokuisaki_Code takes code 1, so each item the
			// two tables share moves up by one; for example, Syohin_Bumon is 1 in Key1 but 2 in
			// Hani1. Yagyo_TanogoAndSitagiKubun is added as 9. haniMei is used only in the error
			// message.
			switch (komokuID)
			{
				case KomokuID.None:
					return (short)0;

				case KomokuID.Tokuisaki_Code:
					return (short)1;

				case KomokuID.Syohin_Bumon:
					return (short)2;

				case KomokuID.Tokuisaki_Tantosha:
					return (short)3;

				case KomokuID.Tokuisaki_Bumon:
					return (short)4;

				case KomokuID.Tokuisaki_Chiku:
					return (short)5;

				case KomokuID.Tokuisaki_Gyotai:
					return (short)6;

				case KomokuID.Tokuisaki_Busyu:
					return (short)7;

				case KomokuID.Tokuisaki_Etc:
					return (short)8;

				case KomokuID.Yagyo_TanogoAndSitagiKubun:
					return (short)9;

				default:
					throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", komokuID, haniMei ));
			}
		}

		/// <summary>
		/// 10進数をKomokuIDに変換します。
		/// </summary>
		/// <param name="value">変換前の値</param>
		/// <param name="haniMei">範囲名</param>
		/// <returns>変換後の値</returns>
		static private KomokuID ConvertHani(short value, string haniMei)
		{
			// Exact inverse of the other overload for codes 0 to 9; for example, 9 gives
			// Yagyo_TanogoAndSitagiKubun and converts back to 9. A code outside 0 to 9 throws
			// before the caller assigns anything.
			switch (value)
			{
				case (short)0:
					return KomokuID.None;

				case (short)1:
					return KomokuID.Tokuisaki_Code;

				case (short)2:
					return KomokuID.Syohin_Bumon;

				case (short)3:
					return KomokuID.Tokuisaki_Tantosha;

				case (short)4:
					return KomokuID.Tokuisaki_Bumon;

				case (short)5:
					return KomokuID.Tokuisaki_Chiku;

				case (short)6:
					return KomokuID.Tokuisaki_Gyotai;

				case (short)7:
					return KomokuID.Tokuisaki_Busyu;

				case (short)8:
					return KomokuID.Tokuisaki_Etc;

				case (short)9:
					return KomokuID.Yagyo_TanogoAndSitagiKubun;

				default:
					throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", value, haniMei ));
			}
		}

		//Private
		private string	m_InvalidMessage = string.Empty;

		/// <summary>BEUrikakeZandakaHyoConditionを生成します。</summary>
		public BEUrikakeZandakaHyoCondition()
		{
			// All four condition objects must exist before any From/To accessor or Validate is
			// used, because those dereference these fields directly.
			this.m_SyukeiKikanCondition = new IntDateCondition(( "集計期間" ));
			this.m_Hani1Condition = new StringCondition( 20, ( "出力範囲1" ));
			this.m_Hani2Condition = new StringCondition( 20, ( "出力範囲2" ));
			this.m_Hani3Condition = new StringCondition( 20, ( "出力範囲3" ));
		}

		/// <summary>
		/// 入力チェックのエラーメッセージを取得します。
		/// </summary>
		/// <returns>エラーメッセージ</returns>
		public string GetInvalidMessage()
		{
			// Returns the message from the last Validate call. It is empty before the first call
			// and after a call that passes, because Validate clears it at the start.
			return m_InvalidMessage;
		}

		/// <summary>
		/// Checks the four condition objects in a fixed order (period, then ranges 1, 2 and 3) and
		/// collects every failure instead of stopping at the first. The key, order and flag codes
		/// are not checked again here because their setters already reject unknown codes.
		/// </summary>
		public bool Validate()
		{
			StringBuilder invalidMessageBuilder = new StringBuilder();

			// プロパティの入力チェック結果・エラーメッセージをクリアしておく
			m_InvalidMessage = string.Empty;

			// AppendLine ends each message with a line break, so two failing conditions give two
			// lines in the stored text, which ends with a line break.
			if (! this.m_SyukeiKikanCondition.Validate())
			{
				invalidMessageBuilder.AppendLine( this.m_SyukeiKikanCondition.GetInvalidMessage());
			}
			if (! this.m_Hani1Condition.Validate())
			{
				invalidMessageBuilder.AppendLine( this.m_Hani1Condition.GetInvalidMessage());
			}
			if (! this.m_Hani2Condition.Validate())
			{
				invalidMessageBuilder.AppendLine( this.m_Hani2Condition.GetInvalidMessage());
			}
			if (! this.m_Hani3Condition.Validate())
			{
				invalidMessageBuilder.AppendLine( this.m_Hani3Condition.GetInvalidMessage());
			}

			// A failing condition adds at least a line break even when its message is empty, so
			// any failure makes Length positive and the method returns false.
			if (0 < invalidMessageBuilder.Length)
			{
				m_InvalidMessage = invalidMessageBuilder.ToString();
				return false;
			}

			return true;
		}
	}
}
