/*
 * Holds the filter settings for printing the inventory list, which are three classification keys,
 * a display order, a warehouse totalling mode, a product output mode and three output ranges with
 * their own From/To bounds. Each setting is stored internally as an enum, and callers and
 * XmlSerializer read and write it as a short code through a public property. The setters translate
 * codes with switch tables or Enum.IsDefined and throw TormetoIntegratedException on any unmapped
 * code, so bad values are rejected as soon as they are assigned. The From/To text goes straight
 * into three StringCondition objects. Validate then checks all three of them and stores a combined
 * message for GetInvalidMessage.
 */
namespace TORMETO.Pelrinix.Integration
{
    using System;
    using System.Text;
    using System.Xml.Serialization;
    using TORMETO.ApplicationIntegration;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.Pelrinix.Tools;

    /// <summary>
    /// 在庫一覧表印刷用条件BE
    /// </summary>
    [Serializable]
    public class BEZaikoIchiranHyoCondition : BusinessEntityBase, IBusinessEntityBase
        
    {

        #region Constructor


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEZaikoIchiranHyoCondition()
        {
            // The three range conditions are built here and never reassigned, because the
            // HaniNFrom/HaniNTo accessors and Validate use them without any null check; each is
            // created with 20 and its range label.
            this.m_Hani1Condition = new StringCondition(20, "出力範囲1");
            this.m_Hani2Condition = new StringCondition(20, "出力範囲2");
            this.m_Hani3Condition = new StringCondition(20, "出力範囲3");
        }


        #endregion


        #region Fields
        /// <summary>項目:分類項目（毎）</summary>
        private KomokuID m_Key1 = KomokuID.SyoCode;

        /// <summary>項目:分類項目（別）</summary>
        private TORMETO.Pelrinix.BusinessEntity.KomokuID m_Key2;
        /// <summary>項目:分類項目（別集計指定）</summary>
        private KomokuID m_Key3 = KomokuID.SyoCode;
        /// <summary>項目:表示順</summary>
        private KomokuID m_Order = KomokuID.JotaiOrder;
        /// <summary>項目:倉庫集計</summary>
        private TORMETO.Pelrinix.BusinessEntity.SokoCalcType m_CalcType;
        /// <summary>項目:出力対象商品</summary>
        private TORMETO.Pelrinix.BusinessEntity.ZaikoSyohinOutputType m_SyohinOutput;
        /// <summary>項目:出力範囲1</summary>
        private KomokuID m_Hani1;
        /// <summary>項目:出力範囲1の詳細</summary>
        private StringCondition m_Hani1Condition;

        /// <summary>項目:出力範囲2</summary>
        private KomokuID m_Hani2;
        /// <summary>項目:出力範囲2の詳細</summary>
        private StringCondition m_Hani2Condition;
        /// <summary>項目:出力範囲3</summary>
        private KomokuID m_Hani3;
        /// <summary>項目:出力範囲3の詳細</summary>
        private StringCondition m_Hani3Condition;

        /// <summary>妥当性エラー時</summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region Properties

        #region 分類項目
        /// <summary>
        /// 項目：分類項目（enum用）
        /// </summary>
        [XmlIgnore]
        internal KomokuID Key1Enum
        {
            // The internal enum view is marked XmlIgnore, so only the public short Key1 is
            // serialized. Deserializing a stored code therefore goes through the validating switch
            // below.
            get { return this.m_Key1; }
            private set
            {
                this.m_Key1 = value;
            }
        }


