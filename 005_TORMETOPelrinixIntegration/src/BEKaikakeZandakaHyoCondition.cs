/*
 * Holds the selection settings for one report run: which sheet to output, a period range, two
 * grouping keys and a sort order, two on/off output flags, and three item ranges with From/To
 * text. Each setting lives in an internal enum property or condition object marked XmlIgnore, and
 * a public Int16, int or string property exposes it for XML serialization. The public Int16
 * setters translate small codes through fixed switch tables and throw TormetoIntegratedException
 * for codes outside the table. The getters translate back and throw for unmapped enum values. The
 * constructor must create the four condition objects before any From/To property or Validate is
 * used. Validate gathers the conditions' messages for GetInvalidMessage.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TORMETO.BaseFramework;

using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>買掛残高表の抽出条件</summary>
    [Serializable]
    public class BEKaikakeZandakaHyoCondition
        : BusinessEntityBase, IBusinessEntityBase
    {
		/// <summary>出力帳票の区分</summary>
		[XmlIgnore()]
		internal FlId OutputSheetEnum
		{
			// The setter is private, so outside code can change the sheet only through
			// OutputSheet, which accepts two codes.
			get { return m_OutputSheet; }
			private set { m_OutputSheet = value; }
		}
		/// <summary>出力帳票の区分 (Short)</summary>
		public Int16 OutputSheet
		{
			get
			{
				// 0 is K10111R and 1 is K10112R. The field starts as K10111R and the only setter
				// takes just these two, so the throwing branch is reached only if the field gets
				// another value by some other route.
				switch (OutputSheetEnum)
				{
					case FlId.K10111R: return 0;
					case FlId.K10112R: return 1;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", OutputSheetEnum, "帳票"));
				}
			}
			set
			{
				// Setting 1 stores K10112R. Setting 2 throws with '2' and the sheet label in the
				// message, and the previous value stays in place.
				switch (value)
				{
					case 0: OutputSheetEnum = FlId.K10111R; break;
					case 1: OutputSheetEnum = FlId.K10112R; break;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "帳票"));
				}
			}
		}
        /// <summary>集計期間</summary>
        [XmlIgnore()]
        internal IntDateCondition SyukeiKikanCondition
        {
            // Returns the condition instance itself, so internal callers see the values written
            // through SyukeiKikanFrom and SyukeiKikanTo.
            get { return m_SyukeiKikanCondition; }
        }
        /// <summary>集計期間(開始)</summary>
        public int SyukeiKikanFrom
        {
            // Keeps no local copy: the value is read from and written to m_SyukeiKikanCondition,
            // which the constructor must already have created.
            get { return this.m_SyukeiKikanCondition.From_Int; }
            set { this.m_SyukeiKikanCondition.From_Int = value; }
        }
        /// <summary>集計期間(終了)</summary>
        public int SyukeiKikanTo
        {
            get { return this.m_SyukeiKikanCondition.To_Int; }
            set { this.m_SyukeiKikanCondition.To_Int = value; }
        }
		/// <summary>分類項目：毎</summary>
		[XmlIgnore()]
		internal KomokuID Key1Enum
		{
			get { return m_Key1; }
			private set { m_Key1 = value; }
		}
		/// <summary>分類項目：毎 (Short)</summary>
		public Int16 Key1
		{
			get
			{
				// Codes 0–7 map to None, TourokuBango, Kana, Area and Group1–Group4. Code and Tag
				// are missing from this table, and the numbers differ from ConvertHani. For
				// example, Kana is 2 here but 3 in the range tables.
				switch (Key1Enum)
				{
					case KomokuID.None: return 0;
					case KomokuID.TourokuBango: return 1;
					case KomokuID.Kana: return 2;
					case KomokuID.Area: return 3;
					case KomokuID.Group1: return 4;
					case KomokuID.Group2: return 5;
					case KomokuID.Group3: return 6;
					case KomokuID.Group4: return 7;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", Key1Enum, "分類項目：毎"));
				}
			}
			set
			{
				// Setting 3 stores Area. Setting 8 or any negative number throws and leaves the
				// key unchanged.
				switch (value)
				{
					case 0: Key1Enum = KomokuID.None; break;
					case 1: Key1Enum = KomokuID.TourokuBango; break;
					case 2: Key1Enum = KomokuID.Kana; break;
					case 3: Key1Enum = KomokuID.Area; break;
					case 4: Key1Enum = KomokuID.Group1; break;
					case 5: Key1Enum = KomokuID.Group2; break;
					case 6: Key1Enum = KomokuID.Group3; break;
					case 7: Key1Enum = KomokuID.Group4; break;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "分類項目：毎"));
				}
			}
		}
		/// <summary>分類項目：別</summary>
		[XmlIgnore()]
		internal KomokuID Key2Enum
		{
			get { return m_Key2; }
			private set { m_Key2 = value; }
		}
		/// <summary>分類項目：別 (Short)</summary>
		public Int16 Key2
		{
			get
			{
				// Uses the same numbering as Key1, but the two keys are stored and checked
				// separately, so nothing stops both from holding the same item.
				switch (Key2Enum)
				{
					case KomokuID.None: return 0;
					case KomokuID.TourokuBango: return 1;
					case KomokuID.Kana: return 2;
					case KomokuID.Area: return 3;
					case KomokuID.Group1: return 4;
					case KomokuID.Group2: return 5;
					case KomokuID.Group3: return 6;
					case KomokuID.Group4: return 7;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", Key2Enum, "分類項目：別"));
				}
			}
			set
			{
				switch (value)
				{
					case 0: Key2Enum = KomokuID.None; break;
					case 1: Key2Enum = KomokuID.TourokuBango; break;
					case 2: Key2Enum = KomokuID.Kana; break;
					case 3: Key2Enum = KomokuID.Area; break;
					case 4: Key2Enum = KomokuID.Group1; break;
					case 5: Key2Enum = KomokuID.Group2; break;
					case 6: Key2Enum = KomokuID.Group3; break;
					case 7: Key2Enum = KomokuID.Group4; break;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "分類項目：別"));
				}
			}
		}
		/// <summary>分類項目：順</summary>
		[XmlIgnore()]
		internal KomokuID OrderEnum
		{
			get { return m_Order; }
			private set { m_Order = value; }
		}
		/// <summary>分類項目：順 (Short)</summary>
		public Int16 Order
		{
			get
			{
				// Order has its own two-entry table, with 0 for Code and 1 for Kana2. The field
				// defaults to Code, so a new instance reports 0.
				switch (OrderEnum)
				{
					case KomokuID.Code: return 0;
					case KomokuID.Kana2: return 1;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", OrderEnum, "分類項目：順"));
				}
			}
			set
			{
				switch (value)
				{
					case 0: OrderEnum = KomokuID.Code; break;
					case 1: OrderEnum = KomokuID.Kana2; break;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "分類項目：順"));
				}
			}
		}
		/// <summary>差引残高がない支払先の出力</summary>
		[XmlIgnore()]
		internal OnOffType IsZandakaShiharaisakiEnum
		{
			get { return m_IsZandakaShiharaisaki; }
			private set { m_IsZandakaShiharaisaki = value; }
		}
		/// <summary>差引残高がない支払先の出力 (Short)</summary>
		public Int16 IsZandakaShiharaisaki
		{
			get
			{
				// Off and On are mapped explicitly to 0 and 1 rather than cast, so the public code
				// does not depend on the enum's underlying numbers.
				switch (IsZandakaShiharaisakiEnum)
				{
					case OnOffType.Off: return 0;
					case OnOffType.On: return 1;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", IsZandakaShiharaisakiEnum, "差引残高がない支払先の出力"));
				}
			}
			set
			{
				switch (value)
				{
					case 0: IsZandakaShiharaisakiEnum = OnOffType.Off; break;
					case 1: IsZandakaShiharaisakiEnum = OnOffType.On; break;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "差引残高がない支払先の出力"));
				}
			}
		}
		/// <summary>出力項目：手形・電債残高</summary>
		[XmlIgnore()]
		internal OnOffType IsTegataEnum
		{
			get { return m_IsTegata; }
			private set { m_IsTegata = value; }
		}
		/// <summary>出力項目：手形・電債残高 (Short)</summary>
		public Int16 IsTegata
		{
			get
			{
				// This field defaults to On, so a new instance reports 1 here, while
				// IsZandakaShiharaisaki starts at 0.
				switch (IsTegataEnum)
				{
					case OnOffType.Off: return 0;
					case OnOffType.On: return 1;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", IsTegataEnum, "出力項目：手形・電債残高"));
				}
			}
			set
			{
				switch (value)
				{
					case 0: IsTegataEnum = OnOffType.Off; break;
					case 1: IsTegataEnum = OnOffType.On; break;
					default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出力項目：手形・電債残高"));
				}
			}
		}
		/// <summary>出力範囲1</summary>
		[XmlIgnore()]
		internal KomokuID Hani1Enum
		{
			get { return m_Hani1; }
			private set { m_Hani1 = value; }
		}
		/// <summary>出力範囲1 (Short)</summary>
		public Int16 Hani1
		{
			// All three ranges share the ConvertHani overloads, and the label passed in only
			// changes the error message. The KomokuID argument selects the enum-to-code overload,
			// and the Int16 argument selects the reverse.
			get { return ConvertHani(Hani1Enum, "出力範囲1"); }
			set { Hani1Enum = ConvertHani(value, "出力範囲1"); }
		}
		/// <summary>出力範囲1</summary>
		[XmlIgnore()]
		internal StringCondition Hani1Condition
		{
			get { return m_Hani1Condition; }
		}
		/// <summary>出力範囲1(開始)</summary>
		public string Hani1From
		{
			// Stored in m_Hani1Condition, which Validate checks along with the other conditions.
			get { return this.m_Hani1Condition.From; }
			set { this.m_Hani1Condition.From = value; }
		}
		/// <summary>出力範囲1(終了)</summary>
		public string Hani1To
		{
			get { return this.m_Hani1Condition.To; }
			set { this.m_Hani1Condition.To = value; }
		}
		/// <summary>出力範囲2</summary>
		[XmlIgnore()]
		internal KomokuID Hani2Enum
		{
			get { return m_Hani2; }
			private set { m_Hani2 = value; }
		}
		/// <summary>出力範囲2 (Short)</summary>
		public Int16 Hani2
		{
			get { return ConvertHani(Hani2Enum, "出力範囲2"); }
			set { Hani2Enum = ConvertHani(value, "出力範囲2"); }
		}
		/// <summary>出力範囲2</summary>
		[XmlIgnore()]
		internal StringCondition Hani2Condition
		{
			get { return m_Hani2Condition; }
		}
		/// <summary>出力範囲2(開始)</summary>
		public string Hani2From
		{
			get { return this.m_Hani2Condition.From; }
			set { this.m_Hani2Condition.From = value; }
		}
		/// <summary>出力範囲2(終了)</summary>
		public string Hani2To
		{
			get { return this.m_Hani2Condition.To; }
			set { this.m_Hani2Condition.To = value; }
		}
		/// <summary>出力範囲3</summary>
		[XmlIgnore()]
		internal KomokuID Hani3Enum
		{
			get { return m_Hani3; }
			private set { m_Hani3 = value; }
		}
		/// <summary>出力範囲3 (Short)</summary>
		public Int16 Hani3
		{
			get { return ConvertHani(Hani3Enum, "出力範囲3"); }
			set { Hani3Enum = ConvertHani(value, "出力範囲3"); }
		}
		/// <summary>出力範囲3</summary>
		[XmlIgnore()]
		internal StringCondition Hani3Condition
		{
			get { return m_Hani3Condition; }
		}
		/// <summary>出力範囲3(開始)</summary>
		public string Hani3From
		{
			get { return this.m_Hani3Condition.From; }
			set { this.m_Hani3Condition.From = value; }
		}
		/// <summary>出力範囲3(終了)</summary>
		public string Hani3To
		{
			get { return this.m_Hani3Condition.To; }
			set { this.m_Hani3Condition.To = value; }
		}
		/// <summary>KomokuID から Short への変換</summary>
		/// <param name="komokuID"></param>
		/// <param name="haniMei"></param>
		/// <returns></returns>
		private static Int16 ConvertHani(KomokuID komokuID, string haniMei)
		{
			// The table for the range item runs from 0 to 9: None, Code, TourokuBango, Kana, Area,
			// Group1–Group4, Tag. Unlike the Key tables, it includes Code and Tag.
			switch (komokuID)
			{
				case KomokuID.None: return 0;
				case KomokuID.Code: return 1;
				case KomokuID.TourokuBango: return 2;
				case KomokuID.Kana: return 3;
				case KomokuID.Area: return 4;
				case KomokuID.Group1: return 5;
				case KomokuID.Group2: return 6;
				case KomokuID.Group3: return 7;
				case KomokuID.Group4: return 8;
				case KomokuID.Tag: return 9;
				default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", komokuID, haniMei));
			}
		}
		/// <summary>Short から KomokuID への変換</summary>
		/// <param name="value"></param>
		/// <param name="haniMei"></param>
		/// <returns></returns>
		private static KomokuID ConvertHani(Int16 value, string haniMei)
		{
			// This is the inverse of the table above, and the two switches must stay in step so
			// that a value read and written back is unchanged. For example, 9 becomes Tag and then
			// 9 again.
			switch (value)
			{
				case 0: return KomokuID.None;
				case 1: return KomokuID.Code;
				case 2: return KomokuID.TourokuBango;
				case 3: return KomokuID.Kana;
				case 4: return KomokuID.Area;
				case 5: return KomokuID.Group1;
				case 6: return KomokuID.Group2;
				case 7: return KomokuID.Group3;
				case 8: return KomokuID.Group4;
				case 9: return KomokuID.Tag;
				default: throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, haniMei));
			}
		}

        #region  プロパティ

        /// <summary>
        /// The field initializers give a new instance its defaults: sheet K10111R, no grouping
        /// keys, order Code, zero-balance output Off, Tegata output On, and no range items.
        /// </summary>
        private FlId m_OutputSheet = FlId.K10111R;
        /// <summary>
        /// The condition fields are null until the constructor assigns them, and every delegating
        /// From/To property dereferences them.
        /// </summary>
        private IntDateCondition m_SyukeiKikanCondition;
        private KomokuID m_Key1 = KomokuID.None;
        private KomokuID m_Key2 = KomokuID.None;
        private KomokuID m_Order = KomokuID.Code;
        private OnOffType m_IsZandakaShiharaisaki = OnOffType.Off;
        private OnOffType m_IsTegata = OnOffType.On;
        private KomokuID m_Hani1 = KomokuID.None;
        private StringCondition m_Hani1Condition;
        private KomokuID m_Hani2 = KomokuID.None;
        private StringCondition m_Hani2Condition;
        private KomokuID m_Hani3 = KomokuID.None;
        private StringCondition m_Hani3Condition;
        /// <summary>
        /// Holds the messages from the most recent failed Validate. It stays empty until then.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region  コンストラクタ
        /// <summary>
        /// 買掛残高表の抽出条件のコンストラクタ
        /// </summary>
        public BEKaikakeZandakaHyoCondition()
        {
            // Each condition receives its own label string, and 20 is passed for all three range
            // conditions.
            m_SyukeiKikanCondition = new IntDateCondition("集計期間");
            m_Hani1Condition = new StringCondition(20, "出力範囲1");
            m_Hani2Condition = new StringCondition(20, "出力範囲2");
            m_Hani3Condition = new StringCondition(20, "出力範囲3");
        }
        #endregion

        #region  メソッド
        /// <summary>
        /// エラーメッセージを取得するDOM用
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the result of the last Validate call. The string is empty before the first
            // call and after a successful one.
            return this.m_InvalidMessage;
        }
        /// <summary>
        /// BusinessEntity全体のバリデート
        /// </summary>
        /// <returns>BusinessEntity全体のバリデートが正常ならTrue、それ以外はFalse</returns>
        public bool Validate()
        {
            StringBuilder sb = new StringBuilder();

            // Cleared first so that a passing run does not leave earlier errors behind.
            this.m_InvalidMessage = string.Empty;

            // All four conditions are checked even after one fails, so the message lists every
            // failure, one per line, in the order period, range 1, range 2, range 3. The coded
            // settings are not checked here because their setters already reject bad codes.
            if (!this.m_SyukeiKikanCondition.Validate()) { sb.AppendLine(this.m_SyukeiKikanCondition.GetInvalidMessage()); }
            if (!this.m_Hani1Condition.Validate()) { sb.AppendLine(this.m_Hani1Condition.GetInvalidMessage()); }
            if (!this.m_Hani2Condition.Validate()) { sb.AppendLine(this.m_Hani2Condition.GetInvalidMessage()); }
            if (!this.m_Hani3Condition.Validate()) { sb.AppendLine(this.m_Hani3Condition.GetInvalidMessage()); }

            // Failure is detected by builder length. Because AppendLine always adds a line break,
            // a failing condition with an empty message still makes the result false.
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
