/*
 * Holds the print conditions for a stock summary (在庫集計表): three grouping keys, an in/out date
 * range, display order, warehouse aggregation mode, product and lot output choices, and three code
 * ranges. Each setting is kept as an enum behind an internal [XmlIgnore] property and exposed as a
 * public short or string property, which is the form XML serialization reads and writes. Setters
 * turn codes into enums and throw TormetoIntegratedException on codes they do not know; getters
 * turn enums back into codes. The constructor creates the date and range condition objects that
 * the From/To properties forward to, and Validate gathers their error messages for
 * GetInvalidMessage.
 */
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 在庫集計表印刷条件BusinessEntity<br />
	/// </summary>
	[System.Serializable()]
    public class BEZaikoSyukeiHyoCondition : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>
		/// Text of the last failed Validate call; empty for a new instance and after a passing
		/// Validate.
		/// </summary>
		private string m_InvalidMessage = string.Empty;

		// キー項目
		private KomokuID m_Key1 = KomokuID.Busyo;
		/// <summary>
		/// Unlike m_Key1 and m_Key3 this has no initializer, so it starts at KomokuID's default
		/// value, and the Key2 getter throws unless that default is one of its mapped members.
		/// </summary>
		private KomokuID m_Key2;
		private KomokuID m_Key3 = KomokuID.Busyo;

        /// <summary>
        /// Only the Key1 setter assigns this, through its code table, so m_Key1 can only hold a
        /// member that the Key1 getter maps back to a code.
        /// </summary>
        [XmlIgnore()]
		internal KomokuID Key1Enum 
		{
			private set { m_Key1 = value; }
			get { return m_Key1; }
		}
		/// <summary>
		/// 分類項目：毎
		/// </summary>
		public short Key1 
		{
			get
			{
				// Key1 codes run 0 to 6 and have no code for None. For example, setting Key1 = 3
				// stores SyohinBunrui2 and reading it returns 3 again; setting 7 throws.
				switch (this.Key1Enum)
				{
					case KomokuID.Busyo: return 0;
					case KomokuID.Syohin: return 1;
					case KomokuID.SyohinBunrui1: return 2;
					case KomokuID.SyohinBunrui2: return 3;
					case KomokuID.SyohinBunrui3: return 4;
					case KomokuID.SyohinBunrui4: return 5;
					case KomokuID.TokuisakiSyokuchi2: return 6;
					default:
						throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
							, Key1Enum, "分類項目：毎"));
				}
			}
			set
			{
				switch (value)
				{
					case 0: this.Key1Enum = KomokuID.Busyo; break;
					case 1: this.Key1Enum = KomokuID.Syohin; break;
					case 2: this.Key1Enum = KomokuID.SyohinBunrui1; break;
					case 3: this.Key1Enum = KomokuID.SyohinBunrui2; break;
					case 4: this.Key1Enum = KomokuID.SyohinBunrui3; break;
					case 5: this.Key1Enum = KomokuID.SyohinBunrui4; break;
					case 6: this.Key1Enum = KomokuID.TokuisakiSyokuchi2; break;
					default:
						throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
							, value, "分類項目：毎"));
				}
			}
		}

        [XmlIgnore()]
		internal KomokuID Key2Enum
		{
			private set { m_Key2 = value; }
			get { return m_Key2; }
		}
		/// <summary>
		/// 分類項目：別
		/// </summary>
		public short Key2
		{
			get
			{
				// Key2 has its own table: 0 means None, 6 is TokuisakiSyokuchi1 rather than
				// TokuisakiSyokuchi2, and Busyo is 7. So the same enum member gets a different
				// code in Key1 (Busyo = 0) than here (Busyo = 7).
				switch (this.Key2Enum)
				{
					case KomokuID.None: return 0;
					case KomokuID.Syohin: return 1;
					case KomokuID.SyohinBunrui1: return 2;
					case KomokuID.SyohinBunrui2: return 3;
					case KomokuID.SyohinBunrui3: return 4;
					case KomokuID.SyohinBunrui4: return 5;
					case KomokuID.TokuisakiSyokuchi1: return 6;
					case KomokuID.Busyo: return 7;
					default:
						throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
							, Key2Enum, "分類項目：別"));
				}
			}
			set
			{
				// The mapping must stay the exact inverse of the getter above, or a value written
				// and read back returns a different code.
				switch (value)
				{
					case 0: this.Key2Enum = KomokuID.None; break;
					case 1: this.Key2Enum = KomokuID.Syohin; break;
					case 2: this.Key2Enum = KomokuID.SyohinBunrui1; break;
					case 3: this.Key2Enum = KomokuID.SyohinBunrui2; break;
					case 4: this.Key2Enum = KomokuID.SyohinBunrui3; break;
					case 5: this.Key2Enum = KomokuID.SyohinBunrui4; break;
					case 6: this.Key2Enum = KomokuID.TokuisakiSyokuchi1; break;
					case 7: this.Key2Enum = KomokuID.Busyo; break;
					default:
						throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
							, value, "分類項目：別"));
				}
			}
		}

        [XmlIgnore()]
		internal KomokuID Key3Enum
		{
			private set { m_Key3 = value; }
			get { return m_Key3; }
		}
		/// <summary>
		/// 分類項目：別集計指定
		/// </summary>
		public short Key3
		{
			get
			{
				// Key3 uses the same 0 to 6 table as Key1. The two switches are separate copies
				// and must be edited together.
				switch (this.Key3Enum)
				{
					case KomokuID.Busyo: return 0;
					case KomokuID.Syohin: return 1;
					case KomokuID.SyohinBunrui1: return 2;
					case KomokuID.SyohinBunrui2: return 3;
					case KomokuID.SyohinBunrui3: return 4;
					case KomokuID.SyohinBunrui4: return 5;
					case KomokuID.TokuisakiSyokuchi2: return 6;
					default:
						throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
							, Key3Enum, "分類項目：別集計指定"));
				}
			}
			set
			{
				switch (value)
				{
					case 0: this.Key3Enum = KomokuID.Busyo; break;
					case 1: this.Key3Enum = KomokuID.Syohin; break;
					case 2: this.Key3Enum = KomokuID.SyohinBunrui1; break;
					case 3: this.Key3Enum = KomokuID.SyohinBunrui2; break;
					case 4: this.Key3Enum = KomokuID.SyohinBunrui3; break;
					case 5: this.Key3Enum = KomokuID.SyohinBunrui4; break;
					case 6: this.Key3Enum = KomokuID.TokuisakiSyokuchi2; break;
					default:
						throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
							, value, "分類項目：別集計指定"));
				}
			}
		}

		/// <summary>
		/// Created in the constructor and never replaced, so the NyusyukabiFrom and NyusyukabiTo
		/// properties always write into this one object.
		/// </summary>
		private IntDateCondition m_NyusyukabiCondition;
        [XmlIgnore()]
		internal IntDateCondition NyusyukabiCondition
		{
			get { return m_NyusyukabiCondition; }
		}
		/// <summary>
		/// 入出庫日：開始
		/// </summary>
		public int NyusyukabiFrom 
		{
			// The date is held as an int, and the IntDateCondition does the checking when Validate
			// calls it.
			get { return this.NyusyukabiCondition.From_Int; }
			set { this.NyusyukabiCondition.From_Int = value; }
		}
		/// <summary>
		/// 入出庫日：終了
		/// </summary>
		public int NyusyukabiTo 
		{
			get { return this.NyusyukabiCondition.To_Int; }
			set { this.NyusyukabiCondition.To_Int = value; }
		}

		// 表示順
		private KomokuID m_Order = KomokuID.NoAsc;
        [XmlIgnore()]
		internal KomokuID OrderEnum
		{
			private set { m_Order = value; }
			get { return m_Order; }
		}
		/// <summary>
		/// 表示順
		/// </summary>
		public short Order
		{
			get
			{
				// Only ascending (0) and descending (1) exist. Any other code throws in the
				// setter.
				switch (this.OrderEnum)
				{
					case KomokuID.NoAsc: return 0;
					case KomokuID.NoDesc: return 1;
					default:
						throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
							, OrderEnum, "表示順"));
				}
			}
			set
			{
				switch (value)
				{
					case 0: this.OrderEnum = KomokuID.NoAsc; break;
					case 1: this.OrderEnum = KomokuID.NoDesc; break;
					default:
						throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
							, value, "表示順"));
				}
			}
		}

		//------------------------------------------------------

        [XmlIgnore()]
		internal SokoCalcType CalcTypeEnum
		{
			private set { m_CalcType = value; }
			get { return m_CalcType; }
		}
		/// <summary>
		/// 倉庫集計
		/// </summary>
		public short CalcType
		{
			// The public code is the enum's own underlying value, not a hand-written table as for
			// the Key properties.
			get { return (short)this.CalcTypeEnum; }
			set
			{
				// A cast alone would accept any number, so codes not defined in SokoCalcType are
				// rejected before the cast.
				if (!System.Enum.IsDefined(typeof(SokoCalcType), (int)value))
				{
					throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
						, value, " 倉庫集計"));
				}
				this.CalcTypeEnum = (SokoCalcType)value;
			}
		}
		//------------------------------------------------------

		private SokoCalcType m_CalcType;
        [XmlIgnore()]
		internal ZaikoSyohinOutputType SyohinOutputEnum
		{
			private set { m_SyohinOutput = value; }
			get { return m_SyohinOutput; }
		}
		/// <summary>
		/// 出力商品
		/// </summary>
		public short SyohinOutput
		{
			get { return (short)this.SyohinOutputEnum; }
			set
			{
				// Same check-then-cast pattern as CalcType, here against ZaikoSyohinOutputType.
				if (!System.Enum.IsDefined(typeof(ZaikoSyohinOutputType), (int)value))
				{
					throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
						, value, " 出力商品"));
				}
				this.SyohinOutputEnum = (ZaikoSyohinOutputType)value;
			}
		}

		private ZaikoSyohinOutputType m_SyohinOutput;
        [XmlIgnore()]
		internal ZaikoLotOutputType LotOutputEnum
		{
			private set { m_LotOutput = value; }
			get { return m_LotOutput; }
		}
		/// <summary>
		/// 出力ロット
		/// </summary>
		public short LotOutput 
		{
			get { return (short)this.LotOutputEnum; }
			set 
			{
				// Same check-then-cast pattern, against ZaikoLotOutputType.
				if (!System.Enum.IsDefined(typeof(ZaikoLotOutputType), (int)value))
				{
					throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
						, value, " 出力ロット"));
				}
				this.LotOutputEnum = (ZaikoLotOutputType)value;
			}
		}

		//------------------------------------------------------

		private ZaikoLotOutputType m_LotOutput;
        [XmlIgnore()]
		internal KomokuID Hani1Enum
		{
			private set { m_Hani1 = value; }
			get { return m_Hani1; }
		}
		/// <summary>
		/// 出力範囲１
		/// </summary>
		public short Hani1 
		{
			// All three ranges share the ConvertHani tables, and the label passed in names the
			// field in the error message.
			get {return ConvertHani(this.Hani1Enum, "出力範囲1"); }
			set 
			{
				this.Hani1Enum = ConvertHani(value, "出力範囲1");
			}
		}
		//------------------------------------------------------

        [XmlIgnore()]
		internal StringCondition Hani1Condition
		{
			get { return this.m_Hani1Condition; }
		}
		/// <summary>
		/// 開始コード
		/// </summary>
		public string Hani1From 
		{
			// Forwards to the StringCondition created in the constructor. Checking of the code
			// happens in Validate, not here.
			get { return this.Hani1Condition.From; }
			set { this.Hani1Condition.From = value; }
		}
		/// <summary>
		/// 終了コード
		/// </summary>
		public string Hani1To
		{
			get { return this.Hani1Condition.To; }
			set { this.Hani1Condition.To = value; }
		}
		//------------------------------------------------------

		private KomokuID m_Hani1;
		/// <summary>
		/// Created once in the constructor. Hani1From and Hani1To read and write through it.
		/// </summary>
		private StringCondition m_Hani1Condition;

        [XmlIgnore()]
		internal KomokuID Hani2Enum
		{
			private set { m_Hani2 = value; }
			get { return m_Hani2; }
		}
		/// <summary>
		/// 出力範囲２
		/// </summary>
		public short Hani2
		{
			// Uses the same code table as Hani1, with the label "出力範囲2" for errors.
			get { return ConvertHani(this.Hani2Enum, "出力範囲2"); }
			set
			{
				this.Hani2Enum = ConvertHani(value, "出力範囲2");
			}
		}
		//------------------------------------------------------

        [XmlIgnore()]
		internal StringCondition Hani2Condition
		{
			get { return this.m_Hani2Condition; }
		}
		/// <summary>
		/// 開始コード
		/// </summary>
		public string Hani2From
		{
			get { return this.Hani2Condition.From; }
			set { this.Hani2Condition.From = value; }
		}
		/// <summary>
		/// 終了コード
		/// </summary>
		public string Hani2To
		{
			get { return this.Hani2Condition.To; }
			set { this.Hani2Condition.To = value; }
		}
		//------------------------------------------------------

		private KomokuID m_Hani2;
		private StringCondition m_Hani2Condition;

        [XmlIgnore()]
		internal KomokuID Hani3Enum
		{
			private set { m_Hani3 = value; }
			get { return m_Hani3; }
		}
		/// <summary>
		/// 出力範囲３
		/// </summary>
		public short Hani3
		{
			// Uses the same code table as Hani1 and Hani2, with the label "出力範囲3" for errors.
			get { return ConvertHani(this.Hani3Enum, "出力範囲3"); }
			set
			{
				this.Hani3Enum = ConvertHani(value, "出力範囲3");
			}
		}
		//------------------------------------------------------

		private KomokuID m_Hani3;
		/// <summary>
		/// Created in the constructor like the other two range conditions.
		/// </summary>
		private StringCondition m_Hani3Condition;

        [XmlIgnore()]
		internal StringCondition Hani3Condition
		{
			get { return this.m_Hani3Condition; }
		}
		/// <summary>
		/// 開始コード
		/// </summary>
		public string Hani3From
		{
			get { return this.Hani3Condition.From; }
			set { this.Hani3Condition.From = value; }
		}
		/// <summary>
		/// 終了コード
		/// </summary>
		public string Hani3To
		{
			get { return this.Hani3Condition.To; }
			set { this.Hani3Condition.To = value; }
		}

		#region　内部メソッド

		/// <summary>
		/// The range table has codes 0 to 9. Unlike the Key tables it includes None and
		/// BusyoVirtual1. For example, Syohin is 3 here but 1 in Key1.
		/// </summary>
		private static short ConvertHani(KomokuID komokuID, string haniMei)
		{
			switch (komokuID)
			{
				case KomokuID.None: return (short)0;
				case KomokuID.Busyo: return (short)1;
                // キー商品部門
                case KomokuID.BusyoVirtual1: return (short)2;
				case KomokuID.Syohin: return (short)3;
				case KomokuID.SyohinBunrui1: return (short)4;
				case KomokuID.SyohinBunrui2: return (short)5;
				case KomokuID.SyohinBunrui3: return (short)6;
				case KomokuID.SyohinBunrui4: return (short)7;
				case KomokuID.TokuisakiSyokuchi1: return (short)8;
				case KomokuID.TokuisakiSyokuchi2: return (short)9;
				default:
					throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
						, komokuID, haniMei));
			}
		}
		/// <summary>
		/// Must stay the exact inverse of the overload above. For example, Hani2 = 4 stores
		/// SyohinBunrui1, and reading Hani2 returns 4.
		/// </summary>
		private static KomokuID ConvertHani(short value, string haniMei)
		{
			switch (value)
			{
                case 0: return KomokuID.None;
				case 1: return KomokuID.Busyo;
                // キー商品部門
                case 2: return KomokuID.BusyoVirtual1;
                case 3: return KomokuID.Syohin;
				case 4: return KomokuID.SyohinBunrui1;
				case 5: return KomokuID.SyohinBunrui2;
				case 6: return KomokuID.SyohinBunrui3;
				case 7: return KomokuID.SyohinBunrui4;
				case 8: return KomokuID.TokuisakiSyokuchi1;
                case 9: return KomokuID.TokuisakiSyokuchi2;
				default:
					throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。"
						, value, haniMei));
			}
		}

		#endregion

		/// <summary>
		/// The condition objects must exist before any From/To property is used, since those
		/// properties dereference them. Each gets a label that it can use in its messages.
		/// </summary>
		public BEZaikoSyukeiHyoCondition()
		{
			this.m_NyusyukabiCondition = new IntDateCondition("入出荷日");
			this.m_Hani1Condition = new StringCondition(20, "出力範囲1");
			this.m_Hani2Condition = new StringCondition(20, "出力範囲2");
			this.m_Hani3Condition = new StringCondition(20, "出力範囲3");
		}

		#region IBusinessEntityBase メンバ

		/// <summary>
		/// エラーメッセージ取得
		/// </summary>
		/// <returns></returns>
		public string GetInvalidMessage()
		{
			// Returns what the most recent Validate stored. Before any call it is empty.
			return m_InvalidMessage;
		}


		/// <summary>
		/// チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		public bool Validate()
		{
			System.Text.StringBuilder eMessage = new System.Text.StringBuilder();
			// Cleared first so that a message from an earlier failed run does not survive a
			// passing one.
			this.m_InvalidMessage = string.Empty;

			// All four conditions are checked, without stopping at the first failure, so every
			// error is reported. For example, if Hani1 and Hani3 fail, the message holds their two
			// lines in that order.
			if (!this.m_NyusyukabiCondition.Validate())
			{
				eMessage.AppendLine(this.m_NyusyukabiCondition.GetInvalidMessage());
			}
			if (!this.m_Hani1Condition.Validate())
			{
				eMessage.AppendLine(this.m_Hani1Condition.GetInvalidMessage());
			}
			if (!this.m_Hani2Condition.Validate())
			{
				eMessage.AppendLine(this.m_Hani2Condition.GetInvalidMessage());
			}
			if (!this.m_Hani3Condition.Validate())
			{
				eMessage.AppendLine(this.m_Hani3Condition.GetInvalidMessage());
			}

			// A failing condition always adds at least a line break, so any failure makes the
			// length positive even when its own message is empty.
			if (0 < eMessage.Length)
			{
				this.m_InvalidMessage = eMessage.ToString();
				return false;
			}
			return true;
		}

		#endregion
	}
}
