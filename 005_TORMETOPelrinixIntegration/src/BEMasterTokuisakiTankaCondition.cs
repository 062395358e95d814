/*
 * Collects search criteria for the customer price master: customer and product codes, five
 * customer and five product category codes, customer and product names, and a display order. Each
 * code is held in a StringCondition that stores a single value and a FROM/TO pair. The public
 * string properties only forward to that condition, while internal XmlIgnore accessors hand the
 * whole condition object to internal code. The name setters trim trailing whitespace and switch
 * their match operator to forward match. Validate checks every criterion and stores all failures
 * in one message, which GetInvalidMessage returns afterwards, so the two are called in that order.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得意先単価マスター検索条件
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiTankaCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// This class assigns it only in the constructor, so all three customer-code properties
        /// work on the same object.
        /// </summary>
        private StringCondition m_TokuisakiCodeCondition;           // 得意先コードコンディション
        /// <summary>
        /// Starts empty rather than null. The getter still guards with ?? in case the field is
        /// null.
        /// </summary>
        private string m_TokuisakiMei = string.Empty;                         // 得意先名
        /// <summary>
        /// Not serialized. The TokuisakiMei setter switches it to forward match while it is still
        /// None. Any other operator set by internal code is kept by later name assignments.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TokuisakiMeiOperator;           // 得意先名検索区分
        /// <summary>
        /// The five customer-category conditions are built with identical arguments and differ only
        /// in which public properties feed them.
        /// </summary>
        private StringCondition m_TokuisakiKubun1Condition;         // 得意先区分１コンディション
        private StringCondition m_TokuisakiKubun2Condition;         // 得意先区分２コンディション
        private StringCondition m_TokuisakiKubun3Condition;         // 得意先区分３コンディション
        private StringCondition m_TokuisakiKubun4Condition;         // 得意先区分４コンディション
        private StringCondition m_TokuisakiKubun5Condition;         // 得意先区分５コンディション
        /// <summary>
        /// The product-code condition is validated after all the customer checks and before the
        /// product name.
        /// </summary>
        private StringCondition m_SyohinCodeCondition;              // 商品コードコンディション
        /// <summary>
        /// Same empty start and null guard as m_TokuisakiMei.
        /// </summary>
        private string m_SyohinMei = string.Empty;                            // 商品名
        /// <summary>
        /// Driven by the SyohinMei setter in the same way TokuisakiMeiOperator is driven by
        /// TokuisakiMei.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator;              // 商品名検索区分
        /// <summary>
        /// The five product-category conditions, like the customer ones, are built with identical
        /// arguments.
        /// </summary>
        private StringCondition m_SyohinKubun1Condition;            // 商品区分１コンディション
        private StringCondition m_SyohinKubun2Condition;            // 商品区分２コンディション
        private StringCondition m_SyohinKubun3Condition;            // 商品区分３コンディション
        private StringCondition m_SyohinKubun4Condition;            // 商品区分４コンディション
        private StringCondition m_SyohinKubun5Condition;            // 商品区分５コンディション
        /// <summary>
        /// Rebuilt by every Validate call: cleared at the start and filled only when at least one
        /// check fails.
        /// </summary>
        private string m_InvalidMessage = string.Empty;         // バリデーションエラー時のメッセージ

        /// <summary>
        /// 得意先コードコンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiCodeCondition
        {
            // Returns the live condition, so internal code sees Single, From and To exactly as the
            // public properties left them.
            get
            {
                return m_TokuisakiCodeCondition;
            }
        }

        #region 得意先コード

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCode
        {
            // All three customer-code properties share m_TokuisakiCodeCondition. How Single
            // combines with From and To is decided by StringCondition, not here.
            get
            {
                // 単一値を返す
                return m_TokuisakiCodeCondition.Single;
            }
            // This setter adds no check of its own. Problems with the value are reported when
            // Validate calls the condition's Validate.
            set
            {
                // 単一値をセットする
                m_TokuisakiCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 得意先コードFROM
        /// </summary>
        public string TokuisakiCodeFrom
        {
            // FROM bound of a customer-code range, stored on the same condition object as the
            // single value.
            get
            {
                // FROM値を返す
                return m_TokuisakiCodeCondition.From;
            }
            set
            {
                // FROM値をセットする
                m_TokuisakiCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 得意先コードTO
        /// </summary>
        public string TokuisakiCodeTo
        {
            // TO bound. This class does not require FROM and TO to be set together or in order.
            get
            {
                // TO値を返す
                return m_TokuisakiCodeCondition.To;
            }
            set
            {
                // TO値をセットする
                m_TokuisakiCodeCondition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 得意先名
        /// </summary>
        public string TokuisakiMei
        {
            get
            {
                // Never returns null: a null field reads as an empty string.
                return m_TokuisakiMei ?? String.Empty;
            }
            set
            {
                // Null becomes empty and trailing whitespace is cut, so "ABC  " is stored as
                // "ABC". Leading spaces stay.
                m_TokuisakiMei = (value ?? String.Empty).TrimEnd();

                // The operator changes only while it is None, so one chosen earlier by internal
                // code survives. Assigning an empty name still switches None to forward match.
                if (TokuisakiMeiOperator == WhereQueryOperator.None)
                {
                    // 得意先名検索区分を前方一致にする
                    TokuisakiMeiOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        /// <summary>
        /// 得意先区分１コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun1Condition
        {
            // Gives internal code the whole first customer-category condition rather than its
            // three strings.
            get
            {
                return m_TokuisakiKubun1Condition;
            }
        }

        #region 得意先区分１

        /// <summary>
        /// 得意先区分１
        /// </summary>
        public string TokuisakiKubun1
        {
            // Single value for category 1. The From and To properties below write into this same
            // condition.
            get
            {
                // 単一値を返す
                return m_TokuisakiKubun1Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_TokuisakiKubun1Condition.Single = value;
            }
        }

        /// <summary>
        /// 得意先区分１FROM
        /// </summary>
        public string TokuisakiKubun1From
        {
            get
            {
                // FROM値を返す
                return m_TokuisakiKubun1Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_TokuisakiKubun1Condition.From = value;
            }
        }

        /// <summary>
        /// 得意先区分１TO
        /// </summary>
        public string TokuisakiKubun1To
        {
            get
            {
                // TO値を返す
                return m_TokuisakiKubun1Condition.To;
            }
            set
            {
                // TO値をセットする
                m_TokuisakiKubun1Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 得意先区分２コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun2Condition
        {
            // Category 2 follows the same Single/From/To layout as category 1, on its own
            // condition object.
            get
            {
                return m_TokuisakiKubun2Condition;
            }
        }

        #region 得意先区分２

        /// <summary>
        /// 得意先区分２
        /// </summary>
        public string TokuisakiKubun2
        {
            get
            {
                // 単一値を返す
                return m_TokuisakiKubun2Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_TokuisakiKubun2Condition.Single = value;
            }
        }

        /// <summary>
        /// 得意先区分２FROM
        /// </summary>
        public string TokuisakiKubun2From
        {
            get
            {
                // FROM値を返す
                return m_TokuisakiKubun2Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_TokuisakiKubun2Condition.From = value;
            }
        }

        /// <summary>
        /// 得意先区分２TO
        /// </summary>
        public string TokuisakiKubun2To
        {
            get
            {
                // TO値を返す
                return m_TokuisakiKubun2Condition.To;
            }
            set
            {
                // TO値をセットする
                m_TokuisakiKubun2Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 得意先区分３コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun3Condition
        {
            // Category 3 condition. The five slots are independent, so a value in one does not
            // affect the others.
            get
            {
                return m_TokuisakiKubun3Condition;
            }
        }

        #region 得意先区分３

        /// <summary>
        /// 得意先区分３
        /// </summary>
        public string TokuisakiKubun3
        {
            get
            {
                // 単一値を返す
                return m_TokuisakiKubun3Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_TokuisakiKubun3Condition.Single = value;
            }
        }

        /// <summary>
        /// 得意先区分３FROM
        /// </summary>
        public string TokuisakiKubun3From
        {
            get
            {
                // FROM値を返す
                return m_TokuisakiKubun3Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_TokuisakiKubun3Condition.From = value;
            }
        }

        /// <summary>
        /// 得意先区分３TO
        /// </summary>
        public string TokuisakiKubun3To
        {
            get
            {
                // TO値を返す
                return m_TokuisakiKubun3Condition.To;
            }
            set
            {
                // TO値をセットする
                m_TokuisakiKubun3Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 得意先区分４コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun4Condition
        {
            get
            {
                return m_TokuisakiKubun4Condition;
            }
        }

        #region 得意先区分４

        /// <summary>
        /// 得意先区分４
        /// </summary>
        public string TokuisakiKubun4
        {
            get
            {
                // 単一値を返す
                return m_TokuisakiKubun4Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_TokuisakiKubun4Condition.Single = value;
            }
        }

        /// <summary>
        /// 得意先区分４FROM
        /// </summary>
        public string TokuisakiKubun4From
        {
            get
            {
                // FROM値を返す
                return m_TokuisakiKubun4Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_TokuisakiKubun4Condition.From = value;
            }
        }

        /// <summary>
        /// 得意先区分４TO
        /// </summary>
        public string TokuisakiKubun4To
        {
            get
            {
                // TO値を返す
                return m_TokuisakiKubun4Condition.To;
            }
            set
            {
                // TO値をセットする
                m_TokuisakiKubun4Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 得意先区分５コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun5Condition
        {
            // Category 5 condition, the last customer check in Validate.
            get
            {
                return m_TokuisakiKubun5Condition;
            }
        }
        #region 得意先区分５

        /// <summary>
        /// 得意先区分５
        /// </summary>
        public string TokuisakiKubun5
        {
            get
            {
                // 単一値を返す
                return m_TokuisakiKubun5Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_TokuisakiKubun5Condition.Single = value;
            }
        }

        /// <summary>
        /// 得意先区分５FROM
        /// </summary>
        public string TokuisakiKubun5From
        {
            get
            {
                // FROM値を返す
                return m_TokuisakiKubun5Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_TokuisakiKubun5Condition.From = value;
            }
        }

        /// <summary>
        /// 得意先区分５TO
        /// </summary>
        public string TokuisakiKubun5To
        {
            get
            {
                // TO値を返す
                return m_TokuisakiKubun5Condition.To;
            }
            set
            {
                // TO値をセットする
                m_TokuisakiKubun5Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 商品コードコンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            // Product-code condition, shared by SyohinCode, SyohinCodeFrom and SyohinCodeTo.
            get
            {
                return m_SyohinCodeCondition;
            }
        }

        #region 商品コード

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode
        {
            // Works like TokuisakiCode: the single value lives on the shared condition, and this
            // getter adds nothing.
            get
            {
                // 単一値を返す
                return m_SyohinCodeCondition.Single;
            }
            set
            {
                // 単一値をセットする
                m_SyohinCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 商品コードFROM
        /// </summary>
        public string SyohinCodeFrom
        {
            get
            {
                // FROM値を返す
                return m_SyohinCodeCondition.From;
            }
            set
            {
                // FROM値をセットする
                m_SyohinCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 商品コードTO
        /// </summary>
        public string SyohinCodeTo
        {
            get
            {
                // TO値を返す
                return m_SyohinCodeCondition.To;
            }
            set
            {
                // TO値をセットする
                m_SyohinCodeCondition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei
        {
            get
            {
                // Same null-to-empty guard as TokuisakiMei.
                return m_SyohinMei ?? String.Empty;
            }
            set
            {
                // Only trailing whitespace is trimmed, so a leading space remains part of the
                // search text.
                m_SyohinMei = (value ?? String.Empty).TrimEnd();

                // Same None check as the customer name, so an operator set earlier by internal
                // code is kept.
                if (SyohinMeiOperator == WhereQueryOperator.None)
                {
                    // 商品名検索区分を前方一致にする
                    SyohinMeiOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        /// <summary>
        /// 商品区分１コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun1Condition
        {
            // Gives internal code the whole first product-category condition.
            get
            {
                return m_SyohinKubun1Condition;
            }
        }

        #region 商品区分１

        /// <summary>
        /// 商品区分１
        /// </summary>
        public string SyohinKubun1
        {
            get
            {
                // 単一値を返す
                return m_SyohinKubun1Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_SyohinKubun1Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品区分１FROM
        /// </summary>
        public string SyohinKubun1From
        {
            get
            {
                // FROM値を返す
                return m_SyohinKubun1Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_SyohinKubun1Condition.From = value;
            }
        }

        /// <summary>
        /// 商品区分１TO
        /// </summary>
        public string SyohinKubun1To
        {
            get
            {
                // TO値を返す
                return m_SyohinKubun1Condition.To;
            }
            set
            {
                // TO値をセットする
                m_SyohinKubun1Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 商品区分２コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun2Condition
        {
            get
            {
                return m_SyohinKubun2Condition;
            }
        }

        #region 商品区分２

        /// <summary>
        /// 商品区分２
        /// </summary>
        public string SyohinKubun2
        {
            get
            {
                // 単一値を返す
                return m_SyohinKubun2Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_SyohinKubun2Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品区分２FROM
        /// </summary>
        public string SyohinKubun2From
        {
            get
            {
                // FROM値を返す
                return m_SyohinKubun2Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_SyohinKubun2Condition.From = value;
            }
        }

        /// <summary>
        /// 商品区分２TO
        /// </summary>
        public string SyohinKubun2To
        {
            get
            {
                // TO値を返す
                return m_SyohinKubun2Condition.To;
            }
            set
            {
                // TO値をセットする
                m_SyohinKubun2Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 商品区分３コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun3Condition
        {
            get
            {
                return m_SyohinKubun3Condition;
            }
        }

        #region 商品区分３

        /// <summary>
        /// 商品区分３
        /// </summary>
        public string SyohinKubun3
        {
            get
            {
                // 単一値を返す
                return m_SyohinKubun3Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_SyohinKubun3Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品区分３FROM
        /// </summary>
        public string SyohinKubun3From
        {
            get
            {
                // FROM値を返す
                return m_SyohinKubun3Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_SyohinKubun3Condition.From = value;
            }
        }

        /// <summary>
        /// 商品区分３TO
        /// </summary>
        public string SyohinKubun3To
        {
            get
            {
                // TO値を返す
                return m_SyohinKubun3Condition.To;
            }
            set
            {
                // TO値をセットする
                m_SyohinKubun3Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 商品区分４コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun4Condition
        {
            get
            {
                return m_SyohinKubun4Condition;
            }
        }

        #region 商品区分４

        /// <summary>
        /// 商品区分４
        /// </summary>
        public string SyohinKubun4
        {
            get
            {
                // 単一値を返す
                return m_SyohinKubun4Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_SyohinKubun4Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品区分４FROM
        /// </summary>
        public string SyohinKubun4From
        {
            get
            {
                // FROM値を返す
                return m_SyohinKubun4Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_SyohinKubun4Condition.From = value;
            }
        }

        /// <summary>
        /// 商品区分４TO
        /// </summary>
        public string SyohinKubun4To
        {
            get
            {
                // TO値を返す
                return m_SyohinKubun4Condition.To;
            }
            set
            {
                // TO値をセットする
                m_SyohinKubun4Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 商品区分５コンディション（参照用）
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun5Condition
        {
            // Product category 5 condition, the last check in Validate.
            get
            {
                return m_SyohinKubun5Condition;
            }
        }

        #region 商品区分５

        /// <summary>
        /// 商品区分５
        /// </summary>
        public string SyohinKubun5
        {
            get
            {
                // 単一値を返す
                return m_SyohinKubun5Condition.Single;
            }
            set
            {
                // 単一値をセットする
                m_SyohinKubun5Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品区分５FROM
        /// </summary>
        public string SyohinKubun5From
        {
            get
            {
                // FROM値を返す
                return m_SyohinKubun5Condition.From;
            }
            set
            {
                // FROM値をセットする
                m_SyohinKubun5Condition.From = value;
            }
        }

        /// <summary>
        /// 商品区分５TO
        /// </summary>
        public string SyohinKubun5To
        {
            get
            {
                // TO値を返す
                return m_SyohinKubun5Condition.To;
            }
            set
            {
                // TO値をセットする
                m_SyohinKubun5Condition.To = value;
            }
        }
        #endregion

        /// <summary>
        /// 表示順Enum
        /// </summary>
        [XmlIgnore]
        internal BEMasterPmsCondition.DisplayOrderType OrderTypeEnum { get; private set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public short OrderType
        {
            // Returns the number of OrderTypeEnum. The constructor does not set it, so a new
            // object reports the enum's zero value.
            get { return (short)OrderTypeEnum; }
            // The enum's setter is private, so after construction this checked setter is the only
            // way to change the order.
            set
            {
                // DisplayOrderType comes from BEMasterPmsCondition, so this condition accepts
                // exactly the orders defined there and throws TormetoIntegratedException for any
                // other number.
                if (Enum.IsDefined(typeof(BEMasterPmsCondition.DisplayOrderType), (int)value))
                {
                    OrderTypeEnum = (BEMasterPmsCondition.DisplayOrderType)value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiTankaCondition()
        {
            // All twelve conditions are created here and nowhere else in the class, and every
            // getter and setter above relies on them existing. Each is built with a number and a
            // label.
            m_TokuisakiCodeCondition = new StringCondition(13, "得意先/仕入先コード");
            // The five customer-category conditions get the same arguments, so they behave alike
            // apart from the property that feeds them.
            m_TokuisakiKubun1Condition = new StringCondition(6, "得意先区分コード");
            m_TokuisakiKubun2Condition = new StringCondition(6, "得意先区分コード");
            m_TokuisakiKubun3Condition = new StringCondition(6, "得意先区分コード");
            m_TokuisakiKubun4Condition = new StringCondition(6, "得意先区分コード");
            m_TokuisakiKubun5Condition = new StringCondition(6, "得意先区分コード");
            // The product code is built with the same number as the customer code, 13, but with
            // its own label.
            m_SyohinCodeCondition = new StringCondition(13, "自社商品コード");
            // The five product-category conditions get identical arguments, matching the customer
            // categories' number, 6.
            m_SyohinKubun1Condition = new StringCondition(6, "商品区分コード");
            m_SyohinKubun2Condition = new StringCondition(6, "商品区分コード");
            m_SyohinKubun3Condition = new StringCondition(6, "商品区分コード");
            m_SyohinKubun4Condition = new StringCondition(6, "商品区分コード");
            m_SyohinKubun5Condition = new StringCondition(6, "商品区分コード");
        }
        #endregion

        #region バリデーション

        /// <summary>
        /// バリデーションエラー時のメッセージを取得する
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage()
        {
            // Holds the result of the most recent Validate: empty before the first call and after
            // a passing one.
            return m_InvalidMessage;
        }

        /// <summary>
        /// バリデーション
        /// </summary>
        /// <returns>妥当な場合 true、妥当でない場合 false</returns>
        public bool Validate()
        {
            // One StringBuilder collects every failure, so all invalid criteria are reported
            // together rather than only the first.
            var sb = new StringBuilder();
            // Cleared first so a message from an earlier failed run does not survive a run that
            // passes.
            m_InvalidMessage = String.Empty;

            // The checks run in field order, starting with the customer code, and that is also the
            // order of lines in the message.
            if (!m_TokuisakiCodeCondition.Validate())
            {
                // AppendLine adds a line break after each message, so even an empty message from
                // GetInvalidMessage makes the builder non-empty and the result false.
                sb.AppendLine(m_TokuisakiCodeCondition.GetInvalidMessage());
            }

            // Name fields have no StringCondition and are checked directly. The check signals
            // failure by throwing TormetoBEException, and the exception is caught so the
            // remaining checks still run.
            try
            {
                // 得意先名
                StringCondition.ValidateString(TokuisakiMei, true, TokuisakiMei, 16, "得意先名");
            }
            catch (TormetoBEException ex)
            {
                // The name's error becomes one line like any condition message. An exception of
                // another type is not caught and leaves Validate with m_InvalidMessage already
                // cleared.
                sb.AppendLine(ex.Message);
            }

            // Each category is checked separately, so several bad categories each add their own
            // line.
            if (!m_TokuisakiKubun1Condition.Validate())
            {
                sb.AppendLine(m_TokuisakiKubun1Condition.GetInvalidMessage());
            }

            if (!m_TokuisakiKubun2Condition.Validate())
            {
                sb.AppendLine(m_TokuisakiKubun2Condition.GetInvalidMessage());
            }

            if (!m_TokuisakiKubun3Condition.Validate())
            {
                sb.AppendLine(m_TokuisakiKubun3Condition.GetInvalidMessage());
            }

            if (!m_TokuisakiKubun4Condition.Validate())
            {
                sb.AppendLine(m_TokuisakiKubun4Condition.GetInvalidMessage());
            }

            if (!m_TokuisakiKubun5Condition.Validate())
            {
                sb.AppendLine(m_TokuisakiKubun5Condition.GetInvalidMessage());
            }

            // Product checks follow the same pattern, after all customer checks.
            if (!m_SyohinCodeCondition.Validate())
            {
                sb.AppendLine(m_SyohinCodeCondition.GetInvalidMessage());
            }

            // The product name gets the same catch-and-record treatment as the customer name.
            try
            {
                // 商品名
                StringCondition.ValidateString(SyohinMei, true, SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }

            if (!m_SyohinKubun1Condition.Validate())
            {
                sb.AppendLine(m_SyohinKubun1Condition.GetInvalidMessage());
            }

            if (!m_SyohinKubun2Condition.Validate())
            {
                sb.AppendLine(m_SyohinKubun2Condition.GetInvalidMessage());
            }

            if (!m_SyohinKubun3Condition.Validate())
            {
                sb.AppendLine(m_SyohinKubun3Condition.GetInvalidMessage());
            }

            if (!m_SyohinKubun4Condition.Validate())
            {
                sb.AppendLine(m_SyohinKubun4Condition.GetInvalidMessage());
            }

            if (!m_SyohinKubun5Condition.Validate())
            {
                sb.AppendLine(m_SyohinKubun5Condition.GetInvalidMessage());
            }

            // Example: a bad customer code and a bad product name give two lines, the message is
            // stored and false is returned. With no failures the message stays empty and true is
            // returned.
            if (sb.Length > 0)
            {
                m_InvalidMessage = sb.ToString();
                return false;
            }

            return true;
        }
        #endregion
    }
}
