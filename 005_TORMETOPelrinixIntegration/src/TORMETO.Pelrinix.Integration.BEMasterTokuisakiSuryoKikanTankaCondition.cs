/*
 * Carries the search conditions for the customer quantity-period price master and checks them
 * before use. Codes and classifications are held in StringCondition objects and the two validity
 * dates in IntDateCondition objects; each public Xxx, XxxFrom and XxxTo property writes straight
 * into the Single, From and To values of one of those objects. Three name filters are plain
 * trimmed strings, each paired with an operator that turns to Like when the name is set. Every
 * condition field starts null, so the constructor must run before any property is touched.
 * Validate gathers every failure into one message that GetInvalidMessage returns, and OrderType
 * selects a TspOrder sort order.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得意先数量期間単価マスタの抽出条件クラスです。
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiSuryoKikanTankaCondition : BusinessEntityBase, IBusinessEntityBase
    {

        #region インスタンス変数

        /// <summary>
        /// Every condition field below starts null and is replaced in the constructor; the public
        /// properties dereference these fields without checks and rely on that construction step.
        /// </summary>
        private StringCondition m_KikanTankaCodeCondition = null;
        
        /// <summary>
        /// Operator for the 期間単価名 filter. It is hidden from XML and holds the enum's default value
        /// until internal code sets it or the name setter switches it from None to Like.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KikanTankaMeiOperator;
        /// <summary>
        /// Name filter text; it starts empty and the setter never stores null.
        /// </summary>
        private string m_KikanTankaMei = string.Empty;

        /// <summary>
        /// Two separate date conditions, one on the start of the validity period and one on its
        /// end, each holding a single value or a From/To range.
        /// </summary>
        private IntDateCondition m_YukoKikanKaishiCondition = null;
        private IntDateCondition m_YukoKikanSyuryoCondition = null;

        private StringCondition m_TokuisakiCodeCondition = null;

        [XmlIgnore]
        internal WhereQueryOperator TokuisakiMeiOperator;
        private string m_TokuisakiMei = string.Empty;
        
        /// <summary>
        /// Five parallel customer classification conditions, numbered to match the properties
        /// TokuisakiKubun1 to TokuisakiKubun5.
        /// </summary>
        private StringCondition m_TokuisakiKubun1Condition = null;
        private StringCondition m_TokuisakiKubun2Condition = null;
        private StringCondition m_TokuisakiKubun3Condition = null;
        private StringCondition m_TokuisakiKubun4Condition = null;
        private StringCondition m_TokuisakiKubun5Condition = null;

        private StringCondition m_SyohinCodeCondition = null;

        /// <summary>
        /// Operator for the 商品名 filter, switched from None to Like by the SyohinMei setter in the
        /// same way as the other two name operators.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator;
        private string m_SyohinMei = string.Empty;

        /// <summary>
        /// Five product classification conditions, one for each of SyohinKubun1 to SyohinKubun5.
        /// </summary>
        private StringCondition m_SyohinKubun1Condition = null;
        private StringCondition m_SyohinKubun2Condition = null;
        private StringCondition m_SyohinKubun3Condition = null;
        private StringCondition m_SyohinKubun4Condition = null;
        private StringCondition m_SyohinKubun5Condition = null;

        /// <summary>
        /// Result of the latest Validate call: empty before Validate first runs and after any run
        /// that finds no error.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region プロパティ

        #region 期間単価コード

        /// <summary>
        /// Gives code in the assembly the whole condition object rather than one of its parts;
        /// hidden from XML so only the string properties below are serialized.
        /// </summary>
        [XmlIgnore]
        internal StringCondition KikanTankaCodeCondition
        {
            get { return this.m_KikanTankaCodeCondition; }
        }

        /// <summary>
        /// 期間単価コードを取得/設定します。
        /// </summary>
        public string KikanTankaCode
        {
            // Single-value form of the condition. It shares one StringCondition with the From/To
            // pair below, and that class decides how the single value and the range combine.
            get { return this.m_KikanTankaCodeCondition.Single; }
            set { this.m_KikanTankaCodeCondition.Single = value; }
        }

        /// <summary>
        /// 期間単価コード(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string KikanTankaCodeFrom
        {
            // Lower end of a range on the same condition object that holds KikanTankaCode.
            get { return this.m_KikanTankaCodeCondition.From; }
            set { this.m_KikanTankaCodeCondition.From = value; }
        }

        /// <summary>
        /// 期間単価コード(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string KikanTankaCodeTo
        {
            get { return this.m_KikanTankaCodeCondition.To; }
            set { this.m_KikanTankaCodeCondition.To = value; }
        }
        
        #endregion

        #region 期間単価名
        
        /// <summary>
        /// 期間単価名を取得/設定します。
        /// </summary>
        public string KikanTankaMei
        {
            // Never returns null: a null field reads as an empty string.
            get
            {
                return
                    (null != this.m_KikanTankaMei)
                    ? this.m_KikanTankaMei
                    : string.Empty;
            }
            set
            {
                // Null becomes empty and only trailing whitespace is removed; for example "  abc
                // " is stored as "  abc", and null is stored as "".
                this.m_KikanTankaMei =
                    ((null != value) ? value : string.Empty).TrimEnd();
                // The operator switches to Like only while it is still None, so an operator that
                // internal code already chose is kept; setting an empty name still switches None
                // to Like.
                if (this.KikanTankaMeiOperator ==
                    WhereQueryOperator.None)
                {
                    this.KikanTankaMeiOperator =
                        WhereQueryOperator.Like;
                }
            }
        }
        
        #endregion

        #region 単価有効期間開始

        /// <summary>
        /// Internal handle on the start-date condition; the public int properties below read and
        /// write its _Int members.
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition YukoKikanKaishiCondition
        {
            get
            {
                return this.m_YukoKikanKaishiCondition;
            }
        }

        /// <summary>
        /// 単価有効期間開始を取得/設定します。
        /// </summary>
        public int YukoKikanKaishi
        {
            // Dates pass through as int values; IntDateCondition does the conversion, and its own
            // Validate decides what counts as valid.
            get { return this.m_YukoKikanKaishiCondition.Single_Int; }
            set { this.m_YukoKikanKaishiCondition.Single_Int = value; }
        }

        /// <summary>
        /// 単価有効期間開始(範囲指定)の開始日は取得/設定を行います。
        /// </summary>
        public int YukoKikanKaishiFrom
        {
            // Start of a range on the validity start date; together with YukoKikanKaishiTo it
            // bounds the start date, not the end date.
            get { return this.m_YukoKikanKaishiCondition.From_Int; }
            set { this.m_YukoKikanKaishiCondition.From_Int = value; }
        }

        /// <summary>
        /// 単価有効期間開始(範囲指定)の終了日は取得/設定を行います。
        /// </summary>
        public int YukoKikanKaishiTo
        {
            get { return this.m_YukoKikanKaishiCondition.To_Int; }
            set { this.m_YukoKikanKaishiCondition.To_Int = value; }
        }
        
        #endregion

        #region 単価有効期間終了

        /// <summary>
        /// End-date counterpart of YukoKikanKaishiCondition, filtering on the end of the validity
        /// period instead of its start.
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition YukoKikanSyuryoCondition
        {
            get
            {
                return this.m_YukoKikanSyuryoCondition;
            }
        }

        /// <summary>
        /// 単価有効期間終了を取得/設定します。
        /// </summary>
        public int YukoKikanSyuryo
        {
            // Same int pass-through as YukoKikanKaishi, on the end-date condition.
            get { return this.m_YukoKikanSyuryoCondition.Single_Int; }
            set { this.m_YukoKikanSyuryoCondition.Single_Int = value; }
        }

        /// <summary>
        /// 単価有効期間終了(範囲指定)の開始日は取得/設定を行います。
        /// </summary>
        public int YukoKikanSyuryoFrom
        {
            // Range on the end date, independent of the start-date range above; both ranges can be
            // set in one search.
            get { return this.m_YukoKikanSyuryoCondition.From_Int; }
            set { this.m_YukoKikanSyuryoCondition.From_Int = value; }
        }

        /// <summary>
        /// 単価有効期間終了(範囲指定)の終了日は取得/設定を行います。
        /// </summary>
        public int YukoKikanSyuryoTo
        {
            get { return this.m_YukoKikanSyuryoCondition.To_Int; }
            set { this.m_YukoKikanSyuryoCondition.To_Int = value; }
        }
        
        #endregion

        #region 得意先コード
        
        [XmlIgnore]
        internal StringCondition TokuisakiCodeCondition
        {
            get { return this.m_TokuisakiCodeCondition; }
        }

        /// <summary>
        /// 得意先コードを取得/設定します。
        /// </summary>
        public string TokuisakiCode
        {
            // Customer code in single-value form, stored in the same StringCondition as
            // TokuisakiCodeFrom and TokuisakiCodeTo.
            get { return this.m_TokuisakiCodeCondition.Single; }
            set { this.m_TokuisakiCodeCondition.Single = value; }
        }

        /// <summary>
        /// 得意先コード(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string TokuisakiCodeFrom
        {
            get { return this.m_TokuisakiCodeCondition.From; }
            set { this.m_TokuisakiCodeCondition.From = value; }
        }

        /// <summary>
        /// 得意先コード(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string TokuisakiCodeTo
        {
            get { return this.m_TokuisakiCodeCondition.To; }
            set { this.m_TokuisakiCodeCondition.To = value; }
        }
        
        #endregion
        
        #region 得意先名
        
        /// <summary>
        /// 得意先名を取得/設定します。
        /// </summary>
        public string TokuisakiMei
        {
            // Same null-safe read as KikanTankaMei.
            get
            {
                return
                    (null != this.m_TokuisakiMei)
                    ? this.m_TokuisakiMei
                    : string.Empty;
            }
            set
            {
                // Same normalisation as KikanTankaMei: null becomes empty and trailing whitespace
                // is trimmed.
                this.m_TokuisakiMei =
                    ((null != value) ? value : string.Empty).TrimEnd();
                // Switches TokuisakiMeiOperator from None to Like; any other operator already set
                // is left in place.
                if (this.TokuisakiMeiOperator ==
                    WhereQueryOperator.None)
                {
                    this.TokuisakiMeiOperator =
                        WhereQueryOperator.Like;
                }
            }
        }
        
        #endregion
        
        #region 得意先区分１
        
        /// <summary>
        /// First of five customer classification conditions; each region from 区分１ to 区分５ exposes
        /// the same three forwarding properties over its own StringCondition.
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun1Condition
        {
            get { return this.m_TokuisakiKubun1Condition; }
        }

        /// <summary>
        /// 得意先区分１を取得/設定します。
        /// </summary>
        public string TokuisakiKubun1
        {
            // Writes into the single value of the 得意先区分１ condition; From and To below write into
            // the same object.
            get { return this.m_TokuisakiKubun1Condition.Single; }
            set { this.m_TokuisakiKubun1Condition.Single = value; }
        }

        /// <summary>
        /// 得意先区分１(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun1From
        {
            get { return this.m_TokuisakiKubun1Condition.From; }
            set { this.m_TokuisakiKubun1Condition.From = value; }
        }

        /// <summary>
        /// 得意先区分１(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun1To
        {
            get { return this.m_TokuisakiKubun1Condition.To; }
            set { this.m_TokuisakiKubun1Condition.To = value; }
        }
        
        #endregion

        #region 得意先区分２
        
        [XmlIgnore]
        internal StringCondition TokuisakiKubun2Condition
        {
            get { return this.m_TokuisakiKubun2Condition; }
        }

        /// <summary>
        /// 得意先区分２を取得/設定します。
        /// </summary>
        public string TokuisakiKubun2
        {
            // Single value of 得意先区分２, kept in its own condition object apart from the other four
            // classifications.
            get { return this.m_TokuisakiKubun2Condition.Single; }
            set { this.m_TokuisakiKubun2Condition.Single = value; }
        }

        /// <summary>
        /// 得意先区分２(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun2From
        {
            get { return this.m_TokuisakiKubun2Condition.From; }
            set { this.m_TokuisakiKubun2Condition.From = value; }
        }

        /// <summary>
        /// 得意先区分２(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun2To
        {
            get { return this.m_TokuisakiKubun2Condition.To; }
            set { this.m_TokuisakiKubun2Condition.To = value; }
        }
        
        #endregion

        #region 得意先区分３
        
        [XmlIgnore]
        internal StringCondition TokuisakiKubun3Condition
        {
            get { return this.m_TokuisakiKubun3Condition; }
        }

        /// <summary>
        /// 得意先区分３を取得/設定します。
        /// </summary>
        public string TokuisakiKubun3
        {
            // Single value of 得意先区分３, forwarded the same way.
            get { return this.m_TokuisakiKubun3Condition.Single; }
            set { this.m_TokuisakiKubun3Condition.Single = value; }
        }

        /// <summary>
        /// 得意先区分３(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun3From
        {
            get { return this.m_TokuisakiKubun3Condition.From; }
            set { this.m_TokuisakiKubun3Condition.From = value; }
        }

        /// <summary>
        /// 得意先区分３(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun3To
        {
            get { return this.m_TokuisakiKubun3Condition.To; }
            set { this.m_TokuisakiKubun3Condition.To = value; }
        }
        
        #endregion

        #region 得意先区分４
        
        [XmlIgnore]
        internal StringCondition TokuisakiKubun4Condition
        {
            get { return this.m_TokuisakiKubun4Condition; }
        }

        /// <summary>
        /// 得意先区分４を取得/設定します。
        /// </summary>
        public string TokuisakiKubun4
        {
            // Single value of 得意先区分４, forwarded the same way.
            get { return this.m_TokuisakiKubun4Condition.Single; }
            set { this.m_TokuisakiKubun4Condition.Single = value; }
        }

        /// <summary>
        /// 得意先区分４(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun4From
        {
            get { return this.m_TokuisakiKubun4Condition.From; }
            set { this.m_TokuisakiKubun4Condition.From = value; }
        }

        /// <summary>
        /// 得意先区分４(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun4To
        {
            get { return this.m_TokuisakiKubun4Condition.To; }
            set { this.m_TokuisakiKubun4Condition.To = value; }
        }
        
        #endregion

        #region 得意先区分５
        
        [XmlIgnore]
        internal StringCondition TokuisakiKubun5Condition
        {
            get { return this.m_TokuisakiKubun5Condition; }
        }

        /// <summary>
        /// 得意先区分５を取得/設定します。
        /// </summary>
        public string TokuisakiKubun5
        {
            // Single value of 得意先区分５, the last of the customer classifications.
            get { return this.m_TokuisakiKubun5Condition.Single; }
            set { this.m_TokuisakiKubun5Condition.Single = value; }
        }

        /// <summary>
        /// 得意先区分５(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun5From
        {
            get { return this.m_TokuisakiKubun5Condition.From; }
            set { this.m_TokuisakiKubun5Condition.From = value; }
        }

        /// <summary>
        /// 得意先区分５(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string TokuisakiKubun5To
        {
            get { return this.m_TokuisakiKubun5Condition.To; }
            set { this.m_TokuisakiKubun5Condition.To = value; }
        }
        
        #endregion

        #region 商品コード
        
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            get { return this.m_SyohinCodeCondition; }
        }

        /// <summary>
        /// 商品コードを取得/設定します。
        /// </summary>
        public string SyohinCode
        {
            // Product code is forwarded like the customer code; the two are separate conditions
            // and can be set together.
            get { return this.m_SyohinCodeCondition.Single; }
            set { this.m_SyohinCodeCondition.Single = value; }
        }

        /// <summary>
        /// 商品コード(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string SyohinCodeFrom
        {
            // Lower end of the product code range, on the same object as SyohinCode.
            get { return this.m_SyohinCodeCondition.From; }
            set { this.m_SyohinCodeCondition.From = value; }
        }

        /// <summary>
        /// 商品コード(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string SyohinCodeTo
        {
            get { return this.m_SyohinCodeCondition.To; }
            set { this.m_SyohinCodeCondition.To = value; }
        }
        
        #endregion
        
        #region 商品名
        
        /// <summary>
        /// 商品名を取得/設定します。
        /// </summary>
        public string SyohinMei
        {
            // Never returns null, like the other two name getters.
            get
            {
                return
                    (null != this.m_SyohinMei)
                    ? this.m_SyohinMei
                    : string.Empty;
            }
            set
            {
                // Null-safe and trimmed at the end, like the other two name filters.
                this.m_SyohinMei =
                    ((null != value) ? value : string.Empty).TrimEnd();
                // Switches SyohinMeiOperator to Like only when it is still None.
                if (this.SyohinMeiOperator ==
                    WhereQueryOperator.None)
                {
                    this.SyohinMeiOperator =
                        WhereQueryOperator.Like;
                }
            }
        }
        
        #endregion
        
        #region 商品区分１
        
        /// <summary>
        /// Product classifications 区分１ to 区分５ repeat the customer classification pattern, each with
        /// its own condition object.
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun1Condition
        {
            get { return this.m_SyohinKubun1Condition; }
        }

        /// <summary>
        /// 商品区分１を取得/設定します。
        /// </summary>
        public string SyohinKubun1
        {
            // Single value of 商品区分１; From and To below share this condition.
            get { return this.m_SyohinKubun1Condition.Single; }
            set { this.m_SyohinKubun1Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分１(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string SyohinKubun1From
        {
            get { return this.m_SyohinKubun1Condition.From; }
            set { this.m_SyohinKubun1Condition.From = value; }
        }

        /// <summary>
        /// 商品区分１(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string SyohinKubun1To
        {
            get { return this.m_SyohinKubun1Condition.To; }
            set { this.m_SyohinKubun1Condition.To = value; }
        }
        
        #endregion

        #region 商品区分２
        
        [XmlIgnore]
        internal StringCondition SyohinKubun2Condition
        {
            get { return this.m_SyohinKubun2Condition; }
        }

        /// <summary>
        /// 商品区分２を取得/設定します。
        /// </summary>
        public string SyohinKubun2
        {
            get { return this.m_SyohinKubun2Condition.Single; }
            set { this.m_SyohinKubun2Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分２(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string SyohinKubun2From
        {
            get { return this.m_SyohinKubun2Condition.From; }
            set { this.m_SyohinKubun2Condition.From = value; }
        }

        /// <summary>
        /// 商品区分２(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string SyohinKubun2To
        {
            get { return this.m_SyohinKubun2Condition.To; }
            set { this.m_SyohinKubun2Condition.To = value; }
        }
        
        #endregion

        #region 商品区分３
        
        [XmlIgnore]
        internal StringCondition SyohinKubun3Condition
        {
            get { return this.m_SyohinKubun3Condition; }
        }

        /// <summary>
        /// 商品区分３を取得/設定します。
        /// </summary>
        public string SyohinKubun3
        {
            get { return this.m_SyohinKubun3Condition.Single; }
            set { this.m_SyohinKubun3Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分３(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string SyohinKubun3From
        {
            get { return this.m_SyohinKubun3Condition.From; }
            set { this.m_SyohinKubun3Condition.From = value; }
        }

        /// <summary>
        /// 商品区分３(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string SyohinKubun3To
        {
            get { return this.m_SyohinKubun3Condition.To; }
            set { this.m_SyohinKubun3Condition.To = value; }
        }
        
        #endregion

        #region 商品区分４
        
        [XmlIgnore]
        internal StringCondition SyohinKubun4Condition
        {
            get { return this.m_SyohinKubun4Condition; }
        }

        /// <summary>
        /// 商品区分４を取得/設定します。
        /// </summary>
        public string SyohinKubun4
        {
            get { return this.m_SyohinKubun4Condition.Single; }
            set { this.m_SyohinKubun4Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分４(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string SyohinKubun4From
        {
            get { return this.m_SyohinKubun4Condition.From; }
            set { this.m_SyohinKubun4Condition.From = value; }
        }

        /// <summary>
        /// 商品区分４(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string SyohinKubun4To
        {
            get { return this.m_SyohinKubun4Condition.To; }
            set { this.m_SyohinKubun4Condition.To = value; }
        }
        
        #endregion

        #region 商品区分５
        
        [XmlIgnore]
        internal StringCondition SyohinKubun5Condition
        {
            get { return this.m_SyohinKubun5Condition; }
        }

        /// <summary>
        /// 商品区分５を取得/設定します。
        /// </summary>
        public string SyohinKubun5
        {
            get { return this.m_SyohinKubun5Condition.Single; }
            set { this.m_SyohinKubun5Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分５(範囲指定)の開始は取得/設定を行います。
        /// </summary>
        public string SyohinKubun5From
        {
            get { return this.m_SyohinKubun5Condition.From; }
            set { this.m_SyohinKubun5Condition.From = value; }
        }

        /// <summary>
        /// 商品区分５(範囲指定)の終了は取得/設定を行います。
        /// </summary>
        public string SyohinKubun5To
        {
            get { return this.m_SyohinKubun5Condition.To; }
            set { this.m_SyohinKubun5Condition.To = value; }
        }
        
        #endregion

        #region 表示順

        /// <summary>
        /// The private setter means only the OrderType property changes it. It is not set in the
        /// constructor, so until OrderType is assigned it holds the enum's zero value and OrderType
        /// reads 0.
        /// </summary>
        [XmlIgnore]
        internal BusinessEntity.TspOrder OrderTypeEnum { get; private set; }
        /// <summary>
        /// 表示順を取得/設定します。
        /// </summary>
        public short OrderType
        {
            get { return (short)this.OrderTypeEnum; }
            set
            {
                // Rejects any number TspOrder does not declare with TormetoIntegratedException
                // naming 表示順 and leaves the previous order in place; for example, if no member
                // equals 7, assigning 7 throws.
                if (Enum.IsDefined(typeof(BusinessEntity.TspOrder), (int)value))
                {
                    this.OrderTypeEnum = (BusinessEntity.TspOrder)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        ///  <see cref="BEMasterTokuisakiSuryoKikanTankaCondition"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BEMasterTokuisakiSuryoKikanTankaCondition()
        {
            // Creates every condition object the properties forward to. The first argument differs
            // by field (10 for 期間単価コード, 13 for the two codes, 6 for each classification), and the
            // second is the label matching each region heading.
            this.m_KikanTankaCodeCondition =
                new StringCondition(10, "期間単価コード");
            
            // Date conditions take only a label.
            this.m_YukoKikanKaishiCondition =
                new IntDateCondition("単価有効期間開始");
            this.m_YukoKikanSyuryoCondition =
                new IntDateCondition("単価有効期間終了");

            this.m_TokuisakiCodeCondition =
                new StringCondition(13, "得意先コード");
            this.m_TokuisakiKubun1Condition =
                new StringCondition(6, "得意先区分１");
            this.m_TokuisakiKubun2Condition =
                new StringCondition(6, "得意先区分２");
            this.m_TokuisakiKubun3Condition =
                new StringCondition(6, "得意先区分３");
            this.m_TokuisakiKubun4Condition =
                new StringCondition(6, "得意先区分４");
            this.m_TokuisakiKubun5Condition =
                new StringCondition(6, "得意先区分５");
            
            this.m_SyohinCodeCondition =
                new StringCondition(13, "商品コード");
            this.m_SyohinKubun1Condition =
                new StringCondition(6, "商品区分１");
            this.m_SyohinKubun2Condition =
                new StringCondition(6, "商品区分２");
            this.m_SyohinKubun3Condition =
                new StringCondition(6, "商品区分３");
            this.m_SyohinKubun4Condition =
                new StringCondition(6, "商品区分４");
            this.m_SyohinKubun5Condition =
                new StringCondition(6, "商品区分５");
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 不正な値の場合は、エラーメッセージを返します。
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the text stored by the most recent Validate call; nothing is recomputed
            // here, so Validate must run first for the message to reflect the current conditions.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 検索条件の整合性検証を行います。
        /// </summary>
        /// <returns>
        /// 無効な条件を含む場合は false 、それ以外は true です。
        /// </returns>
        public bool Validate()
        {
            // The message is cleared at the start, so a passing run after a failing one leaves
            // GetInvalidMessage empty.
            System.Text.StringBuilder errMsgSb = new System.Text.StringBuilder();
            this.m_InvalidMessage = string.Empty;

            #region 期間単価コード

            // Checks run in a fixed order and no failure stops the rest: each one appends its
            // message as a new line, so several bad conditions are reported together in the order
            // of these regions.
            if (!this.m_KikanTankaCodeCondition.Validate())
            {
                errMsgSb.AppendLine(this.m_KikanTankaCodeCondition.GetInvalidMessage());
            }

            // The name checks report failure by throwing TormetoBEException rather than returning
            // false. That is why they are wrapped so the remaining checks still run. The limit for
            // all three names is 16.
            try
            {
                StringCondition.ValidateString(this.m_KikanTankaMei, true, this.KikanTankaMei, 16, "期間単価名");
            }
            catch (TormetoBEException e)
            {
                errMsgSb.AppendLine(e.Message);
            }
            #endregion

            #region 単価有効期間開始

            // Date conditions are checked by return value, in the same way as the string
            // conditions.
            if (!this.m_YukoKikanKaishiCondition.Validate())
            {
                errMsgSb.AppendLine(this.m_YukoKikanKaishiCondition.GetInvalidMessage());
            }

            #endregion

            #region 単価有効期間終了

            if (!this.m_YukoKikanSyuryoCondition.Validate())
            {
                errMsgSb.AppendLine(this.m_YukoKikanSyuryoCondition.GetInvalidMessage());
            }


            #endregion

            #region 得意先コード

            // Customer code comes first, then the customer name through the same try block pattern
            // as 期間単価名.
            if (!this.m_TokuisakiCodeCondition.Validate())
            {
                errMsgSb.AppendLine(this.m_TokuisakiCodeCondition.GetInvalidMessage());
            }

            try
            {
                StringCondition.ValidateString(this.m_TokuisakiMei, true, this.TokuisakiMei, 16, "得意先名");
            }
            catch (TormetoBEException e)
            {
                errMsgSb.AppendLine(e.Message);
            }
            #endregion

            #region 得意先区分１

            // Each of the five customer classifications is checked separately, so two bad ones
            // produce two lines.
            if (!this.m_TokuisakiKubun1Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_TokuisakiKubun1Condition.GetInvalidMessage());
            }

            #endregion

            #region 得意先区分２

            if (!this.m_TokuisakiKubun2Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_TokuisakiKubun2Condition.GetInvalidMessage());
            }

            #endregion

            #region 得意先区分３

            if (!this.m_TokuisakiKubun3Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_TokuisakiKubun3Condition.GetInvalidMessage());
            }

            #endregion

            #region 得意先区分４

            if (!this.m_TokuisakiKubun4Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_TokuisakiKubun4Condition.GetInvalidMessage());
            }

            #endregion

            #region 得意先区分５

            if (!this.m_TokuisakiKubun5Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_TokuisakiKubun5Condition.GetInvalidMessage());
            }

            #endregion

            #region 商品コード

            // Product code and name are checked the same way as the customer code and name.
            if (!this.m_SyohinCodeCondition.Validate())
            {
                errMsgSb.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }

            try
            {
                StringCondition.ValidateString(this.m_SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException e)
            {
                errMsgSb.AppendLine(e.Message);
            }
            #endregion

            #region 商品区分１

            // Product classifications follow, again one line per failing condition.
            if (!this.m_SyohinKubun1Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_SyohinKubun1Condition.GetInvalidMessage());
            }

            #endregion

            #region 商品区分２

            if (!this.m_SyohinKubun2Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_SyohinKubun2Condition.GetInvalidMessage());
            }

            #endregion

            #region 商品区分３

            if (!this.m_SyohinKubun3Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_SyohinKubun3Condition.GetInvalidMessage());
            }

            #endregion

            #region 商品区分４

            if (!this.m_SyohinKubun4Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_SyohinKubun4Condition.GetInvalidMessage());
            }

            #endregion

            #region 商品区分５

            if (!this.m_SyohinKubun5Condition.Validate())
            {
                errMsgSb.AppendLine(this.m_SyohinKubun5Condition.GetInvalidMessage());
            }

            #endregion

            // Any appended text means failure; AppendLine adds a line break even for an empty
            // message, so a condition that fails with no text still makes the result false.
            if (0 < errMsgSb.Length)
            {
                // The stored message keeps the line break after its last entry; for example,
                // failures in 得意先区分３ and 商品区分２ give two lines in that order, each ending with a
                // newline.
                this.m_InvalidMessage = errMsgSb.ToString();
                return false;
            }
            else
            {
                // On success m_InvalidMessage stays empty, as cleared at the start.
                return true;
            }
        }
        #endregion
        
    }
}
