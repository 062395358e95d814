/*
 * Holds the search conditions for listing customer period unit prices and checks them before a
 * query uses them. Each code, category and date item is backed by one StringCondition or
 * IntDateCondition object built in the constructor. The public Single, From and To properties only
 * forward to that object, so callers fill conditions through plain properties while internal code
 * reads the condition objects through the internal accessors. The three name items are kept as
 * trimmed strings, each with its own WhereQueryOperator field. Validate runs every check in a
 * fixed order and gathers all failure texts into one message, which GetInvalidMessage returns
 * afterwards.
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
    /// 得意先期間単価一覧情報
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiKikanTankaCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>得意先期間単価コード条件情報</summary>
        private StringCondition m_TokuisakiKikanTankaCodeCondition = null;
        /// <summary>得意先期間単価コード条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKikanTankaCodeCondition
        {
            // Internal code reads the condition object itself through these accessors, while
            // outside callers reach it only through the forwarding properties further down; the
            // getter never creates the object, so it relies on the constructor having built it.
            get { return this.m_TokuisakiKikanTankaCodeCondition; }
        }
        /// <summary>得意先期間単価名絞込条件演算子。</summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.WhereQueryOperator TokuisakiKikanTankaMeiOperator;
        /// <summary>単価有効期間開始条件情報</summary>
        private IntDateCondition m_YukoKikanKaishiCondition = null;
        /// <summary>単価有効期間開始条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal IntDateCondition YukoKikanKaishiCondition
        {
            // The start date condition is an IntDateCondition built with a title only and no size,
            // and its values are exposed as ints through Single_Int, From_Int and To_Int.
            get { return this.m_YukoKikanKaishiCondition; }
        }
        /// <summary>単価有効期間終了条件情報</summary>
        private IntDateCondition m_YukoKikanSyuryoCondition = null;
        /// <summary>単価有効期間終了条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal IntDateCondition YukoKikanSyuryoCondition
        {
            // The end date condition is a separate object from the start date condition, so a
            // range on one does not change the other.
            get { return this.m_YukoKikanSyuryoCondition; }
        }

        /// <summary>得意先コード条件情報</summary>
        private StringCondition m_TokuisakiCodeCondition = null;
        /// <summary>得意先コード条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition TokuisakiCodeCondition
        {
            get { return this.m_TokuisakiCodeCondition; }
        }
        /// <summary>得意先名絞込条件演算子。</summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.WhereQueryOperator TokuisakiMeiOperator;
        /// <summary>得意先区分１条件情報</summary>
        private StringCondition m_TokuisakiKubun1Condition = null;
        /// <summary>得意先区分１条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun1Condition
        {
            // Each of the five customer category conditions is its own object built with size 6,
            // so setting a filter on one category leaves the other four untouched.
            get { return this.m_TokuisakiKubun1Condition; }
        }
        /// <summary>得意先区分２条件情報</summary>
        private StringCondition m_TokuisakiKubun2Condition = null;
        /// <summary>得意先区分２条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun2Condition
        {
            get { return this.m_TokuisakiKubun2Condition; }
        }
        /// <summary>得意先区分３条件情報</summary>
        private StringCondition m_TokuisakiKubun3Condition = null;
        /// <summary>得意先区分３条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun3Condition
        {
            get { return this.m_TokuisakiKubun3Condition; }
        }
        /// <summary>得意先区分４条件情報</summary>
        private StringCondition m_TokuisakiKubun4Condition = null;
        /// <summary>得意先区分４条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun4Condition
        {
            get { return this.m_TokuisakiKubun4Condition; }
        }
        /// <summary>得意先区分５条件情報</summary>
        private StringCondition m_TokuisakiKubun5Condition = null;
        /// <summary>得意先区分５条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun5Condition
        {
            get { return this.m_TokuisakiKubun5Condition; }
        }

        /// <summary>商品コード条件情報</summary>
        private StringCondition m_SyohinCodeCondition = null;
        /// <summary>商品コード条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            // The product code condition is built with size 13, the same as the customer code
            // condition.
            get { return this.m_SyohinCodeCondition; }
        }
        /// <summary>品名絞込条件演算子。</summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.WhereQueryOperator SyohinMeiOperator;
        /// <summary>商品区分１条件情報</summary>
        private StringCondition m_SyohinKubun1Condition = null;
        /// <summary>商品区分１条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun1Condition
        {
            // The product category conditions follow the same layout as the customer categories:
            // five separate objects of size 6.
            get { return this.m_SyohinKubun1Condition; }
        }
        /// <summary>商品区分２条件情報</summary>
        private StringCondition m_SyohinKubun2Condition = null;
        /// <summary>商品区分２条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun2Condition
        {
            get { return this.m_SyohinKubun2Condition; }
        }
        /// <summary>商品区分３条件情報</summary>
        private StringCondition m_SyohinKubun3Condition = null;
        /// <summary>商品区分３条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun3Condition
        {
            get { return this.m_SyohinKubun3Condition; }
        }
        /// <summary>商品区分４条件情報</summary>
        private StringCondition m_SyohinKubun4Condition = null;
        /// <summary>商品区分４条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun4Condition
        {
            get { return this.m_SyohinKubun4Condition; }
        }
        /// <summary>商品区分５条件情報</summary>
        private StringCondition m_SyohinKubun5Condition = null;
        /// <summary>商品区分５条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun5Condition
        {
            get { return this.m_SyohinKubun5Condition; }
        }

        #region フィールド
        /// <summary>得意先期間単価コードを取得、または設定を行います。</summary>
        public string TokuisakiKikanTankaCode
        {
            // Single, From and To all forward to the same condition object, so an exact value and
            // a From/To range are held side by side in it, and how they combine is decided by
            // StringCondition.
            get { return this.m_TokuisakiKikanTankaCodeCondition.Single; }
            // This setter adds no trimming or check of its own; the value goes straight to the
            // condition and is judged only when Validate calls that condition's Validate.
            set { this.m_TokuisakiKikanTankaCodeCondition.Single = value; }
        }
        /// <summary>得意先期間単価コードを取得、または設定を行います。</summary>
        public string TokuisakiKikanTankaCodeFrom
        {
            // Lower bound of a range, stored in the same condition object as
            // TokuisakiKikanTankaCode.
            get { return this.m_TokuisakiKikanTankaCodeCondition.From; }
            set { this.m_TokuisakiKikanTankaCodeCondition.From = value; }
        }
        /// <summary>得意先期間単価コードを取得、または設定を行います。</summary>
        public string TokuisakiKikanTankaCodeTo
        {
            // Upper bound of the range; the From and To pair is not compared here.
            get { return this.m_TokuisakiKikanTankaCodeCondition.To; }
            set { this.m_TokuisakiKikanTankaCodeCondition.To = value; }
        }
        /// <summary>得意先期間単価名を取得、または設定を行います。</summary>
        public string TokuisakiKikanTankaMei
        {
            // Returns the stored name, or the empty string instead of null.
            get { return this.m_TokuisakiKikanTankaMei ?? string.Empty; }
            set
            {
                // Null becomes the empty string, and trailing whitespace is cut, so "abc  " is
                // stored as "abc"; leading spaces stay because only TrimEnd is applied.
                this.m_TokuisakiKikanTankaMei = (value ?? string.Empty).TrimEnd();
                // Assigning a name switches the operator to Like only while it still holds 0, the
                // default of an untouched enum field. An operator chosen before the name is kept,
                // and one chosen after the name replaces Like. Even a null or empty name sets
                // Like.
                if (this.TokuisakiKikanTankaMeiOperator == 0) { this.TokuisakiKikanTankaMeiOperator = TORMETO.BaseFramework.WhereQueryOperator.Like; }
            }
        }
        /// <summary>単価有効期間開始を取得、または設定を行います。</summary>
        public int YukoKikanKaishi
        {
            // The period values are ints rather than DateTime, and each is read and written
            // through the condition's _Int members.
            get { return this.m_YukoKikanKaishiCondition.Single_Int; }
            set { this.m_YukoKikanKaishiCondition.Single_Int = value; }
        }
        /// <summary>単価有効期間開始を取得、または設定を行います。</summary>
        public int YukoKikanKaishiFrom
        {
            // Lower bound of the start date range, held by the same condition as YukoKikanKaishi.
            get { return this.m_YukoKikanKaishiCondition.From_Int; }
            set { this.m_YukoKikanKaishiCondition.From_Int = value; }
        }
        /// <summary>単価有効期間開始を取得、または設定を行います。</summary>
        public int YukoKikanKaishiTo
        {
            // Upper bound of the start date range; nothing here checks it against the lower bound.
            get { return this.m_YukoKikanKaishiCondition.To_Int; }
            set { this.m_YukoKikanKaishiCondition.To_Int = value; }
        }
        /// <summary>単価有効期間終了を取得、または設定を行います。</summary>
        public int YukoKikanSyuryo
        {
            // The end date properties mirror the start date ones but use
            // m_YukoKikanSyuryoCondition.
            get { return this.m_YukoKikanSyuryoCondition.Single_Int; }
            set { this.m_YukoKikanSyuryoCondition.Single_Int = value; }
        }
        /// <summary>単価有効期間終了を取得、または設定を行います。</summary>
        public int YukoKikanSyuryoFrom
        {
            get { return this.m_YukoKikanSyuryoCondition.From_Int; }
            set { this.m_YukoKikanSyuryoCondition.From_Int = value; }
        }
        /// <summary>単価有効期間終了を取得、または設定を行います。</summary>
        public int YukoKikanSyuryoTo
        {
            get { return this.m_YukoKikanSyuryoCondition.To_Int; }
            set { this.m_YukoKikanSyuryoCondition.To_Int = value; }
        }

        /// <summary>得意先コードを取得、または設定を行います。</summary>
        public string TokuisakiCode
        {
            // The customer code properties forward to the size 13 condition in the same way as the
            // period unit price code.
            get { return this.m_TokuisakiCodeCondition.Single; }
            set { this.m_TokuisakiCodeCondition.Single = value; }
        }
        /// <summary>得意先コードを取得、または設定を行います。</summary>
        public string TokuisakiCodeFrom
        {
            get { return this.m_TokuisakiCodeCondition.From; }
            set { this.m_TokuisakiCodeCondition.From = value; }
        }
        /// <summary>得意先コードを取得、または設定を行います。</summary>
        public string TokuisakiCodeTo
        {
            get { return this.m_TokuisakiCodeCondition.To; }
            set { this.m_TokuisakiCodeCondition.To = value; }
        }
        /// <summary>得意先名を取得、または設定を行います。</summary>
        public string TokuisakiMei
        {
            // Returns the empty string instead of null, as the other name getters do.
            get { return this.m_TokuisakiMei ?? string.Empty; }
            set
            {
                // Null becomes empty and trailing whitespace is removed before storing.
                this.m_TokuisakiMei = (value ?? string.Empty).TrimEnd();
                // Like is applied only if the customer name operator still holds 0, so an operator
                // set earlier is kept.
                if (this.TokuisakiMeiOperator == 0) { this.TokuisakiMeiOperator = TORMETO.BaseFramework.WhereQueryOperator.Like; }
            }
        }
        /// <summary>得意先区分１を取得、または設定を行います。</summary>
        public string TokuisakiKubun1
        {
            // Each category item has exact, From and To properties that share one condition
            // object.
            get { return this.m_TokuisakiKubun1Condition.Single; }
            set { this.m_TokuisakiKubun1Condition.Single = value; }
        }
        /// <summary>得意先区分１を取得、または設定を行います。</summary>
        public string TokuisakiKubun1From
        {
            get { return this.m_TokuisakiKubun1Condition.From; }
            set { this.m_TokuisakiKubun1Condition.From = value; }
        }
        /// <summary>得意先区分１を取得、または設定を行います。</summary>
        public string TokuisakiKubun1To
        {
            get { return this.m_TokuisakiKubun1Condition.To; }
            set { this.m_TokuisakiKubun1Condition.To = value; }
        }
        /// <summary>得意先区分２を取得、または設定を行います。</summary>
        public string TokuisakiKubun2
        {
            get { return this.m_TokuisakiKubun2Condition.Single; }
            set { this.m_TokuisakiKubun2Condition.Single = value; }
        }
        /// <summary>得意先区分２を取得、または設定を行います。</summary>
        public string TokuisakiKubun2From
        {
            get { return this.m_TokuisakiKubun2Condition.From; }
            set { this.m_TokuisakiKubun2Condition.From = value; }
        }
        /// <summary>得意先区分２を取得、または設定を行います。</summary>
        public string TokuisakiKubun2To
        {
            get { return this.m_TokuisakiKubun2Condition.To; }
            set { this.m_TokuisakiKubun2Condition.To = value; }
        }
        /// <summary>得意先区分３を取得、または設定を行います。</summary>
        public string TokuisakiKubun3
        {
            get { return this.m_TokuisakiKubun3Condition.Single; }
            set { this.m_TokuisakiKubun3Condition.Single = value; }
        }
        /// <summary>得意先区分３を取得、または設定を行います。</summary>
        public string TokuisakiKubun3From
        {
            get { return this.m_TokuisakiKubun3Condition.From; }
            set { this.m_TokuisakiKubun3Condition.From = value; }
        }
        /// <summary>得意先区分３を取得、または設定を行います。</summary>
        public string TokuisakiKubun3To
        {
            get { return this.m_TokuisakiKubun3Condition.To; }
            set { this.m_TokuisakiKubun3Condition.To = value; }
        }
        /// <summary>得意先区分４を取得、または設定を行います。</summary>
        public string TokuisakiKubun4
        {
            get { return this.m_TokuisakiKubun4Condition.Single; }
            set { this.m_TokuisakiKubun4Condition.Single = value; }
        }
        /// <summary>得意先区分４を取得、または設定を行います。</summary>
        public string TokuisakiKubun4From
        {
            get { return this.m_TokuisakiKubun4Condition.From; }
            set { this.m_TokuisakiKubun4Condition.From = value; }
        }
        /// <summary>得意先区分４を取得、または設定を行います。</summary>
        public string TokuisakiKubun4To
        {
            get { return this.m_TokuisakiKubun4Condition.To; }
            set { this.m_TokuisakiKubun4Condition.To = value; }
        }
        /// <summary>得意先区分５を取得、または設定を行います。</summary>
        public string TokuisakiKubun5
        {
            get { return this.m_TokuisakiKubun5Condition.Single; }
            set { this.m_TokuisakiKubun5Condition.Single = value; }
        }
        /// <summary>得意先区分５を取得、または設定を行います。</summary>
        public string TokuisakiKubun5From
        {
            get { return this.m_TokuisakiKubun5Condition.From; }
            set { this.m_TokuisakiKubun5Condition.From = value; }
        }
        /// <summary>得意先区分５を取得、または設定を行います。</summary>
        public string TokuisakiKubun5To
        {
            get { return this.m_TokuisakiKubun5Condition.To; }
            set { this.m_TokuisakiKubun5Condition.To = value; }
        }

        /// <summary>商品コードを取得、または設定を行います。</summary>
        public string SyohinCode
        {
            // The product code has the same three forwarding properties as the customer code.
            get { return this.m_SyohinCodeCondition.Single; }
            set { this.m_SyohinCodeCondition.Single = value; }
        }
        /// <summary>商品コードを取得、または設定を行います。</summary>
        public string SyohinCodeFrom
        {
            get { return this.m_SyohinCodeCondition.From; }
            set { this.m_SyohinCodeCondition.From = value; }
        }
        /// <summary>商品コードを取得、または設定を行います。</summary>
        public string SyohinCodeTo
        {
            get { return this.m_SyohinCodeCondition.To; }
            set { this.m_SyohinCodeCondition.To = value; }
        }
        /// <summary>品名を取得、または設定を行います。</summary>
        public string SyohinMei
        {
            // Returns the empty string instead of null.
            get { return this.m_SyohinMei ?? string.Empty; }
            set
            {
                // Trailing whitespace is cut and null is stored as empty.
                this.m_SyohinMei = (value ?? string.Empty).TrimEnd();
                // Like is applied to the product name operator only while it is still 0.
                if (this.SyohinMeiOperator == 0) { this.SyohinMeiOperator = TORMETO.BaseFramework.WhereQueryOperator.Like; }
            }
        }
        /// <summary>商品区分１を取得、または設定を行います。</summary>
        public string SyohinKubun1
        {
            // The product category properties repeat the customer category pattern on the product
            // conditions.
            get { return this.m_SyohinKubun1Condition.Single; }
            set { this.m_SyohinKubun1Condition.Single = value; }
        }
        /// <summary>商品区分１を取得、または設定を行います。</summary>
        public string SyohinKubun1From
        {
            get { return this.m_SyohinKubun1Condition.From; }
            set { this.m_SyohinKubun1Condition.From = value; }
        }
        /// <summary>商品区分１を取得、または設定を行います。</summary>
        public string SyohinKubun1To
        {
            get { return this.m_SyohinKubun1Condition.To; }
            set { this.m_SyohinKubun1Condition.To = value; }
        }
        /// <summary>商品区分２を取得、または設定を行います。</summary>
        public string SyohinKubun2
        {
            get { return this.m_SyohinKubun2Condition.Single; }
            set { this.m_SyohinKubun2Condition.Single = value; }
        }
        /// <summary>商品区分２を取得、または設定を行います。</summary>
        public string SyohinKubun2From
        {
            get { return this.m_SyohinKubun2Condition.From; }
            set { this.m_SyohinKubun2Condition.From = value; }
        }
        /// <summary>商品区分２を取得、または設定を行います。</summary>
        public string SyohinKubun2To
        {
            get { return this.m_SyohinKubun2Condition.To; }
            set { this.m_SyohinKubun2Condition.To = value; }
        }
        /// <summary>商品区分３を取得、または設定を行います。</summary>
        public string SyohinKubun3
        {
            get { return this.m_SyohinKubun3Condition.Single; }
            set { this.m_SyohinKubun3Condition.Single = value; }
        }
        /// <summary>商品区分３を取得、または設定を行います。</summary>
        public string SyohinKubun3From
        {
            get { return this.m_SyohinKubun3Condition.From; }
            set { this.m_SyohinKubun3Condition.From = value; }
        }
        /// <summary>商品区分３を取得、または設定を行います。</summary>
        public string SyohinKubun3To
        {
            get { return this.m_SyohinKubun3Condition.To; }
            set { this.m_SyohinKubun3Condition.To = value; }
        }
        /// <summary>商品区分４を取得、または設定を行います。</summary>
        public string SyohinKubun4
        {
            get { return this.m_SyohinKubun4Condition.Single; }
            set { this.m_SyohinKubun4Condition.Single = value; }
        }
        /// <summary>商品区分４を取得、または設定を行います。</summary>
        public string SyohinKubun4From
        {
            get { return this.m_SyohinKubun4Condition.From; }
            set { this.m_SyohinKubun4Condition.From = value; }
        }
        /// <summary>商品区分４を取得、または設定を行います。</summary>
        public string SyohinKubun4To
        {
            get { return this.m_SyohinKubun4Condition.To; }
            set { this.m_SyohinKubun4Condition.To = value; }
        }
        /// <summary>商品区分５を取得、または設定を行います。</summary>
        public string SyohinKubun5
        {
            get { return this.m_SyohinKubun5Condition.Single; }
            set { this.m_SyohinKubun5Condition.Single = value; }
        }
        /// <summary>商品区分５を取得、または設定を行います。</summary>
        public string SyohinKubun5From
        {
            get { return this.m_SyohinKubun5Condition.From; }
            set { this.m_SyohinKubun5Condition.From = value; }
        }
        /// <summary>商品区分５を取得、または設定を行います。</summary>
        public string SyohinKubun5To
        {
            get { return this.m_SyohinKubun5Condition.To; }
            set { this.m_SyohinKubun5Condition.To = value; }
        }

        /// <summary>得意先期間単価名を保持します。</summary>
        private string m_TokuisakiKikanTankaMei = string.Empty;
        /// <summary>得意先名を保持します。</summary>
        private string m_TokuisakiMei = string.Empty;
        /// <summary>品名を保持します。</summary>
        private string m_SyohinMei = string.Empty;

        /// <summary>表示順 内部アクセス用（enum)</summary>
        [XmlIgnore]
        internal TspOrder OrderTypeEnum { private set; get; }
        /// <summary>表示順を設定、取得する</summary>
        public short OrderType
        {
            // Only values that are defined members of TspOrder are accepted. The check uses the
            // int form of the short, so a value with no TspOrder member throws
            // TormetoIntegratedException naming 表示順, and the stored order stays as it was.
            set
            {
                if (Enum.IsDefined(typeof(TspOrder), (int)value))
                {//適正値
                    // OrderTypeEnum has a private setter, so outside the class this property is
                    // the only way to change the order.
                    this.OrderTypeEnum = (TspOrder)value;
                }
                else
                {
                    //不正値の場合
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。"
                            , value
                            , "表示順"));
                }
            }
            // The constructor never sets the order, so before any assignment this returns 0, the
            // default of the enum auto property, whether or not 0 is a defined TspOrder member.
            get
            {
                return (short)this.OrderTypeEnum;
            }
        }
        #endregion フィールド

        #region メソッド
        /// <summary>
        /// 不正なパラメータのメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiKikanTankaCondition()
            : base()
        {//初期化
            //サイズ、タイトル
            m_TokuisakiKikanTankaCodeCondition = new StringCondition(10, "期間単価コード");

            // Every condition must be created here, because the forwarding properties dereference
            // these fields without a null check. An XmlSerializer calls this parameterless
            // constructor before it assigns the public properties. The date conditions take only a
            // title.
            m_YukoKikanKaishiCondition = new IntDateCondition("単価有効期間開始");
            m_YukoKikanSyuryoCondition = new IntDateCondition("単価有効期間終了");

            //サイズ、タイトル
            m_TokuisakiCodeCondition = new StringCondition(13, "得意先コード");
            // All five customer category conditions are built with size 6.
            m_TokuisakiKubun1Condition = new StringCondition(6, "得意先区分１");
            m_TokuisakiKubun2Condition = new StringCondition(6, "得意先区分２");
            m_TokuisakiKubun3Condition = new StringCondition(6, "得意先区分３");
            m_TokuisakiKubun4Condition = new StringCondition(6, "得意先区分４");
            m_TokuisakiKubun5Condition = new StringCondition(6, "得意先区分５");

            //サイズ、タイトル
            m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            // The product categories also use size 6, while the product code above them uses 13.
            m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");
            m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");
            m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");
            m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");
            m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");
        }

        /// <summary>
        /// 不正のメッセージを取得
        /// </summary>
        /// <returns>不正のメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the text left by the latest Validate call. It is empty if Validate has not
            // run or found no problem, and it is not refreshed when properties change later.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 各フィールドの入力値チェック
        /// </summary>
        /// <returns>true:入力値チェックに問題がない
        ///         false:入力値チェックに問題がある</returns>
        public bool Validate()
        {
            // No check stops the ones after it, so a single call reports every failing item, one
            // line each, in the order the checks appear below.
            StringBuilder _strErrMsg = new StringBuilder();
            // Clearing the message first means a passing run drops the text left by an earlier
            // failed run.
            this.m_InvalidMessage = string.Empty;

            //得意先期間単価コード
            if (!this.m_TokuisakiKikanTankaCodeCondition.Validate())
            {
                // AppendLine adds a line break even when the condition's message is empty, so any
                // failing condition makes the buffer non-empty and makes Validate return false.
                _strErrMsg.AppendLine(this.m_TokuisakiKikanTankaCodeCondition.GetInvalidMessage());
            }

            // The name fields are checked through a static helper that throws TormetoBEException,
            // while the conditions return a bool. Both kinds of failure end up in the same message
            // buffer.
            try
            {
                //得意先期間単価名
                StringCondition.ValidateString(this.m_TokuisakiKikanTankaMei, true, this.TokuisakiKikanTankaMei, 16, "得意先期間単価名");
            }
            catch (TormetoBEException err)
            {
                // Only TormetoBEException is caught here; any other exception from ValidateString
                // propagates out of Validate.
                _strErrMsg.AppendLine(err.Message);
            }

            //単価有効期間開始
            if (!this.m_YukoKikanKaishiCondition.Validate())
            {
                // The start date condition is checked with its own Validate, and its message is
                // collected in the same way as the string conditions.
                _strErrMsg.AppendLine(this.m_YukoKikanKaishiCondition.GetInvalidMessage());
            }

            //単価有効期間終了
            if (!this.m_YukoKikanSyuryoCondition.Validate())
            {
                // The end date is checked separately; nothing here compares the start date with
                // the end date.
                _strErrMsg.AppendLine(this.m_YukoKikanSyuryoCondition.GetInvalidMessage());
            }

            //得意先コード
            if (!this.m_TokuisakiCodeCondition.Validate())
            {
                // The customer code check runs even if the period unit price code check failed.
                _strErrMsg.AppendLine(this.m_TokuisakiCodeCondition.GetInvalidMessage());
            }

            // The customer name goes through ValidateString with the value 16 and its title, as
            // the period unit price name does.
            try
            {
                //得意先名
                StringCondition.ValidateString(this.m_TokuisakiMei, true, this.TokuisakiMei, 16, "得意先名");
            }
            catch (TormetoBEException err)
            {
                // The caught message is added in sequence between the customer code and customer
                // category lines.
                _strErrMsg.AppendLine(err.Message);
            }

            //得意先区分１
            if (!this.m_TokuisakiKubun1Condition.Validate())
            {
                // From here the five customer categories are checked in order 1 to 5.
                _strErrMsg.AppendLine(this.m_TokuisakiKubun1Condition.GetInvalidMessage());
            }

            //得意先区分２
            if (!this.m_TokuisakiKubun2Condition.Validate())
            {
                _strErrMsg.AppendLine(this.m_TokuisakiKubun2Condition.GetInvalidMessage());
            }

            //得意先区分３
            if (!this.m_TokuisakiKubun3Condition.Validate())
            {
                _strErrMsg.AppendLine(this.m_TokuisakiKubun3Condition.GetInvalidMessage());
            }

            //得意先区分４
            if (!this.m_TokuisakiKubun4Condition.Validate())
            {
                _strErrMsg.AppendLine(this.m_TokuisakiKubun4Condition.GetInvalidMessage());
            }

            //得意先区分５
            if (!this.m_TokuisakiKubun5Condition.Validate())
            {
                _strErrMsg.AppendLine(this.m_TokuisakiKubun5Condition.GetInvalidMessage());
            }

            //商品コード
            if (!this.m_SyohinCodeCondition.Validate())
            {
                // The product code check comes after all customer checks.
                _strErrMsg.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }

            // The product name is checked with ValidateString in the same way as the other two
            // names.
            try
            {
                //品名
                StringCondition.ValidateString(this.m_SyohinMei, true, this.SyohinMei, 16, "品名");
            }
            catch (TormetoBEException be)
            {
                // As with the other name checks, only TormetoBEException is turned into a message
                // line.
                _strErrMsg.AppendLine(be.Message);
            }

            //商品区分１
            if (!this.m_SyohinKubun1Condition.Validate())
            {
                // The product categories are checked in order 1 to 5, last in the sequence.
                _strErrMsg.AppendLine(this.m_SyohinKubun1Condition.GetInvalidMessage());
            }

            //商品区分２
            if (!this.m_SyohinKubun2Condition.Validate())
            {
                _strErrMsg.AppendLine(this.m_SyohinKubun2Condition.GetInvalidMessage());
            }

            //商品区分３
            if (!this.m_SyohinKubun3Condition.Validate())
            {
                _strErrMsg.AppendLine(this.m_SyohinKubun3Condition.GetInvalidMessage());
            }

            //商品区分４
            if (!this.m_SyohinKubun4Condition.Validate())
            {
                _strErrMsg.AppendLine(this.m_SyohinKubun4Condition.GetInvalidMessage());
            }

            //商品区分５
            if (!this.m_SyohinKubun5Condition.Validate())
            {
                // This is the last check, so its message, if any, is the final line of the text.
                _strErrMsg.AppendLine(this.m_SyohinKubun5Condition.GetInvalidMessage());
            }

            // A length above zero means at least one line was appended. With two failures, for
            // example, the text holds both messages, each followed by a line break.
            if (0 < _strErrMsg.Length)
            {
                // The joined text, including the trailing line break, is kept for
                // GetInvalidMessage.
                this.m_InvalidMessage = _strErrMsg.ToString();
                return false;
            }

            // Reached only when no check appended anything; m_InvalidMessage stays empty.
            return true;
        }
        #endregion メソッド
    }
}