        /// <summary>
        /// 項目：分類項目
        /// </summary>
        public short Key1
        {
            get
            {
                // Translates the stored enum to its public code: SyoCode is 0 and SyoKubun1Code to
                // SyoKubun5Code are 1 to 5. Any other KomokuID throws, with the enum value in the
                // message.
                switch (this.Key1Enum)
                {
                    case KomokuID.SyoCode: return 0;
                    case KomokuID.SyoKubun1Code: return 1;
                    case KomokuID.SyoKubun2Code: return 2;
                    case KomokuID.SyoKubun3Code: return 3;
                    case KomokuID.SyoKubun4Code: return 4;
                    case KomokuID.SyoKubun5Code: return 5;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.Key1Enum, "分類項目：毎"));
                }
            }
            set
            {
                // The inverse of the getter table. Setting 3, for example, stores SyoKubun3Code,
                // and reading Key1 back gives 3 again. Any code outside 0 to 5 throws before the
                // field is changed.
                switch (value)
                {
                    case 0: this.Key1Enum = KomokuID.SyoCode; break;
                    case 1: this.Key1Enum = KomokuID.SyoKubun1Code; break;
                    case 2: this.Key1Enum = KomokuID.SyoKubun2Code; break;
                    case 3: this.Key1Enum = KomokuID.SyoKubun3Code; break;
                    case 4: this.Key1Enum = KomokuID.SyoKubun4Code; break;
                    case 5: this.Key1Enum = KomokuID.SyoKubun5Code; break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "分類項目：毎"));
                }
            }
        }
        #endregion

        #region 別項目

        /// <summary>
        /// 項目：分類項目（enum用）
        /// </summary>
        [XmlIgnore]
        internal KomokuID Key2Enum
        {
            get { return this.m_Key2; }
            private set
            {
                this.m_Key2 = value;
            }
        }

        /// <summary>
        /// 項目：別項目
        /// </summary>
        public short Key2
        {
            get
            {
                // This table differs from Key1: 0 means KomokuID.None instead of SyoCode, and 6
                // adds SyuShiresakiCode. So the same short code can stand for different items in
                // different properties.
                switch (this.Key2Enum)
                {
                    case KomokuID.None  : return 0;
                    case KomokuID.SyoKubun1Code: return 1;
                    case KomokuID.SyoKubun2Code: return 2;
                    case KomokuID.SyoKubun3Code: return 3;
                    case KomokuID.SyoKubun4Code: return 4;
                    case KomokuID.SyoKubun5Code: return 5;
                    case KomokuID.SyuShiresakiCode: return 6;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.Key2Enum, "分類項目：別"));
                }
            }
            set 
            {
                // Must stay the exact inverse of the getter above; a code accepted here but
                // missing from the getter would throw when the object is read or serialized.
                switch (value)
                {
                    case 0: this.Key2Enum = KomokuID.None; break;
                    case 1: this.Key2Enum = KomokuID.SyoKubun1Code; break;
                    case 2: this.Key2Enum = KomokuID.SyoKubun2Code; break;
                    case 3: this.Key2Enum = KomokuID.SyoKubun3Code; break;
                    case 4: this.Key2Enum = KomokuID.SyoKubun4Code; break;
                    case 5: this.Key2Enum = KomokuID.SyoKubun5Code; break;
                    case 6: this.Key2Enum = KomokuID.SyuShiresakiCode; break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "分類項目：別"));
                }
            }
        }

        #endregion

        #region 分類項目（別集計指定）

        /// <summary>
        /// 項目：分類項目（enum用）
        /// </summary>
        [XmlIgnore]
        internal KomokuID Key3Enum
        {
            get { return this.m_Key3; }
            private set
            {
                this.m_Key3 = value;
            }
        }


        /// <summary>
        /// 項目：分類項目（別集計指定）
        /// </summary>
        public short Key3
        {
            get
            {
                // Uses the same 0 to 5 table as Key1. Only the label in the error message is
                // different.
                switch (this.Key3Enum)
                {
                    case KomokuID.SyoCode: return 0;
                    case KomokuID.SyoKubun1Code: return 1;
                    case KomokuID.SyoKubun2Code: return 2;
                    case KomokuID.SyoKubun3Code: return 3;
                    case KomokuID.SyoKubun4Code: return 4;
                    case KomokuID.SyoKubun5Code: return 5;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.Key3Enum, "分類項目：別集計指定"));
                }
            }
            set 
            {
                switch (value)
                {
                    case 0: this.Key3Enum = KomokuID.SyoCode; break;
                    case 1: this.Key3Enum = KomokuID.SyoKubun1Code; break;
                    case 2: this.Key3Enum = KomokuID.SyoKubun2Code; break;
                    case 3: this.Key3Enum = KomokuID.SyoKubun3Code; break;
                    case 4: this.Key3Enum = KomokuID.SyoKubun4Code; break;
                    case 5: this.Key3Enum = KomokuID.SyoKubun5Code; break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "分類項目：別集計指定"));
                }
            }
        } 
        #endregion

        #region 表示順

        /// <summary>
        /// 項目：表示順（enum用）
        /// </summary>
        [XmlIgnore]
        internal KomokuID OrderEnum
        {
            get { return this.m_Order; }
            private set { this.m_Order = value; }
        }


        /// <summary>
        /// 項目：表示順
        /// </summary>
        public short Order
        {
            get
            {
                // Only two orders are mapped: JotaiOrder is 0 and ChumonOrder is 1. Any other
                // stored enum value throws when read.
                switch (this.OrderEnum)
                {
                    case KomokuID.JotaiOrder: return 0;
                    case KomokuID.ChumonOrder: return 1;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.OrderEnum, "表示順"));
                }
            }
            set 
            {
                switch (value)
                {
                    case 0: this.OrderEnum = KomokuID.JotaiOrder ; break;
                    case 1: this.OrderEnum = KomokuID.ChumonOrder ; break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }
        #endregion

        #region  倉庫集計

        /// <summary>
        /// 項目： 倉庫集計
        /// </summary>
        [XmlIgnore]
        internal SokoCalcType CalcTypeEnum
        {
            get { return this.m_CalcType; }
            private set { this.m_CalcType = value; }
        }


        /// <summary>
        /// 項目： 倉庫集計
        /// </summary>
        public short CalcType
        {
            get
            {
                // The getter casts the enum straight to short with no table, so the public code
                // equals the enum's numeric value.
                return (short)this.CalcTypeEnum;
            }
            set
            {
                // The code is widened to int and checked against the named members of SokoCalcType
                // before the cast. A number with no named member is rejected here instead of being
                // stored as an unnamed enum value.
                if (!System.Enum.IsDefined(typeof(SokoCalcType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value,  " 倉庫集計"));
                }


                this.CalcTypeEnum = (SokoCalcType)value;
            }
        }

        #endregion

        #region 出力商品

        /// <summary>
        /// 項目： 出力商品
        /// </summary>
        [XmlIgnore]
        internal ZaikoSyohinOutputType SyohinOutputEnum
        {
            get { return this.m_SyohinOutput; }
            private set { this.m_SyohinOutput = value; }
        }


        /// <summary>
        /// 項目： 出力商品
        /// </summary>
        public short SyohinOutput
        {
            get
            {
                // As with CalcType, the public code is just the enum's numeric value.
                return (short)this.SyohinOutputEnum;
            }
            set
            {
                // Same guard as CalcType: only numbers that name a ZaikoSyohinOutputType member
                // are accepted.
                if (!System.Enum.IsDefined(typeof(ZaikoSyohinOutputType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, " 出力商品"));
                }


                this.SyohinOutputEnum = (ZaikoSyohinOutputType)value;
            }
        }

        #endregion

        #region 出力範囲1(From-To)
        /// <summary>
        /// 項目：出力範囲1（enum用）
        /// </summary>
        [XmlIgnore]
        internal KomokuID Hani1Enum
        {
            get { return this.m_Hani1; }
            private set { this.m_Hani1 = value; }
        }

        /// <summary>
        /// 項目：出力範囲1
        /// </summary>
        public short Hani1
        {
            get
            {
                // Uses the KomokuID-to-short overload of ConvertHani, chosen by the argument type.
                // All three ranges share one table, so the ranges stay consistent with one
                // another.
                return ConvertHani(this.Hani1Enum, "出力範囲1");
            }
            set
            {
                // Uses the short-to-KomokuID overload. An invalid code throws with this range's
                // label, and the stored item stays as it was.
                this.Hani1Enum = ConvertHani(value, "出力範囲1");
            }
        }



        /// <summary>
        /// 項目：出力範囲1（範囲指定用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition Hani1Condition
        {
            // Returns the same StringCondition instance that Hani1From and Hani1To modify, so
            // internal callers see the bounds as they were last set.
            get { return this.m_Hani1Condition; }
        }

        /// <summary>
        /// 項目：出力範囲1（From）
        /// </summary>
        public string Hani1From
        {
            // The bounds are not stored in this class. They pass straight through to the condition
            // object built in the constructor.
            get { return this.m_Hani1Condition.From; }
            set { this.m_Hani1Condition.From = value; }
        }
        /// <summary>
        /// 項目：出力範囲1（To）
        /// </summary>
        public string Hani1To
        {
            get { return this.m_Hani1Condition.To; }
            set { this.m_Hani1Condition.To = value; }
        }
        #endregion

        #region 出力範囲2(From-To)
        /// <summary>
        /// 項目：出力範囲2（enum用）
        /// </summary>
        [XmlIgnore]
        internal KomokuID Hani2Enum
        {
            get { return this.m_Hani2; }
            private set { this.m_Hani2 = value; }
        }

        /// <summary>
        /// 項目：出力範囲2
        /// </summary>
        public short Hani2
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
        /// 項目：出力範囲2（範囲指定用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition Hani2Condition
        {
            get { return this.m_Hani2Condition; }
        }
        /// <summary>
        /// 項目：出力範囲2（From）
        /// </summary>
        public string Hani2From
        {
            get { return this.m_Hani2Condition.From; }
            set { this.m_Hani2Condition.From = value; }
        }
        /// <summary>
        /// 項目：出力範囲2（To）
        /// </summary>
        public string Hani2To
        {
            get { return this.m_Hani2Condition.To; }
            set { this.m_Hani2Condition.To = value; }
        }
        #endregion

        #region 出力範囲3(From-To)
        /// <summary>
        /// 項目：出力範囲3（enum用）
        /// </summary>
        [XmlIgnore]
        internal KomokuID Hani3Enum
        {
            get { return this.m_Hani3; }
            private set { this.m_Hani3 = value; }
        }

        /// <summary>
        /// 項目：出力範囲3
        /// </summary>
        public short Hani3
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
        /// 項目：出力範囲3（範囲指定用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition Hani3Condition
        {
            get { return this.m_Hani3Condition; }
        }
        /// <summary>
        /// 項目：出力範囲3（From）
        /// </summary>
        public string Hani3From
        {
            get { return this.m_Hani3Condition.From; }
            set { this.m_Hani3Condition.From = value; }
        }
        /// <summary>
        /// 項目：出力範囲3（To）
        /// </summary>
        public string Hani3To
        {
            get { return this.m_Hani3Condition.To; }
            set { this.m_Hani3Condition.To = value; }
        } 
        #endregion

        #endregion

        #region 項目間変換プロパティ
        /// <summary>
        /// Range table: None is 0, SyoCode 1, SokoCode 2, SyoKubun1Code to SyoKubun5Code 3 to 7,
        /// and SyuShiresakiCode 8. For example, SokoCode gives 2, while in the Key tables 2 would
        /// mean SyoKubun2Code.
        /// </summary>
        private static short ConvertHani(KomokuID komokuD, string haniMei)
        {
            switch (komokuD)
            {
                case KomokuID.None : return 0;
                case KomokuID.SyoCode: return 1;
                case KomokuID.SokoCode: return 2;
                case KomokuID.SyoKubun1Code: return 3;
                case KomokuID.SyoKubun2Code: return 4;
                case KomokuID.SyoKubun3Code: return 5;
                case KomokuID.SyoKubun4Code: return 6;
                case KomokuID.SyoKubun5Code: return 7;
                case KomokuID.SyuShiresakiCode : return 8;
                default:
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", komokuD, haniMei));
            }
        }

        /// <summary>
        /// The exact inverse of the overload above, so a code set and then read back gives the same
        /// number. For example, 8 becomes SyuShiresakiCode and reads back as 8. The two tables must
        /// be edited together.
        /// </summary>
        private static KomokuID ConvertHani(short value, string haniMei)
        {
            switch (value)
            {
                case 0: return KomokuID.None ;
                case 1: return KomokuID.SyoCode ;
                case 2: return KomokuID.SokoCode ;
                case 3: return KomokuID.SyoKubun1Code ;
                case 4: return KomokuID.SyoKubun2Code;
                case 5: return KomokuID.SyoKubun3Code ;
                case 6: return KomokuID.SyoKubun4Code ;
                case 7: return KomokuID.SyoKubun5Code ;
                case 8: return KomokuID.SyuShiresakiCode ;
                default:
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, haniMei));
            }
        } 
        #endregion

        #region 妥当性チェック関係
        /// <summary>
        /// エラー内容を取得します
        /// </summary>
        public string GetInvalidMessage()
        {
            // Returns the text from the most recent Validate call. It is empty before Validate has
            // run and after a call that passes.
            return m_InvalidMessage;
        }

        /// <summary>
        /// パラメータの入力データがすべて正確かどうかを調べます。
        /// </summary>
        /// <returns>入力データが正常な場合はtrue、不正な場合はfalse</returns>
        /// <remarks>入力データが不正な場合、エラーメッセージを<see cref="GetInvalidMessage"/>で取得できるように設定します。</remarks>
        public bool Validate()
        {
            StringBuilder invalidMessage = new StringBuilder();
            // The previous result is cleared first, so a passing run does not leave an earlier
            // error visible.
            m_InvalidMessage = string.Empty;

            // The three ranges are checked independently, with no early return, so the message
            // lists every failing range and not just the first.
            if (!this.m_Hani1Condition.Validate())
            {
                // AppendLine puts each range's message on its own line.
                invalidMessage.AppendLine(this.m_Hani1Condition.GetInvalidMessage());
            }
            if (!this.m_Hani2Condition.Validate())
            {
                invalidMessage.AppendLine(this.m_Hani2Condition.GetInvalidMessage());
            }
            if (!this.m_Hani3Condition.Validate())
            {
                invalidMessage.AppendLine(this.m_Hani3Condition.GetInvalidMessage());
            }

            // Any text collected means at least one range failed. Only in that case is the message
            // stored and false returned.
            if (0 < invalidMessage.Length)
            {
                m_InvalidMessage = invalidMessage.ToString();
                return false;
            }

            return true;
        }
		#endregion

	}
}
