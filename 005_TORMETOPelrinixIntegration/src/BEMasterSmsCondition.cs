/*
 * Holds a set of search criteria that callers fill through public properties and that
 * XmlSerializer can write and read back. The internal condition objects and operator fields are
 * hidden from XML and record which criteria were given. Code-like fields delegate to
 * StringCondition, DateTimeCondition or IntDateCondition objects built once in the constructor,
 * and their public Single, From, To and List properties only read and write those objects.
 * Free-text and enum-backed fields keep their own value plus a WhereQueryOperator that stays None
 * until the first assignment, which switches it to LikeMatchForward or Equal. Enum-backed setters
 * throw at once on an unaccepted number. Validate runs later over the condition objects and text
 * fields, gathers every failure into one message, and GetInvalidMessage returns that message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.ApplicationIntegration;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Instances carry two kinds of state. The first is the value visible to XML through the public
    /// properties. The second is an operator per field that only this class's setters move away
    /// from None. Because of that operator, reading a property alone cannot tell an unset field
    /// from one explicitly set to its default value.
    /// </summary>
    [Serializable]
    public class BEMasterSmsCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region ----- Members -----
        /// <summary>
        /// Backing field for KikakuKataban. It starts empty, so its getter returns an empty string
        /// while KikakuKatabanOperator stays None until the setter runs.
        /// </summary>
        private string m_KikakuKataban = string.Empty;
        /// <summary>
        /// Backing field for Color, with the same empty start and the same None operator until its
        /// setter runs.
        /// </summary>
        private string m_Color = string.Empty;
        /// <summary>
        /// Backing field for Size, with the same empty start and the same None operator until its
        /// setter runs.
        /// </summary>
        private string m_Size = string.Empty;
        /// <summary>
        /// Backing field for Comment, with the same empty start and the same None operator until
        /// its setter runs.
        /// </summary>
        private string m_Comment = string.Empty;
        /// <summary>
        /// Written only by Validate, which clears it first. It stays empty until Validate has run,
        /// and it is empty again after any call that finds no fault.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region  ----- Constructors -----
        /// <summary>コンストラクタ</summary>
        public BEMasterSmsCondition()
        {
            // インスタンス生成時のデフォルト値を設定。
            BEVersion = 1;

            // 通常検索条件
            this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            // Each condition field is assigned here and nowhere else, and no property replaces it.
            // The public properties below dereference these objects directly, so they depend on
            // this constructor having run, as it does when XmlSerializer builds the object through
            // the parameterless constructor.
            this.m_SyohinCode2Condition = new StringCondition(20, "商品コード２");
            this.m_SyohinCode3Condition = new StringCondition(20, "商品コード３");
            // All five SyohinKubun conditions share the same arguments apart from the caption, so
            // they are built the same way and checked the same way in Validate.
            this.m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");
            this.m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");
            this.m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");
            this.m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");
            this.m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");
            this.m_SyuShiresakiCondition = new StringCondition(13, "主仕入先");
            // The date-range condition takes only a caption. The caption comes from the
            // KosinbiCaption constant declared beside its properties, which is why a const can be
            // used here.
            this.m_KosinbiCondition = new DateTimeCondition(KosinbiCaption);
            // The two IntDateCondition objects are read and written through their _Int members, so
            // callers deal in plain int values rather than dates.
            this.m_YukoKikanKaishiCondition = new IntDateCondition("有効期間開始");
            this.m_YukoKikanSyuryoCondition = new IntDateCondition("有効期間終了");
        }
        #endregion

        #region  ----- BE version -----
        /// <summary>[RW] BEバージョン。</summary>
        public int BEVersion { get; set; }
        #endregion

        #region  ----- 商品コード -----
        /// <summary>商品コード 通常検索条件</summary>
        private StringCondition m_SyohinCodeCondition;

        /// <summary>[RO] 商品コード 通常検索条件</summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            // Returns the condition object itself, kept out of XML, so code in this assembly can
            // reach all its parts at once. The public properties below are the XML-visible view of
            // that same object.
            get { return this.m_SyohinCodeCondition; }
        }

        /// <summary>[RW] 商品コード 単一</summary>
        public string SyohinCode
        {
            // No check is made here. The value goes straight into the condition object, and
            // Validate later asks that object whether its parts are consistent.
            get { return this.m_SyohinCodeCondition.Single; }
            set { this.m_SyohinCodeCondition.Single = value; }
        }

        /// <summary>[RW] 商品コード 範囲開始</summary>
        public string SyohinCodeFrom
        {
            // The range start is forwarded to the same object as Single, so Single, From and To of
            // one field all live in m_SyohinCodeCondition.
            get { return this.m_SyohinCodeCondition.From; }
            set { this.m_SyohinCodeCondition.From = value; }
        }

        /// <summary>[RW] 商品コード 範囲終了</summary>
        public string SyohinCodeTo
        {
            // The range end is forwarded unchecked, the same as the start.
            get { return this.m_SyohinCodeCondition.To; }
            set { this.m_SyohinCodeCondition.To = value; }
        }

        /// <summary>[RW] 商品コード リスト</summary>
        [XmlArrayItem("SyohinCode")]
        public List<string> SyohinCodeList
        {
            // Reads and replaces the condition object's own List. XmlArrayItem names each
            // serialized element SyohinCode. Among the string conditions in this class, only
            // SyohinCode exposes a list form.
            get { return this.m_SyohinCodeCondition.List; }
            set { this.m_SyohinCodeCondition.List = value; }
        }

        #endregion

        #region  ----- 商品名 -----
        /// <summary>商品名 通常検索条件</summary>
        /// <remarks>文字列条件で、先頭文字から検索が基本のため、通常検索条件ではない。</remarks>
        private string m_SyohinMei = string.Empty;
        /// <summary>商品名 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator;
        /// <summary>[RW] 商品名</summary>
        public string SyohinMei
        {
            // Never returns null. A null backing field reads as an empty string.
            get { return this.m_SyohinMei ?? string.Empty; }
            set
            {
                // Null becomes an empty string and trailing spaces are cut. For example, "ABC  "
                // is stored as "ABC", and "  ABC" keeps its leading spaces.
                this.m_SyohinMei = (value ?? string.Empty).TrimEnd();
                // The first assignment switches the operator from None to LikeMatchForward, even
                // when it stores an empty string. If the operator is already non-None, whether
                // from an earlier assignment or from internal code, it is left as it is.
                if (this.SyohinMeiOperator == WhereQueryOperator.None)
                    this.SyohinMeiOperator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region  ----- 商品名２ -----
        /// <summary>商品名２ 通常検索条件</summary>
        /// <remarks>文字列条件で、先頭文字から検索が基本のため、通常検索条件ではない。</remarks>
        private string m_SyohinMei2 = string.Empty;
        /// <summary>商品名２ 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMei2Operator;
        /// <summary>[RW] 商品名２</summary>
        public string SyohinMei2
        {
            // Follows the same null-to-empty reading as SyohinMei.
            get { return this.m_SyohinMei2 ?? string.Empty; }
            set
            {
                // Applies the same trim and null handling as SyohinMei. The stored text never ends
                // in spaces.
                this.m_SyohinMei2 = (value ?? string.Empty).TrimEnd();
                // Follows the same first-assignment rule, so SyohinMei2Operator is set to
                // LikeMatchForward once and is not reset by later assignments.
                if (this.SyohinMei2Operator == WhereQueryOperator.None)
                    this.SyohinMei2Operator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region  ----- 商品コード２ -----
        /// <summary>商品コード２ 通常検索条件</summary>
        private StringCondition m_SyohinCode2Condition;
        /// <summary>[RO] 商品コード２ 通常検索条件</summary>
        [XmlIgnore]
        internal StringCondition SyohinCode2Condition
        {
            // Exposes the condition object, following the same delegation pattern as SyohinCode
            // but without a list property.
            get { return this.m_SyohinCode2Condition; }
        }
        /// <summary>[RW] 商品コード２ 単一</summary>
        public string SyohinCode2
        {
            // Forwards to the SyohinCode2 condition object without any check.
            get { return this.m_SyohinCode2Condition.Single; }
            set { this.m_SyohinCode2Condition.Single = value; }
        }

        /// <summary>[RW] 商品コード２ 範囲開始</summary>
        public string SyohinCode2From
        {
            get { return this.m_SyohinCode2Condition.From; }
            set { this.m_SyohinCode2Condition.From = value; }
        }

        /// <summary>[RW] 商品コード２ 範囲終了</summary>
        public string SyohinCode2To
        {
            get { return this.m_SyohinCode2Condition.To; }
            set { this.m_SyohinCode2Condition.To = value; }
        }
        #endregion

        #region  ----- 商品コード３ -----
        /// <summary>商品コード３ 通常検索条件</summary>
        private StringCondition m_SyohinCode3Condition;
        /// <summary>[RO] 商品コード３ 通常検索条件</summary>
        [XmlIgnore]
        internal StringCondition SyohinCode3Condition
        {
            // Exposes the condition object, following the same delegation pattern as SyohinCode2.
            get { return this.m_SyohinCode3Condition; }
        }
        /// <summary>[RW] 商品コード３ 単一</summary>
        public string SyohinCode3
        {
            // Forwards to the SyohinCode3 condition object without any check.
            get { return this.m_SyohinCode3Condition.Single; }
            set { this.m_SyohinCode3Condition.Single = value; }
        }

        /// <summary>[RW] 商品コード３ 範囲開始</summary>
        public string SyohinCode3From
        {
            get { return this.m_SyohinCode3Condition.From; }
            set { this.m_SyohinCode3Condition.From = value; }
        }

        /// <summary>[RW] 商品コード３ 範囲終了</summary>
        public string SyohinCode3To
        {
            get { return this.m_SyohinCode3Condition.To; }
            set { this.m_SyohinCode3Condition.To = value; }
        }
        #endregion

        #region  ----- 商品区分１ -----
        /// <summary>商品区分１ 通常検索条件</summary>
        private StringCondition m_SyohinKubun1Condition;
        /// <summary>[RO] 商品区分１ 通常検索条件</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun1Condition
        {
            // The five SyohinKubun regions repeat one pattern: an internal accessor for the
            // condition object and public Single, From and To properties that forward to it.
            get { return this.m_SyohinKubun1Condition; }
        }
        /// <summary>[RW] 商品区分１ 単一</summary>
        public string SyohinKubun1
        {
            // Forwards to the SyohinKubun1 condition object without any check.
            get { return this.m_SyohinKubun1Condition.Single; }
            set { this.m_SyohinKubun1Condition.Single = value; }
        }

        /// <summary>[RW] 商品区分１ 範囲開始</summary>
        public string SyohinKubun1From
        {
            get { return this.m_SyohinKubun1Condition.From; }
            set { this.m_SyohinKubun1Condition.From = value; }
        }

        /// <summary>[RW] 商品区分１ 範囲終了</summary>
        public string SyohinKubun1To
        {
            get { return this.m_SyohinKubun1Condition.To; }
            set { this.m_SyohinKubun1Condition.To = value; }
        }
        #endregion

        #region  ----- 商品区分２ -----
        /// <summary>商品区分２ 通常検索条件</summary>
        private StringCondition m_SyohinKubun2Condition;
        /// <summary>[RO] 商品区分２ 通常検索条件</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun2Condition
        {
            // Exposes the condition object for SyohinKubun2, using the same pattern.
            get { return this.m_SyohinKubun2Condition; }
        }
        /// <summary>[RW] 商品区分２ 単一</summary>
        public string SyohinKubun2
        {
            get { return this.m_SyohinKubun2Condition.Single; }
            set { this.m_SyohinKubun2Condition.Single = value; }
        }

        /// <summary>[RW] 商品区分２ 範囲開始</summary>
        public string SyohinKubun2From
        {
            get { return this.m_SyohinKubun2Condition.From; }
            set { this.m_SyohinKubun2Condition.From = value; }
        }

        /// <summary>[RW] 商品区分２ 範囲終了</summary>
        public string SyohinKubun2To
        {
            get { return this.m_SyohinKubun2Condition.To; }
            set { this.m_SyohinKubun2Condition.To = value; }
        }
        #endregion

        #region  ----- 商品区分３ -----
        /// <summary>商品区分３ 通常検索条件</summary>
        private StringCondition m_SyohinKubun3Condition;
        /// <summary>[RO] 商品区分３ 通常検索条件</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun3Condition
        {
            // Exposes the condition object for SyohinKubun3, using the same pattern.
            get { return this.m_SyohinKubun3Condition; }
        }
        /// <summary>[RW] 商品区分３ 単一</summary>
        public string SyohinKubun3
        {
            get { return this.m_SyohinKubun3Condition.Single; }
            set { this.m_SyohinKubun3Condition.Single = value; }
        }

        /// <summary>[RW] 商品区分３ 範囲開始</summary>
        public string SyohinKubun3From
        {
            get { return this.m_SyohinKubun3Condition.From; }
            set { this.m_SyohinKubun3Condition.From = value; }
        }

        /// <summary>[RW] 商品区分３ 範囲終了</summary>
        public string SyohinKubun3To
        {
            get { return this.m_SyohinKubun3Condition.To; }
            set { this.m_SyohinKubun3Condition.To = value; }
        }
        #endregion

        #region  ----- 商品区分４ -----
        /// <summary>商品区分４ 通常検索条件</summary>
        private StringCondition m_SyohinKubun4Condition;
        /// <summary>[RO] 商品区分４ 通常検索条件</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun4Condition
        {
            // Exposes the condition object for SyohinKubun4, using the same pattern.
            get { return this.m_SyohinKubun4Condition; }
        }
        /// <summary>[RW] 商品区分４ 単一</summary>
        public string SyohinKubun4
        {
            get { return this.m_SyohinKubun4Condition.Single; }
            set { this.m_SyohinKubun4Condition.Single = value; }
        }

        /// <summary>[RW] 商品区分４ 範囲開始</summary>
        public string SyohinKubun4From
        {
            get { return this.m_SyohinKubun4Condition.From; }
            set { this.m_SyohinKubun4Condition.From = value; }
        }

        /// <summary>[RW] 商品区分４ 範囲終了</summary>
        public string SyohinKubun4To
        {
            get { return this.m_SyohinKubun4Condition.To; }
            set { this.m_SyohinKubun4Condition.To = value; }
        }
        #endregion

        #region  ----- 商品区分５ -----
        /// <summary>商品区分５ 通常検索条件</summary>
        private StringCondition m_SyohinKubun5Condition;
        /// <summary>[RO] 商品区分５ 通常検索条件</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun5Condition
        {
            // Exposes the condition object for SyohinKubun5, using the same pattern.
            get { return this.m_SyohinKubun5Condition; }
        }
        /// <summary>[RW] 商品区分５ 単一</summary>
        public string SyohinKubun5
        {
            get { return this.m_SyohinKubun5Condition.Single; }
            set { this.m_SyohinKubun5Condition.Single = value; }
        }

        /// <summary>[RW] 商品区分５ 範囲開始</summary>
        public string SyohinKubun5From
        {
            get { return this.m_SyohinKubun5Condition.From; }
            set { this.m_SyohinKubun5Condition.From = value; }
        }

        /// <summary>[RW] 商品区分５ 範囲終了</summary>
        public string SyohinKubun5To
        {
            get { return this.m_SyohinKubun5Condition.To; }
            set { this.m_SyohinKubun5Condition.To = value; }
        }
        #endregion

        #region  ----- 主仕入先 -----
        /// <summary>主仕入先 通常検索条件</summary>
        private StringCondition m_SyuShiresakiCondition;
        /// <summary>[RO] 主仕入先 通常検索条件</summary>
        [XmlIgnore]
        internal StringCondition SyuShiresakiCondition
        {
            // Exposes the condition object for SyuShiresaki, using the same pattern.
            get { return this.m_SyuShiresakiCondition; }
        }
        /// <summary>[RW] 主仕入先 単一</summary>
        public string SyuShiresaki
        {
            // Forwards to the SyuShiresaki condition object without any check. Validate reports
            // any inconsistency later.
            get { return this.m_SyuShiresakiCondition.Single; }
            set { this.m_SyuShiresakiCondition.Single = value; }
        }

        /// <summary>[RW] 主仕入先 範囲開始</summary>
        public string SyuShiresakiFrom
        {
            get { return this.m_SyuShiresakiCondition.From; }
            set { this.m_SyuShiresakiCondition.From = value; }
        }

        /// <summary>[RW] 主仕入先 範囲終了</summary>
        public string SyuShiresakiTo
        {
            get { return this.m_SyuShiresakiCondition.To; }
            set { this.m_SyuShiresakiCondition.To = value; }
        }
        #endregion

        #region  ----- システム区分 -----
        /// <summary>[RW] システム区分</summary>
        private SystemType m_SystemKubun;
        /// <summary>システム区分 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator SystemKubunOperator;
        /// <summary>[RO] システム区分(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal SystemType SystemKubunEnum
        {
            // Before any assignment this returns SystemType's zero value while the operator is
            // still None. The operator, not the value, shows whether SystemKubun was given.
            get { return this.m_SystemKubun; }
            // Private, so only the checked short setter reaches it. The first assignment turns the
            // operator from None to Equal, and later assignments change only the value.
            private set { this.m_SystemKubun = value; if (this.SystemKubunOperator == WhereQueryOperator.None) this.SystemKubunOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] システム区分</summary>
        public short SystemKubun
        {
            // The cast to short lets the enum travel through XML as a plain number.
            get { return (short)this.SystemKubunEnum; }
            set
            {
                // Checks the number against SystemType's defined members. An undefined number
                // throws TormetoIntegratedException before anything is stored, leaving both field
                // and operator unchanged.
                if (!Enum.IsDefined(typeof(SystemType), (int)value))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "システム区分"));

                // Reached only for a defined value. Unlike MasterKubun, zero or any other defined
                // number is stored with no sentinel check.
                this.SystemKubunEnum = (SystemType)value;
            }
        }
        #endregion

        #region  ----- マスター区分 -----
        /// <summary>[RW] マスター区分</summary>
        MasterType m_MasterKubun = (MasterType)(-1);
        /// <summary>マスター区分 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator MasterKubunOperator;
        /// <summary>[RO] マスター区分(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal MasterType MasterKubunEnum
        {
            // Reads -1 until a valid value is accepted. The setter never stores -1, because that
            // input either returns early or throws.
            get { return this.m_MasterKubun; }
            private set
            {
                this.m_MasterKubun = value;
                if (this.MasterKubunOperator == WhereQueryOperator.None)
                    this.MasterKubunOperator = WhereQueryOperator.Equal;
            }
        }
        /// <summary>[RW] マスター区分</summary>
        public short MasterKubun
        {
            // A caller that never assigned MasterKubun reads back -1 rather than MasterType's zero
            // value.
            get { return (short)this.MasterKubunEnum; }
            set
            {
                // -1 serves as the "not valid" marker. Any input that is not a defined MasterType
                // stays at -1 and is rejected, except that -1 on a field never set leaves it unset.
                if (value == -1 && this.MasterKubunOperator == WhereQueryOperator.None)
                    return;
                // Assigning -1 after a valid value has already set the operator to Equal does not
                // return early. It reaches the check below and throws.
                var enumValue = (MasterType)(-1);
                if (Enum.IsDefined(typeof(MasterType), (int)value))
                    enumValue = (MasterType)value;
                // A number that MasterType does not define also lands here and throws, whatever
                // the current operator is.
                if (enumValue == (MasterType)(-1))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));

                // Reached only for a defined value other than -1. On first use this also switches
                // MasterKubunOperator to Equal.
                this.MasterKubunEnum = enumValue;
            }
        }
        #endregion

        #region  ----- 在庫管理 -----
        /// <summary>[RW] 在庫管理</summary>
        private RevOnOffType m_ZaikoKanri;
        /// <summary>在庫管理 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator ZaikoKanriOperator;
        /// <summary>[RO] 在庫管理(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal RevOnOffType ZaikoKanriEnum
        {
            // Starts at RevOnOffType's zero value with the operator None. The private setter
            // switches the operator to Equal on the first accepted value.
            get { return this.m_ZaikoKanri; }
            private set { this.m_ZaikoKanri = value; if (this.ZaikoKanriOperator == WhereQueryOperator.None) this.ZaikoKanriOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] 在庫管理</summary>
        public short ZaikoKanri
        {
            // Cast to short so the value serializes as a number.
            get { return (short)this.ZaikoKanriEnum; }
            set
            {
                // An undefined number throws before anything is stored. There is no sentinel here,
                // so every defined value, including zero, is accepted.
                if (!Enum.IsDefined(typeof(RevOnOffType), (int)value))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "在庫管理"));

                // Reached only after the check passes, so ZaikoKanriEnum never holds an undefined
                // value set through this property.
                this.ZaikoKanriEnum = (RevOnOffType)value;
            }
        }
        #endregion

        #region  ----- 実績管理 -----
        /// <summary>[RW] 実績管理</summary>
        private RevOnOffType m_JissekiKanri;
        /// <summary>実績管理 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator JissekiKanriOperator;
        /// <summary>[RO] 実績管理(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal RevOnOffType JissekiKanriEnum
        {
            // Follows the same rule as ZaikoKanri: zero value and None operator until the first
            // accepted assignment.
            get { return this.m_JissekiKanri; }
            private set { this.m_JissekiKanri = value; if (this.JissekiKanriOperator == WhereQueryOperator.None) this.JissekiKanriOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] 実績管理</summary>
        public short JissekiKanri
        {
            get { return (short)this.JissekiKanriEnum; }
            set
            {
                // Uses the same IsDefined check as ZaikoKanri. A failure throws and leaves field
                // and operator untouched.
                if (!Enum.IsDefined(typeof(RevOnOffType), (int)value))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "実績管理"));

                // Stores the value and, on first use, sets the operator to Equal.
                this.JissekiKanriEnum = (RevOnOffType)value;
            }
        }
        #endregion

        #region  ----- 税区分 -----
        /// <summary>[RW] 税区分</summary>
        private TaxKbn m_ZeiKubun;
        /// <summary>税区分 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator ZeiKubunOperator;
        /// <summary>[RO] 税区分(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal TaxKbn ZeiKubunEnum
        {
            // Follows the same rule for TaxKbn: zero value and None operator until the first
            // accepted assignment.
            get { return this.m_ZeiKubun; }
            private set { this.m_ZeiKubun = value; if (this.ZeiKubunOperator == WhereQueryOperator.None) this.ZeiKubunOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] 税区分</summary>
        public short ZeiKubun
        {
            get { return (short)this.ZeiKubunEnum; }
            set
            {
                // An undefined TaxKbn number throws before anything is stored.
                if (!Enum.IsDefined(typeof(TaxKbn), (int)value))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税区分"));

                this.ZeiKubunEnum = (TaxKbn)value;
            }
        }
        #endregion

        #region  ----- 税込区分 -----
        /// <summary>[RW] 税込区分</summary>
        private TaxType m_ZeikomiKubun;
        /// <summary>税込区分 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator ZeikomiKubunOperator;
        /// <summary>[RO] 税込区分(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal TaxType ZeikomiKubunEnum
        {
            // Follows the same rule for TaxType: zero value and None operator until the first
            // accepted assignment.
            get { return this.m_ZeikomiKubun; }
            private set { this.m_ZeikomiKubun = value; if (this.ZeikomiKubunOperator == WhereQueryOperator.None) this.ZeikomiKubunOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] 税込区分</summary>
        public short ZeikomiKubun
        {
            get { return (short)this.ZeikomiKubunEnum; }
            set
            {
                // An undefined TaxType number throws before anything is stored.
                if (!Enum.IsDefined(typeof(TaxType), (int)value))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分"));

                this.ZeikomiKubunEnum = (TaxType)value;
            }
        }
        #endregion

        #region  ----- 単価小数桁 -----
        /// <summary>[RW] 単価小数桁</summary>
        private Digit m_TankaKeta;
        /// <summary>単価小数桁 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator TankaKetaOperator;
        /// <summary>[RO] 単価小数桁(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal Digit TankaKetaEnum
        {
            // Starts at Digit's zero value with the operator None. Only the checked setter below
            // can change it.
            get { return this.m_TankaKeta; }
            private set { this.m_TankaKeta = value; if (this.TankaKetaOperator == WhereQueryOperator.None) this.TankaKetaOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] 単価小数桁</summary>
        public short TankaKeta
        {
            // Cast to short so the value serializes as a number.
            get { return (short)this.TankaKetaEnum; }
            set
            {
                // -1 is the "no match" marker. It remains only when Digit does not define the
                // input.
                var enumValue = (Digit)(-1);
                if (Enum.IsDefined(typeof(Digit), (int)value))
                    enumValue = (Digit)value;
                // The check compares against -1 instead of reusing the IsDefined result, so an
                // input of -1 is refused even if Digit defines it. Unlike MasterKubun, there is no
                // early return for -1, and that input always throws.
                if (enumValue == (Digit)(-1))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));

                // Reached only for a defined value other than -1. On first use it sets
                // TankaKetaOperator to Equal.
                this.TankaKetaEnum = enumValue;
            }
        }
        #endregion

        #region  ----- 数量小数桁 -----
        /// <summary>[RW] 数量小数桁</summary>
        private Digit m_SuryoKeta;
        /// <summary>数量小数桁 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator SuryoKetaOperator;
        /// <summary>[RO] 数量小数桁(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal Digit SuryoKetaEnum
        {
            // Follows the same rule as TankaKeta: zero value and None operator until the first
            // accepted assignment.
            get { return this.m_SuryoKeta; }
            private set { this.m_SuryoKeta = value; if (this.SuryoKetaOperator == WhereQueryOperator.None) this.SuryoKetaOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] 数量小数桁</summary>
        public short SuryoKeta
        {
            get { return (short)this.SuryoKetaEnum; }
            set
            {
                // Uses the same -1 marker as TankaKeta, kept only when Digit does not define the
                // input.
                var enumValue = (Digit)(-1);
                if (Enum.IsDefined(typeof(Digit), (int)value))
                    enumValue = (Digit)value;
                // As with TankaKeta, both an undefined input and an input of -1 throw here.
                if (enumValue == (Digit)(-1))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));

                this.SuryoKetaEnum = enumValue;
            }
        }
        #endregion

        #region  ----- 規格・型番 -----
        /// <summary>規格・型番 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator KikakuKatabanOperator;
        /// <summary>[RW] 規格・型番</summary>
        public string KikakuKataban
        {
            // Never returns null. A null backing field reads as an empty string.
            get { return this.m_KikakuKataban ?? string.Empty; }
            set
            {
                // Null becomes empty and trailing spaces are cut before storing.
                this.m_KikakuKataban = (value ?? string.Empty).TrimEnd();
                // Only the first assignment sets LikeMatchForward. Later assignments keep whatever
                // operator is already in place.
                if (this.KikakuKatabanOperator == WhereQueryOperator.None)
                    this.KikakuKatabanOperator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region  ----- 色 -----
        /// <summary>色 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator ColorOperator;
        /// <summary>[RW] 色</summary>
        public string Color
        {
            // Follows the same null-to-empty reading as KikakuKataban.
            get { return this.m_Color ?? string.Empty; }
            set
            {
                // Applies the same trim and null handling as the other free-text fields.
                this.m_Color = (value ?? string.Empty).TrimEnd();
                if (this.ColorOperator == WhereQueryOperator.None)
                    this.ColorOperator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region  ----- ｻｲｽﾞ -----
        /// <summary>ｻｲｽﾞ 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator SizeOperator;
        /// <summary>[RW] ｻｲｽﾞ</summary>
        public string Size
        {
            // Follows the same null-to-empty reading as KikakuKataban.
            get { return this.m_Size ?? string.Empty; }
            set
            {
                // Applies the same trim and null handling. The stored text never ends in spaces.
                this.m_Size = (value ?? string.Empty).TrimEnd();
                if (this.SizeOperator == WhereQueryOperator.None)
                    this.SizeOperator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region  ----- 使用区分 -----
        /// <summary>[RW] 使用区分</summary>
        private PermissionType m_ShiyoKubun;
        /// <summary>使用区分 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator ShiyoKubunOperator;
        /// <summary>[RO] 使用区分(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum
        {
            // Starts at PermissionType's zero value with the operator None until the first
            // accepted assignment.
            get { return this.m_ShiyoKubun; }
            private set { this.m_ShiyoKubun = value; if (this.ShiyoKubunOperator == WhereQueryOperator.None) this.ShiyoKubunOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] 使用区分</summary>
        public short ShiyoKubun
        {
            get { return (short)this.ShiyoKubunEnum; }
            set
            {
                // An undefined PermissionType number throws before anything is stored.
                if (!Enum.IsDefined(typeof(PermissionType), (int)value))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));

                this.ShiyoKubunEnum = (PermissionType)value;
            }
        }
        #endregion

        #region  ----- 登録変更期間 -----
        /// <summary>登録変更期間 表示部分</summary>
        const string KosinbiCaption = "登録変更期間";

        /// <summary>登録変更期間</summary>
        private DateTimeCondition m_KosinbiCondition;
        /// <summary>[RO] 登録変更期間</summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition
        {
            // Exposes the date-range object. It has no single-value property, only From and To.
            get { return this.m_KosinbiCondition; }
        }
        /// <summary>[RW] 登録変更期間 範囲開始</summary>
        public DateTime KosinbiFrom
        {
            // DateTime values pass straight into the DateTimeCondition. Validate later asks that
            // object whether the range is consistent.
            get { return this.m_KosinbiCondition.From; }
            set { this.m_KosinbiCondition.From = value; }
        }
        /// <summary>[RW] 登録変更期間 範囲終了</summary>
        public DateTime KosinbiTo
        {
            // The range end is forwarded unchecked, the same as the start.
            get { return this.m_KosinbiCondition.To; }
            set { this.m_KosinbiCondition.To = value; }
        }
        #endregion

        #region  ----- 入数小数桁 -----
        /// <summary>[RW] 入数小数桁</summary>
        private Digit m_IrisuKeta;
        /// <summary>入数小数桁 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator IrisuKetaOperator;
        /// <summary>[RO] 入数小数桁(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal Digit IrisuKetaEnum
        {
            // Follows the same rule as TankaKeta: zero value and None operator until the first
            // accepted assignment.
            get { return this.m_IrisuKeta; }
            private set { this.m_IrisuKeta = value; if (this.IrisuKetaOperator == WhereQueryOperator.None) this.IrisuKetaOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] 入数小数桁</summary>
        public short IrisuKeta
        {
            get { return (short)this.IrisuKetaEnum; }
            set
            {
                // Uses the same -1 marker as TankaKeta.
                var enumValue = (Digit)(-1);
                if (Enum.IsDefined(typeof(Digit), (int)value))
                    enumValue = (Digit)value;
                // An undefined input and an input of -1 both throw here.
                if (enumValue == (Digit)(-1))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));

                this.IrisuKetaEnum = enumValue;
            }
        }
        #endregion

        #region  ----- 箱数小数桁 -----
        /// <summary>[RW] 箱数小数桁</summary>
        private Digit m_HakosuKeta;
        /// <summary>箱数小数桁 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator HakosuKetaOperator;
        /// <summary>[RO] 箱数小数桁(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal Digit HakosuKetaEnum
        {
            // Follows the same rule as TankaKeta: zero value and None operator until the first
            // accepted assignment.
            get { return this.m_HakosuKeta; }
            private set { this.m_HakosuKeta = value; if (this.HakosuKetaOperator == WhereQueryOperator.None) this.HakosuKetaOperator = WhereQueryOperator.Equal; }
        }
        /// <summary>[RW] 箱数小数桁</summary>
        public short HakosuKeta
        {
            get { return (short)this.HakosuKetaEnum; }
            set
            {
                // Uses the same -1 marker as TankaKeta.
                var enumValue = (Digit)(-1);
                if (Enum.IsDefined(typeof(Digit), (int)value))
                    enumValue = (Digit)value;
                // An undefined input and an input of -1 both throw here.
                if (enumValue == (Digit)(-1))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));

                this.HakosuKetaEnum = enumValue;
            }
        }
        #endregion

        #region  ----- 数量端数 -----
        /// <summary>[RW] 数量端数</summary>
        FractionRoundType m_SuryoHasu = (FractionRoundType)3;
        /// <summary>数量端数 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator SuryoHasuOperator;
        /// <summary>[RO] 数量端数(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal FractionRoundType SuryoHasuEnum
        {
            // Reads 3 until a value is accepted. The setter never stores 3, because that input
            // either returns early or throws.
            get { return this.m_SuryoHasu; }
            private set
            {
                this.m_SuryoHasu = value;
                if (this.SuryoHasuOperator == WhereQueryOperator.None)
                    this.SuryoHasuOperator = WhereQueryOperator.Equal;
            }
        }
        /// <summary>[RW] 数量端数</summary>
        public short SuryoHasu
        {
            // A caller that never assigned SuryoHasu reads back 3, not FractionRoundType's zero
            // value.
            get { return (short)this.SuryoHasuEnum; }
            set
            {
                // The initial 3 marks the input as not valid. It is replaced only when the value
                // is defined in FractionRoundType. Assigning 3 to a field never set leaves it unset.
                if (value == 3 && this.SuryoHasuOperator == WhereQueryOperator.None)
                    return;
                var enumValue = (FractionRoundType)3;
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                    enumValue = (FractionRoundType)value;
                // Otherwise input equal to 3 is rejected, whether or not FractionRoundType defines
                // it. For example, assigning 3 to a field already set throws, and so does assigning any undefined value.
                if (enumValue == (FractionRoundType)3)
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量端数"));

                // Reached only for a defined value other than 3. The first such assignment
                // switches SuryoHasuOperator to Equal.
                this.SuryoHasuEnum = enumValue;
            }
        }
        #endregion

        #region  ----- 有効期間開始 -----
        /// <summary>有効期間開始</summary>
        private IntDateCondition m_YukoKikanKaishiCondition;
        /// <summary>[RO] 有効期間開始</summary>
        [XmlIgnore]
        internal IntDateCondition YukoKikanKaishiCondition
        {
            // Exposes the IntDateCondition holding the single value and range for YukoKikanKaishi.
            get { return this.m_YukoKikanKaishiCondition; }
        }
        /// <summary>[RW] 有効期間開始 単一</summary>
        public int YukoKikanKaishi
        {
            // Forwards the int unchecked. Validate later asks the condition object about
            // consistency.
            get { return this.m_YukoKikanKaishiCondition.Single_Int; }
            set { this.m_YukoKikanKaishiCondition.Single_Int = value; }
        }
        /// <summary>[RW] 有効期間開始 範囲開始</summary>
        public int YukoKikanKaishiFrom
        {
            // The range start goes into the same object as the single value.
            get { return this.m_YukoKikanKaishiCondition.From_Int; }
            set { this.m_YukoKikanKaishiCondition.From_Int = value; }
        }
        /// <summary>[RW] 有効期間開始 範囲終了</summary>
        public int YukoKikanKaishiTo
        {
            get { return this.m_YukoKikanKaishiCondition.To_Int; }
            set { this.m_YukoKikanKaishiCondition.To_Int = value; }
        }
        #endregion

        #region  ----- 有効期間終了 -----
        /// <summary>有効期間終了</summary>
        private IntDateCondition m_YukoKikanSyuryoCondition;
        /// <summary>[RO] 有効期間終了</summary>
        [XmlIgnore]
        internal IntDateCondition YukoKikanSyuryoCondition
        {
            // Exposes the IntDateCondition holding the single value and range for YukoKikanSyuryo.
            get { return this.m_YukoKikanSyuryoCondition; }
        }
        /// <summary>[RW] 有効期間終了 単一</summary>
        public int YukoKikanSyuryo
        {
            // Forwards the int unchecked to the condition object, the same as YukoKikanKaishi.
            get { return this.m_YukoKikanSyuryoCondition.Single_Int; }
            set { this.m_YukoKikanSyuryoCondition.Single_Int = value; }
        }
        /// <summary>[RW] 有効期間終了 範囲開始</summary>
        public int YukoKikanSyuryoFrom
        {
            get { return this.m_YukoKikanSyuryoCondition.From_Int; }
            set { this.m_YukoKikanSyuryoCondition.From_Int = value; }
        }
        /// <summary>[RW] 有効期間終了 範囲終了</summary>
        public int YukoKikanSyuryoTo
        {
            get { return this.m_YukoKikanSyuryoCondition.To_Int; }
            set { this.m_YukoKikanSyuryoCondition.To_Int = value; }
        }
        #endregion

        #region  ----- ロット管理 -----
        /// <summary>[RW] ロット管理</summary>
        RevOnOffType m_LotKanri = (RevOnOffType)1;
        /// <summary>ロット管理 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator LotKanriOperator;
        /// <summary>[RO] ロット管理(enum)</summary>
        /// <remarks>初期化中に値が設定されないように気を付けること</remarks>
        [XmlIgnore]
        internal RevOnOffType LotKanriEnum
        {
            // Unlike the other RevOnOffType fields, this starts at 1 rather than the zero value.
            // The getter therefore reads 1 while the operator is still None.
            get { return this.m_LotKanri; }
            private set
            {
                this.m_LotKanri = value;
                if (this.LotKanriOperator == WhereQueryOperator.None)
                    this.LotKanriOperator = WhereQueryOperator.Equal;
            }
        }
        /// <summary>[RW] ロット管理</summary>
        public short LotKanri
        {
            // Cast to short so the value serializes as a number.
            get { return (short)this.LotKanriEnum; }
            set
            {
                // Uses no sentinel. An input of 1 is accepted like any defined value, and an
                // undefined number throws before anything is stored.
                if (!Enum.IsDefined(typeof(RevOnOffType), (int)value))
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "ロット管理"));

                // The first accepted value switches LotKanriOperator to Equal, including an
                // assignment of 1 that leaves the stored value unchanged.
                this.LotKanriEnum = (RevOnOffType)value;
            }
        }
        #endregion

        #region  ----- コメント -----
        /// <summary>コメント 検索演算子</summary>
        [XmlIgnore]
        internal WhereQueryOperator CommentOperator;
        /// <summary>[RW] コメント</summary>
        public string Comment
        {
            // Never returns null. A null backing field reads as an empty string.
            get { return this.m_Comment ?? string.Empty; }
            set
            {
                // Applies the same trim and null handling as the other free-text fields.
                this.m_Comment = (value ?? string.Empty).TrimEnd();
                // Only the first assignment sets LikeMatchForward. Later assignments keep the
                // current operator.
                if (this.CommentOperator == WhereQueryOperator.None)
                    this.CommentOperator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region  ----- Validate Method -----
        /// <summary>不正なプロパティ情報を取得する。</summary>
        /// <returns>不正なプロパティ情報。</returns>
        public string GetInvalidMessage()
        {
            // Returns the lines gathered by the last Validate call, each ending with a line break.
            // Calling it before Validate returns an empty string.
            return this.m_InvalidMessage;
        }

        /// <summary>プロパティの整合性を検証する。</summary>
        /// <returns>プロパティの整合性。</returns>
        public bool Validate()
        {
            // Collects one line per failed check, so every fault is reported rather than only the
            // first one.
            var sb = new StringBuilder();

            // Cleared first so that a message from an earlier failing call does not survive a
            // later passing one.
            this.m_InvalidMessage = string.Empty;


            // 通常検索条件
            if (!this.m_SyohinCodeCondition.Validate())
                sb.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            // ValidateString reports failure by throwing TormetoBEException. Catching it for each
            // field keeps the remaining checks running. Other exception types are not caught and
            // end the validation.
            try { StringCondition.ValidateString(this.SyohinMei, true, this.SyohinMei, 16, "商品名"); }
            catch (TormetoBEException be) { sb.AppendLine(be.Message); }
            // SyohinMei2 is checked with the same arguments as SyohinMei apart from its caption. A
            // TormetoBEException adds its message and lets checking continue.
            try { StringCondition.ValidateString(this.SyohinMei2, true, this.SyohinMei2, 16, "商品名２"); }
            catch (TormetoBEException be) { sb.AppendLine(be.Message); }
            // Each condition object checks itself and supplies its own message. This class only
            // collects the results and adds nothing to them.
            if (!this.m_SyohinCode2Condition.Validate())
                sb.AppendLine(this.m_SyohinCode2Condition.GetInvalidMessage());
            // Checks the SyohinCode3 condition and appends its message on failure.
            if (!this.m_SyohinCode3Condition.Validate())
                sb.AppendLine(this.m_SyohinCode3Condition.GetInvalidMessage());
            // The five SyohinKubun conditions are checked one after another and reported in that
            // order.
            if (!this.m_SyohinKubun1Condition.Validate())
                sb.AppendLine(this.m_SyohinKubun1Condition.GetInvalidMessage());
            if (!this.m_SyohinKubun2Condition.Validate())
                sb.AppendLine(this.m_SyohinKubun2Condition.GetInvalidMessage());
            if (!this.m_SyohinKubun3Condition.Validate())
                sb.AppendLine(this.m_SyohinKubun3Condition.GetInvalidMessage());
            if (!this.m_SyohinKubun4Condition.Validate())
                sb.AppendLine(this.m_SyohinKubun4Condition.GetInvalidMessage());
            if (!this.m_SyohinKubun5Condition.Validate())
                sb.AppendLine(this.m_SyohinKubun5Condition.GetInvalidMessage());
            // Checks the SyuShiresaki condition and appends its message on failure.
            if (!this.m_SyuShiresakiCondition.Validate())
                sb.AppendLine(this.m_SyuShiresakiCondition.GetInvalidMessage());
            // Each free-text check passes its own number and caption: 16 for KikakuKataban and
            // Comment, 7 for Color, 5 for Size.
            try { StringCondition.ValidateString(this.KikakuKataban, true, this.KikakuKataban, 16, "規格・型番"); }
            catch (TormetoBEException be) { sb.AppendLine(be.Message); }
            // Like the other ValidateString calls, a failure is caught and appended here instead
            // of ending Validate.
            try { StringCondition.ValidateString(this.Color, true, this.Color, 7, "色"); }
            catch (TormetoBEException be) { sb.AppendLine(be.Message); }
            // A failing Size check adds its message and lets the remaining checks run.
            try { StringCondition.ValidateString(this.Size, true, this.Size, 5, "ｻｲｽﾞ"); }
            catch (TormetoBEException be) { sb.AppendLine(be.Message); }
            // The date conditions are checked after the text fields. The enum-backed fields are
            // not rechecked here, because their setters already refuse undefined numbers by
            // throwing.
            if (!this.m_KosinbiCondition.Validate())
                sb.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());
            // Checks the YukoKikanKaishi condition and appends its message on failure.
            if (!this.m_YukoKikanKaishiCondition.Validate())
                sb.AppendLine(this.m_YukoKikanKaishiCondition.GetInvalidMessage());
            // Checks the YukoKikanSyuryo condition and appends its message on failure.
            if (!this.m_YukoKikanSyuryoCondition.Validate())
                sb.AppendLine(this.m_YukoKikanSyuryoCondition.GetInvalidMessage());
            // Comment is the last field checked, so its message, if any, comes last.
            try { StringCondition.ValidateString(this.Comment, true, this.Comment, 16, "コメント"); }
            catch (TormetoBEException be) { sb.AppendLine(be.Message); }

            // Any appended line makes the builder non-empty. For example, one failing condition
            // and one failing ValidateString call leave two lines, which are stored for
            // GetInvalidMessage, and the result is false.
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }

            // Reached only when no check added a line. m_InvalidMessage was cleared above and
            // stays empty.
            return true;
        }
        #endregion

    }
}
