/*
 * Holds the search conditions for the billing list report and checks them before use. Public
 * Int16, Int32 and string properties carry the values in and out, including through XML
 * serialization. They convert each value to an internal enum or write it straight into one of five
 * condition objects that the constructor creates. Setters for enums, flags and item selectors
 * reject unknown codes at once by throwing TormetoIntegratedException. The date, closing-day and
 * range conditions are checked only when Validate runs. Validate gathers every failure into one
 * message, which GetInvalidMessage then returns.
 */
using System;
using System.Xml.Serialization;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using System.Text;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 帳票コネクター：請求一覧表の条件クラス
    /// </summary>
    [System.SerializableAttribute()]
    public class BESeikyuIchiranHyoCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region フィールド

        /// <summary>
        /// 発行対象
        /// </summary>
        private OutputTargetTMSJ m_OutputTarget;

        /// <summary>
        /// 請求締日
        /// </summary>
        private ShortCondition m_SeikyuShimebiCondition;

        /// <summary>
        /// 請求日
        /// </summary>
        private IntDateCondition m_SeikyubiCondition;

        /// <summary>
        /// 請求残高がない得意先を出力
        /// </summary>
        private OnOffType m_IsZandakaNashiTokuisaki = OnOffType.On;

        /// <summary>
        /// 期間売上が無くて、請求残高が有る得意先を出力
        /// </summary>
        private OnOffType m_IsZandakaAriTokuisaki = OnOffType.On;

        /// <summary>
        /// 毎
        /// </summary>
        private KomokuID m_Key1;

        /// <summary>
        /// 別
        /// </summary>
        private KomokuID m_Key2;

        /// <summary>
        /// 出力範囲1
        /// </summary>
        private KomokuID m_Hani1;

        /// <summary>
        /// 出力範囲1
        /// </summary>
        private StringCondition m_Hani1Condition;

        /// <summary>
        /// 出力範囲2
        /// </summary>
        private KomokuID m_Hani2;

        /// <summary>
        /// 出力範囲2
        /// </summary>
        private StringCondition m_Hani2Condition;

        /// <summary>
        /// 出力範囲3
        /// </summary>
        private KomokuID m_Hani3;

        /// <summary>
        /// 出力範囲3
        /// </summary>
        private StringCondition m_Hani3Condition;

        /// <summary>
        /// 無効時メッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BESeikyuIchiranHyoCondition()
        {
            // Every new instance starts at version 1, including the one XmlSerializer builds
            // before reading the XML; a BEVersion value found in the XML then overwrites it.
            this.BEVersion = 1;
            // The condition objects are created once here and never replaced. Setters such as
            // SeikyuShimebi and Hani1From write into them, so they must exist before any property
            // is set, which XmlSerializer does right after calling this constructor.
            this.m_SeikyuShimebiCondition = new ShortCondition(0, 99, "請求締日");
            this.m_SeikyubiCondition = new IntDateCondition("請求日");
            this.m_Hani1Condition = new StringCondition(20, "出力範囲1");
            this.m_Hani2Condition = new StringCondition(20, "出力範囲2");
            this.m_Hani3Condition = new StringCondition(20, "出力範囲3");
        }

        #endregion


        #region プロパティ

        /// <summary>
        /// Versionを設定／取得します。
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 発行対象（TMSJ）を設定／取得します。
        /// </summary>
        [XmlIgnore]
        internal OutputTargetTMSJ OutputTargetEnum
        {
            get { return this.m_OutputTarget; }
            private set { this.m_OutputTarget = value; }
        }
        /// <summary>
        /// 発行対象を設定／取得します。
        /// </summary>
        public Int16 OutputTarget
        {
            get
            {
                // The public code is the enum's underlying value cast directly, so the numbers
                // exposed here follow whatever values OutputTargetTMSJ declares.
                return (Int16)this.OutputTargetEnum;
            }
            set
            {
                // Only numbers declared in OutputTargetTMSJ are accepted; any other number throws
                // and leaves the current target unchanged.
                if (Enum.IsDefined(typeof(OutputTargetTMSJ), (int)value))
                {
                    this.OutputTargetEnum = (OutputTargetTMSJ)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "発行対象"));
                }
            }
        }

        /// <summary>
        /// 請求締日Conditionを取得します。
        /// </summary>
        [XmlIgnore]
        internal ShortCondition SeikyuShimebiCondition { get { return this.m_SeikyuShimebiCondition; } }
        /// <summary>
        /// 請求締日を設定／取得します。
        /// </summary>
        public Int16 SeikyuShimebi
        {
            // SeikyuShimebi has no field of its own; reads and writes go to the Single value of
            // the closing-day condition, and Validate checks that condition later.
            get { return this.m_SeikyuShimebiCondition.Single; }
            set { this.m_SeikyuShimebiCondition.Single = value; }
        }
        /// <summary>
        /// 請求日Conditionを取得します。
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition SeikyubiCondition { get { return this.m_SeikyubiCondition; } }
        /// <summary>
        /// 請求日指定開始日を設定／取得します。
        /// </summary>
        public Int32 SeikyubiFrom
        {
            // Both ends of the billing-date range are stored in one IntDateCondition, and Validate
            // checks them there rather than in these setters.
            get { return this.m_SeikyubiCondition.From_Int; }
            set { this.m_SeikyubiCondition.From_Int = value; }
        }
        /// <summary>
        /// 請求日指定終了日を設定／取得します。
        /// </summary>
        public Int32 SeikyubiTo
        {
            get { return this.m_SeikyubiCondition.To_Int; }
            set { this.m_SeikyubiCondition.To_Int = value; }
        }
        /// <summary>
        /// 請求残高が無い得意先の出力を設定／取得します。
        /// </summary>
        [XmlIgnore]
        internal OnOffType IsZandakaNashiTokuisakiEnum
        {
            get { return this.m_IsZandakaNashiTokuisaki; }
            private set { this.m_IsZandakaNashiTokuisaki = value; }
        }
        /// <summary>
        /// 請求残高が無い得意先の出力を設定／取得します。
        /// </summary>
        public Int16 IsZandakaNashiTokuisaki
        {
            get
            {
                // The public code is 0 for Off and 1 for On. The field starts at On, so an
                // instance whose flag was never set reports 1.
                switch (this.IsZandakaNashiTokuisakiEnum)
                {
                    case OnOffType.Off: return 0;
                    case OnOffType.On: return 1;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", this.IsZandakaNashiTokuisakiEnum, "請求残高が無い得意先の出力"));
                }
            }
            set
            {
                // Only 0 and 1 are accepted; for example, writing 2 throws
                // TormetoIntegratedException and the flag keeps its previous value.
                switch (value)
                {
                    case 0: this.IsZandakaNashiTokuisakiEnum = OnOffType.Off; break;
                    case 1: this.IsZandakaNashiTokuisakiEnum = OnOffType.On; break;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "請求残高が無い得意先の出力"));
                }
            }
        }

        /// <summary>
        /// 期間売上が無くて、請求残高が有る得意先の出力を設定／取得します。
        /// </summary>
        [XmlIgnore]
        internal OnOffType IsZandakaAriTokuisakiEnum
        {
            get { return this.m_IsZandakaAriTokuisaki; }
            private set { this.m_IsZandakaAriTokuisaki = value; }
        }
        /// <summary>
        /// 期間売上が無くて、請求残高が有る得意先の出力を設定／取得します。
        /// </summary>
        public Int16 IsZandakaAriTokuisaki
        {
            get
            {
                // Uses the same 0/1 encoding as IsZandakaNashiTokuisaki, and this flag also starts
                // at On.
                switch (this.IsZandakaAriTokuisakiEnum)
                {
                    case OnOffType.Off: return 0;
                    case OnOffType.On: return 1;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", this.IsZandakaAriTokuisakiEnum, "期間売上が無くて、請求残高が有る得意先の出力"));
                }
            }
            set
            {
                switch (value)
                {
                    case 0: this.IsZandakaAriTokuisakiEnum = OnOffType.Off; break;
                    case 1: this.IsZandakaAriTokuisakiEnum = OnOffType.On; break;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "期間売上が無くて、請求残高が有る得意先の出力"));
                }
            }
        }

        /// <summary>
        /// 毎を設定／取得します。
        /// </summary>
        [XmlIgnore]
        internal KomokuID Key1Enum
        {
            get { return this.m_Key1; }
            private set { this.m_Key1 = value; }
        }
        /// <summary>
        /// 毎を設定／取得します。
        /// </summary>
        public Int16 Key1
        {
            get
            {
                // Key codes run from 0 to 7 and have no entry for KomokuID.Kaishu, so they do not
                // match the Hani codes: 2 here means Tokuisaki, while Hani 2 means Seikyu.
                switch (this.Key1Enum)
                {
                    case KomokuID.None: return 0;
                    case KomokuID.Seikyu: return 1;
                    case KomokuID.Tokuisaki: return 2;
                    case KomokuID.ShohinCode: return 3;
                    case KomokuID.SyohinBunrui1: return 4;
                    case KomokuID.SyohinBunrui2: return 5;
                    case KomokuID.SyohinBunrui3: return 6;
                    case KomokuID.SyohinBunrui4: return 7;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", this.Key1Enum, "分類項目：毎"));
                }
            }
            set
            {
                // This table must mirror the getter's table. A code added to one switch but not
                // the other would either be rejected on write or throw on read.
                switch (value)
                {
                    case 0: this.Key1Enum = KomokuID.None; break;
                    case 1: this.Key1Enum = KomokuID.Seikyu; break;
                    case 2: this.Key1Enum = KomokuID.Tokuisaki; break;
                    case 3: this.Key1Enum = KomokuID.ShohinCode; break;
                    case 4: this.Key1Enum = KomokuID.SyohinBunrui1; break;
                    case 5: this.Key1Enum = KomokuID.SyohinBunrui2; break;
                    case 6: this.Key1Enum = KomokuID.SyohinBunrui3; break;
                    case 7: this.Key1Enum = KomokuID.SyohinBunrui4; break;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "分類項目：毎"));
                }
            }
        }

        /// <summary>
        /// 別を設定／取得します。
        /// </summary>
        [XmlIgnore]
        internal KomokuID Key2Enum
        {
            get { return this.m_Key2; }
            private set { this.m_Key2 = value; }
        }
        /// <summary>
        /// 別を設定／取得します。
        /// </summary>
        public Int16 Key2
        {
            get
            {
                // Key2 uses the same 0-to-7 table as Key1; only the label in the error message
                // differs.
                switch (this.Key2Enum)
                {
                    case KomokuID.None: return 0;
                    case KomokuID.Seikyu: return 1;
                    case KomokuID.Tokuisaki: return 2;
                    case KomokuID.ShohinCode: return 3;
                    case KomokuID.SyohinBunrui1: return 4;
                    case KomokuID.SyohinBunrui2: return 5;
                    case KomokuID.SyohinBunrui3: return 6;
                    case KomokuID.SyohinBunrui4: return 7;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", this.Key2Enum, "分類項目：別"));
                }
            }
            set
            {
                switch (value)
                {
                    case 0: this.Key2Enum = KomokuID.None; break;
                    case 1: this.Key2Enum = KomokuID.Seikyu; break;
                    case 2: this.Key2Enum = KomokuID.Tokuisaki; break;
                    case 3: this.Key2Enum = KomokuID.ShohinCode; break;
                    case 4: this.Key2Enum = KomokuID.SyohinBunrui1; break;
                    case 5: this.Key2Enum = KomokuID.SyohinBunrui2; break;
                    case 6: this.Key2Enum = KomokuID.SyohinBunrui3; break;
                    case 7: this.Key2Enum = KomokuID.SyohinBunrui4; break;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "分類項目：別"));
                }
            }
        }

        /// <summary>
        /// 出力範囲1を設定／取得します。
        /// </summary>
        [XmlIgnore]
        internal KomokuID Hani1Enum
        {
            get { return this.m_Hani1; }
            private set { this.m_Hani1 = value; }
        }
        /// <summary>
        /// 出力範囲1を設定／取得します。
        /// </summary>
        public Int16 Hani1
        {
            get
            {
                // All three range selectors go through the shared ConvertHani overloads, so they
                // share one code table and differ only in the name used in error messages.
                return ConvertHani(this.Hani1Enum, "出力範囲1");
            }
            set
            {
                this.Hani1Enum = ConvertHani(value, "出力範囲1");
            }
        }

        /// <summary>
        /// 出力範囲1Conditionを取得します。
        /// </summary>
        [XmlIgnore]
        internal StringCondition Hani1Condition { get { return this.m_Hani1Condition; } }
        /// <summary>
        /// 出力範囲1指定開始を設定／取得します。
        /// </summary>
        public string Hani1From
        {
            // The range bounds are passed to the condition without any check here; problems with
            // them appear only when Validate runs.
            get { return this.m_Hani1Condition.From; }
            set { this.m_Hani1Condition.From = value; }
        }
        /// <summary>
        /// 出力範囲1指定終了を設定／取得します。
        /// </summary>
        public string Hani1To
        {
            get { return this.m_Hani1Condition.To; }
            set { this.m_Hani1Condition.To = value; }
        }

        /// <summary>
        /// 出力範囲2を設定／取得します。
        /// </summary>
        [XmlIgnore]
        internal KomokuID Hani2Enum
        {
            get { return this.m_Hani2; }
            private set { this.m_Hani2 = value; }
        }
        /// <summary>
        /// 出力範囲2を設定／取得します。
        /// </summary>
        public Int16 Hani2
        {
            get
            {
                return ConvertHani(this.Hani2Enum, "出力範囲2");
            }
            set
            {
                this.Hani2Enum = ConvertHani(value, "出力範囲2");
            }
        }

        /// <summary>
        /// 出力範囲2Conditionを取得します。
        /// </summary>
        [XmlIgnore]
        internal StringCondition Hani2Condition { get { return this.m_Hani2Condition; } }
        /// <summary>
        /// 出力範囲2指定開始を設定／取得します。
        /// </summary>
        public string Hani2From
        {
            // Same pass-through as Hani1From, writing into the second range's condition object.
            get { return this.m_Hani2Condition.From; }
            set { this.m_Hani2Condition.From = value; }
        }
        /// <summary>
        /// 出力範囲2指定終了を設定／取得します。
        /// </summary>
        public string Hani2To
        {
            get { return this.m_Hani2Condition.To; }
            set { this.m_Hani2Condition.To = value; }
        }

        /// <summary>
        /// 出力範囲3を設定／取得します。
        /// </summary>
        [XmlIgnore]
        internal KomokuID Hani3Enum
        {
            get { return this.m_Hani3; }
            private set { this.m_Hani3 = value; }
        }
        /// <summary>
        /// 出力範囲3を設定／取得します。
        /// </summary>
        public Int16 Hani3
        {
            get
            {
                return ConvertHani(this.Hani3Enum, "出力範囲3");
            }
            set
            {
                this.Hani3Enum = ConvertHani(value, "出力範囲3");
            }
        }

        /// <summary>
        /// 出力範囲3Conditionを取得します。
        /// </summary>
        [XmlIgnore]
        internal StringCondition Hani3Condition { get { return this.m_Hani3Condition; } }
        /// <summary>
        /// 出力範囲3指定開始を設定／取得します。
        /// </summary>
        public string Hani3From
        {
            // Same pass-through as Hani1From, writing into the third range's condition object.
            get { return this.m_Hani3Condition.From; }
            set { this.m_Hani3Condition.From = value; }
        }
        /// <summary>
        /// 出力範囲3指定終了を設定／取得します。
        /// </summary>
        public string Hani3To
        {
            get { return this.m_Hani3Condition.To; }
            set { this.m_Hani3Condition.To = value; }
        }

        /// <summary>
        /// The Hani table runs from 0 to 8 and places Kaishu at 1, which moves every later item up
        /// by one compared with the Key tables. For example, SyohinBunrui4 gives 8 here but 7 from
        /// Key1. Any other KomokuID throws, and haniMei names the range in the message.
        /// </summary>
        private static Int16 ConvertHani(KomokuID komokuId, string haniMei)
        {
            switch (komokuId)
            {
                case KomokuID.None: return 0;
                case KomokuID.Kaishu: return 1;
                case KomokuID.Seikyu: return 2;
                case KomokuID.Tokuisaki: return 3;
                case KomokuID.ShohinCode: return 4;
                case KomokuID.SyohinBunrui1: return 5;
                case KomokuID.SyohinBunrui2: return 6;
                case KomokuID.SyohinBunrui3: return 7;
                case KomokuID.SyohinBunrui4: return 8;
                default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", komokuId, haniMei));
            }
        }

        /// <summary>
        /// This overload is the exact inverse of the one above, so a code written through HaniN
        /// reads back unchanged. For example, 5 becomes SyohinBunrui1 and then returns as 5. Codes
        /// outside 0 to 8 throw.
        /// </summary>
        private static KomokuID ConvertHani(Int16 value, string haniMei)
        {
            switch (value)
            {
                case 0: return KomokuID.None;
                case 1: return KomokuID.Kaishu;
                case 2: return KomokuID.Seikyu;
                case 3: return KomokuID.Tokuisaki;
                case 4: return KomokuID.ShohinCode;
                case 5: return KomokuID.SyohinBunrui1;
                case 6: return KomokuID.SyohinBunrui2;
                case 7: return KomokuID.SyohinBunrui3;
                case 8: return KomokuID.SyohinBunrui4;
                default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, haniMei));
            }
        }

        #endregion


        #region パブリックメソッド

        /// <summary>
        /// 無効メッセージの取得
        /// </summary>
        public string GetInvalidMessage()
        {
            // Returns the text from the most recent Validate call. It is empty before Validate has
            // run and after a run that passed.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool Validate()
        {
            // Only the five condition objects are checked here; the flags, Key and Hani selectors,
            // and the output target already reject bad codes in their setters.
            var sb = new StringBuilder();
            // The message is cleared first so that text from an earlier failed run does not
            // survive a run that passes.
            this.m_InvalidMessage = string.Empty;

            // Each condition is checked in turn without stopping, so one call collects every
            // failure, one line per failure, in this fixed order.
            if (!this.m_SeikyuShimebiCondition.Validate())
            {
                sb.AppendLine(this.m_SeikyuShimebiCondition.GetInvalidMessage());
            }

            if (!this.m_SeikyubiCondition.Validate())
            {
                sb.AppendLine(this.m_SeikyubiCondition.GetInvalidMessage());
            }

            if (!this.m_Hani1Condition.Validate())
            {
                sb.AppendLine(this.m_Hani1Condition.GetInvalidMessage());
            }

            if (!this.m_Hani2Condition.Validate())
            {
                sb.AppendLine(this.m_Hani2Condition.GetInvalidMessage());
            }

            if (!this.m_Hani3Condition.Validate())
            {
                sb.AppendLine(this.m_Hani3Condition.GetInvalidMessage());
            }

            // The result depends on the builder's length. A failing condition that returns an
            // empty message still adds a line break through AppendLine, so the result is still
            // false.
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }
        #endregion
    }
}
