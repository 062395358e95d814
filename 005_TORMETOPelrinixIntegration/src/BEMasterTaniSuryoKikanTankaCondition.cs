/*
 * Collects search conditions for the unit-quantity period price master and checks them before use.
 * Code ranges, two validity-period date ranges and five product category ranges are held in
 * condition objects, each exposed as value, lower and upper public wrappers for serialization and
 * as an internal accessor for the query side. The price name and product name are plain trimmed
 * strings whose setters switch their WhereQueryOperator to a forward match the first time, so a
 * name filter turns on only once a value has been assigned. Validate runs every check in field
 * order, gathers all failures into one message and returns false if any occurred;
 * GetInvalidMessage then returns that text.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 単位数量期間単価マスタ条件のビジネスエンティティーです
    /// </summary>
    [Serializable()]
    public class BEMasterTaniSuryoKikanTankaCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region フィールド
        /// <summary><see cref="KikanTankaMei"/>の値。</summary>
        private string m_KikanTankaMei = string.Empty;
        /// <summary>
        /// The condition fields carry no access modifier and are therefore private. The constructor
        /// must create each one, because every wrapper dereferences it without a null check.
        /// </summary>
        StringCondition m_KikanTankaCodeCondition;
        /// <summary>期間単価名の条件</summary>
        [XmlIgnore()]
        internal WhereQueryOperator KikanTankaMeiOperator;
        /// <summary>
        /// Start and end of the validity period are separate date conditions, each with its own
        /// single value or range.
        /// </summary>
        IntDateCondition m_YukoKikanKaishiCondition;
        IntDateCondition m_YukoKikanSyuryoCondition;
        /// <summary>
        /// Product code and the five categories repeat the pattern of the lot master condition,
        /// with the same lengths passed at construction.
        /// </summary>
        StringCondition m_SyohinCodeCondition;
        /// <summary>商品名の条件</summary>
        [XmlIgnore()]
        internal WhereQueryOperator SyohinMeiOperator;
        /// <summary><see cref="SyohinMei"/>の値。</summary>
        private string m_SyohinMei = string.Empty;
        StringCondition m_SyohinKubun1Condition;
        StringCondition m_SyohinKubun2Condition;
        StringCondition m_SyohinKubun3Condition;
        StringCondition m_SyohinKubun4Condition;
        StringCondition m_SyohinKubun5Condition;
        /// <summary>無効メッセージ</summary>
        private string m_InvalidMessage = string.Empty;
        #endregion フィールド
        #region プロパティ
        #region ClassBEに対応したプロパティ
        /// <summary>
        /// The query side reads the whole condition object through this accessor. XML sees only the
        /// three string wrappers below.
        /// </summary>
        [XmlIgnore()]
        internal StringCondition KikanTankaCodeCondition { get { return m_KikanTankaCodeCondition; } }
        /// <summary>期間単価コードの値、もしくは下限</summary>
        public string KikanTankaCode
        {
            // All three wrappers share one StringCondition. How Single relates to From and To is
            // decided inside that class.
            get { return m_KikanTankaCodeCondition.Single; }
            set { m_KikanTankaCodeCondition.Single = value; }
        }
        /// <summary>期間単価コードの下限。</summary>
        public string KikanTankaCodeFrom
        {
            get { return m_KikanTankaCodeCondition.From; }
            set { m_KikanTankaCodeCondition.From = value; }
        }
        /// <summary>期間単価コードの上限。</summary>
        public string KikanTankaCodeTo
        {
            get { return m_KikanTankaCodeCondition.To; }
            set { m_KikanTankaCodeCondition.To = value; }
        }
        /// <summary>期間単価名</summary>
        public string KikanTankaMei
        {
            // The setter already turns null into empty, so this guard only covers the field being
            // filled by other means.
            get { return m_KikanTankaMei ?? string.Empty; }
            set
            {
                // Trailing whitespace is dropped before storage, so "A01  " is stored as "A01".
                m_KikanTankaMei = (value ?? string.Empty).TrimEnd();

                // A forward match is chosen only while the operator is still None. An operator set
                // elsewhere is kept, and assigning an empty string still switches the filter on.
                if (KikanTankaMeiOperator == WhereQueryOperator.None)
                    KikanTankaMeiOperator = WhereQueryOperator.LikeMatchForward;//後方一致は未対応。
            }
        }
        /// <summary>単価有効期間開始の範囲</summary>
        [XmlIgnore()]
        internal IntDateCondition YukoKikanKaishiCondition { get { return m_YukoKikanKaishiCondition; } }
        /// <summary>単価有効期間開始の値、もしくは下限</summary>
        public int YukoKikanKaishi
        {
            // The int wrappers use the IntDateCondition's int-typed members, so dates travel
            // through XML as integers.
            get { return m_YukoKikanKaishiCondition.Single_Int; }
            set { m_YukoKikanKaishiCondition.Single_Int = value; }
        }
        /// <summary>単価有効期間開始の下限。</summary>
        public int YukoKikanKaishiFrom
        {
            get { return m_YukoKikanKaishiCondition.From_Int; }
            set { m_YukoKikanKaishiCondition.From_Int = value; }
        }
        /// <summary>単価有効期間開始の上限。</summary>
        public int YukoKikanKaishiTo
        {
            get { return m_YukoKikanKaishiCondition.To_Int; }
            set { m_YukoKikanKaishiCondition.To_Int = value; }
        }
        /// <summary>単価有効期間終了の範囲</summary>
        [XmlIgnore()]
        internal IntDateCondition YukoKikanSyuryoCondition { get { return m_YukoKikanSyuryoCondition; } }
        /// <summary>単価有効期間終了の値、もしくは下限</summary>
        public int YukoKikanSyuryo
        {
            // This mirrors the start-date wrappers exactly but uses a separate condition object,
            // so the two ranges are independent.
            get { return m_YukoKikanSyuryoCondition.Single_Int; }
            set { m_YukoKikanSyuryoCondition.Single_Int = value; }
        }
        /// <summary>単価有効期間終了の下限。</summary>
        public int YukoKikanSyuryoFrom
        {
            get { return m_YukoKikanSyuryoCondition.From_Int; }
            set { m_YukoKikanSyuryoCondition.From_Int = value; }
        }
        /// <summary>単価有効期間終了の上限。</summary>
        public int YukoKikanSyuryoTo
        {
            get { return m_YukoKikanSyuryoCondition.To_Int; }
            set { m_YukoKikanSyuryoCondition.To_Int = value; }
        }
        /// <summary>商品コードの範囲</summary>
        [XmlIgnore()]
        internal StringCondition SyohinCodeCondition { get { return m_SyohinCodeCondition; } }
        /// <summary>商品コードの値、もしくは下限</summary>
        public string SyohinCode
        {
            get { return m_SyohinCodeCondition.Single; }
            set { m_SyohinCodeCondition.Single = value; }
        }
        /// <summary>商品コードの下限。</summary>
        public string SyohinCodeFrom
        {
            get { return m_SyohinCodeCondition.From; }
            set { m_SyohinCodeCondition.From = value; }
        }
        /// <summary>商品コードの上限。</summary>
        public string SyohinCodeTo
        {
            get { return m_SyohinCodeCondition.To; }
            set { m_SyohinCodeCondition.To = value; }
        }
        /// <summary>商品名</summary>
        public string SyohinMei
        {
            // This behaves like KikanTankaMei: null reads as empty.
            get { return m_SyohinMei ?? string.Empty; }
            set
            {
                m_SyohinMei = (value ?? string.Empty).TrimEnd();

                // This matches the name handling above, so both free-text fields become
                // forward-match filters on first assignment.
                if (SyohinMeiOperator == WhereQueryOperator.None)
                    SyohinMeiOperator = WhereQueryOperator.LikeMatchForward;//後方一致は未対応。
            }
        }
        /// <summary>商品区分１の範囲</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun1Condition { get { return m_SyohinKubun1Condition; } }
        /// <summary>商品区分１の値、もしくは下限</summary>
        public string SyohinKubun1
        {
            get { return m_SyohinKubun1Condition.Single; }
            set { m_SyohinKubun1Condition.Single = value; }
        }
        /// <summary>商品区分１の下限。</summary>
        public string SyohinKubun1From
        {
            get { return m_SyohinKubun1Condition.From; }
            set { m_SyohinKubun1Condition.From = value; }
        }
        /// <summary>商品区分１の上限。</summary>
        public string SyohinKubun1To
        {
            get { return m_SyohinKubun1Condition.To; }
            set { m_SyohinKubun1Condition.To = value; }
        }
        /// <summary>商品区分２の範囲</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun2Condition { get { return m_SyohinKubun2Condition; } }
        /// <summary>商品区分２の値、もしくは下限</summary>
        public string SyohinKubun2
        {
            get { return m_SyohinKubun2Condition.Single; }
            set { m_SyohinKubun2Condition.Single = value; }
        }
        /// <summary>商品区分２の下限。</summary>
        public string SyohinKubun2From
        {
            get { return m_SyohinKubun2Condition.From; }
            set { m_SyohinKubun2Condition.From = value; }
        }
        /// <summary>商品区分２の上限。</summary>
        public string SyohinKubun2To
        {
            get { return m_SyohinKubun2Condition.To; }
            set { m_SyohinKubun2Condition.To = value; }
        }
        /// <summary>商品区分３の範囲</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun3Condition { get { return m_SyohinKubun3Condition; } }
        /// <summary>商品区分３の値、もしくは下限</summary>
        public string SyohinKubun3
        {
            get { return m_SyohinKubun3Condition.Single; }
            set { m_SyohinKubun3Condition.Single = value; }
        }
        /// <summary>商品区分３の下限。</summary>
        public string SyohinKubun3From
        {
            get { return m_SyohinKubun3Condition.From; }
            set { m_SyohinKubun3Condition.From = value; }
        }
        /// <summary>商品区分３の上限。</summary>
        public string SyohinKubun3To
        {
            get { return m_SyohinKubun3Condition.To; }
            set { m_SyohinKubun3Condition.To = value; }
        }
        /// <summary>商品区分４の範囲</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun4Condition { get { return m_SyohinKubun4Condition; } }
        /// <summary>商品区分４の値、もしくは下限</summary>
        public string SyohinKubun4
        {
            get { return m_SyohinKubun4Condition.Single; }
            set { m_SyohinKubun4Condition.Single = value; }
        }
        /// <summary>商品区分４の下限。</summary>
        public string SyohinKubun4From
        {
            get { return m_SyohinKubun4Condition.From; }
            set { m_SyohinKubun4Condition.From = value; }
        }
        /// <summary>商品区分４の上限。</summary>
        public string SyohinKubun4To
        {
            get { return m_SyohinKubun4Condition.To; }
            set { m_SyohinKubun4Condition.To = value; }
        }
        /// <summary>商品区分５の範囲</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun5Condition { get { return m_SyohinKubun5Condition; } }
        /// <summary>商品区分５の値、もしくは下限</summary>
        public string SyohinKubun5
        {
            get { return m_SyohinKubun5Condition.Single; }
            set { m_SyohinKubun5Condition.Single = value; }
        }
        /// <summary>商品区分５の下限。</summary>
        public string SyohinKubun5From
        {
            get { return m_SyohinKubun5Condition.From; }
            set { m_SyohinKubun5Condition.From = value; }
        }
        /// <summary>商品区分５の上限。</summary>
        public string SyohinKubun5To
        {
            get { return m_SyohinKubun5Condition.To; }
            set { m_SyohinKubun5Condition.To = value; }
        }
        #endregion ClassBEに対応したプロパティ
        #endregion プロパティ
        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public BEMasterTaniSuryoKikanTankaCondition()
        {
            // Each call fixes the numbers and display label that the condition object works with.
            // Adding a field means adding a line here and a check in Validate.
            m_KikanTankaCodeCondition = new StringCondition(10, "期間単価コード");
            // The two date conditions take only a label, with no length.
            m_YukoKikanKaishiCondition = new IntDateCondition("単価有効期間開始");
            m_YukoKikanSyuryoCondition = new IntDateCondition("単価有効期間終了");
            m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");
            m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");
            m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");
            m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");
            m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");
        }
        #endregion コンストラクタ
        #region 公開メソッド
        /// <summary>無効メッセージを取得します。</summary>
        public string GetInvalidMessage()
        {
            // This holds the text of the last Validate call and is empty before the first call and
            // after a pass.
            return m_InvalidMessage;
        }
        /// <summary>入力値の検証を行います。</summary>
        /// <returns>
        /// true：検証結果がＯＫの場合にTrue。
        /// </returns>
        public bool Validate()
        {
            StringBuilder msg = new StringBuilder();
            // The previous message is cleared first, so a corrected condition stops reporting the
            // old failure.
            this.m_InvalidMessage = string.Empty;

            // Checks run unconditionally one after another, so one call can report failures from
            // several fields at once.
            if (!this.m_KikanTankaCodeCondition.Validate())
            {
                msg.AppendLine(this.m_KikanTankaCodeCondition.GetInvalidMessage());
            }
            // Free-text names have no condition object. The length check reports through a
            // TormetoBEException, which is turned into a message line here so validation goes on.
            try
            {
                //  文字数チェック
                StringCondition.ValidateString(this.m_KikanTankaMei, true, this.KikanTankaMei, 16, "期間単価名");
            }
            catch (TormetoBEException be)
            {
                // The length failure becomes one message line and validation continues with the
                // date conditions.
                msg.AppendLine(be.Message);
            }

            // Start and end dates are validated separately, each against its own condition.
            if (!this.m_YukoKikanKaishiCondition.Validate())
            {
                msg.AppendLine(this.m_YukoKikanKaishiCondition.GetInvalidMessage());
            }
            if (!this.m_YukoKikanSyuryoCondition.Validate())
            {
                msg.AppendLine(this.m_YukoKikanSyuryoCondition.GetInvalidMessage());
            }
            if (!this.m_SyohinCodeCondition.Validate())
            {
                msg.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }
            // The product name gets the same try/catch length check as the price name, with the
            // same 16 limit.
            try
            {
                //  文字数チェック
                StringCondition.ValidateString(this.m_SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException be)
            {
                // This adds one line for a name that is too long and keeps validating the category
                // fields that follow.
                msg.AppendLine(be.Message);
            }
            // The five category checks share one pattern. Only failing categories add lines, in
            // numeric order.
            if (!this.m_SyohinKubun1Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun1Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKubun2Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun2Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKubun3Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun3Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKubun4Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun4Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKubun5Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun5Condition.GetInvalidMessage());
            }
            // For example, if only the validity-period end fails, the buffer holds one line, which
            // is stored, and the call returns false.
            if (0 < msg.Length)
            {
                this.m_InvalidMessage = msg.ToString();
                return false;
            }
            // This is reached only when every check passed and nothing was appended.
            return true;
        }
        #endregion 公開メソッド
    }
}
