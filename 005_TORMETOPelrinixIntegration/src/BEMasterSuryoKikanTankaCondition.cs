/*
 * Holds the search criteria for a quantity and period unit price list, and checks them before use.
 * Each coded field and each date field is backed by a StringCondition or IntDateCondition object
 * built in the constructor, and the public Single, From and To properties read and write straight
 * through to it. The internal condition accessors carry XmlIgnore, so XML serialization sees only
 * the scalar values. The two name fields are plain strings, each paired with an operator that is
 * filled in when the name is set. Validate runs every check, gathers all failures into one text
 * and stores it, so call Validate before reading GetInvalidMessage.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得意先別数量単価一覧検索条件のビジネスエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterSuryoKikanTankaCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region "メンバ変数"

        /// <summary>
        /// 期間単価コード検索条件
        /// </summary>
        private StringCondition m_KikanTankaCodeCondition = null;

        /// <summary>
        /// 期間単価名検索条件の演算子
        /// </summary>
        [XmlIgnore()]
        internal WhereQueryOperator KikanTankaMeiOperator;

        /// <summary>
        /// 期間単価名検索条件
        /// </summary>
        private string m_KikanTankaMei = string.Empty;

        /// <summary>
        /// 単価有効期間開始検索条件
        /// </summary>
        private IntDateCondition m_YukoKikanKaishiCondition = null;

        /// <summary>
        /// 単価有効期間終了検索条件
        /// </summary>
        private IntDateCondition m_YukoKikanSyuryoCondition = null;

        /// <summary>
        /// 商品コード検索条件
        /// </summary>
        private StringCondition m_SyohinCodeCondition = null;

        /// <summary>
        /// 商品名検索条件の演算子
        /// </summary>
        [XmlIgnore()]
        internal WhereQueryOperator SyohinMeiOperator;

        /// <summary>
        /// 商品名検索条件
        /// </summary>
        private string m_SyohinMei = string.Empty;

        /// <summary>
        /// 商品区分１検索条件
        /// </summary>
        private StringCondition m_SyohinKubun1Condition = null;

        /// <summary>
        /// 商品区分2検索条件
        /// </summary>
        private StringCondition m_SyohinKubun2Condition = null;

        /// <summary>
        /// 商品区分3検索条件
        /// </summary>
        private StringCondition m_SyohinKubun3Condition = null;

        /// <summary>
        /// 商品区分4検索条件
        /// </summary>
        private StringCondition m_SyohinKubun4Condition = null;

        /// <summary>
        /// 商品区分5検索条件
        /// </summary>
        private StringCondition m_SyohinKubun5Condition = null;

        /// <summary>
        /// エラー時のメッセージ文字列。
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region "プロパティ"

        /// <summary>
        /// 期間単価コードの検索条件を取得します。
        /// </summary>
        [XmlIgnore()]
        internal StringCondition KikanTankaCodeCondition
        {
            // Returns the same object that KikanTankaCode, KikanTankaCodeFrom and KikanTankaCodeTo
            // write into, so code inside the assembly sees every value set through those
            // properties.
            get { return m_KikanTankaCodeCondition; }
        }

        /// <summary>
        /// 期間単価コードを取得または設定します。
        /// </summary>
        public string KikanTankaCode
        {
            // Single, From and To share one condition object, so how a single value and a range
            // interact is decided by StringCondition and not by this class.
            get { return m_KikanTankaCodeCondition.Single; }
            set { m_KikanTankaCodeCondition.Single = value; }
        }

        /// <summary>
        /// 期間単価コードのFROMを取得または設定します。
        /// </summary>
        public string KikanTankaCodeFrom
        {
            // Range start for the code, stored on the same condition object as the single value.
            get { return m_KikanTankaCodeCondition.From; }
            set { m_KikanTankaCodeCondition.From = value; }
        }

        /// <summary>
        /// 期間単価コードのToを取得または設定します。
        /// </summary>
        public string KikanTankaCodeTo
        {
            get { return m_KikanTankaCodeCondition.To; }
            set { m_KikanTankaCodeCondition.To = value; }
        }

        /// <summary>
        /// 期間単価名を取得または設定します。
        /// </summary>
        public string KikanTankaMei
        {
            // Returns an empty string rather than null, so callers can trim or compare the name
            // without a null check.
            get { return m_KikanTankaMei ?? string.Empty; }
            set
            {
                // A null value is stored as an empty string and trailing whitespace is dropped.
                // For example, "ABC  " is stored as "ABC".
                m_KikanTankaMei = (value ?? string.Empty).TrimEnd();
                // The operator is set only while it is still None, so an operator chosen earlier
                // by internal code is kept. Assigning an empty name also moves a None operator to
                // LikeMatchForward.
                if (KikanTankaMeiOperator == WhereQueryOperator.None)
                    KikanTankaMeiOperator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region 単価有効期間開始の検索条件プロパティ
        /// <summary>
        /// 単価有効期間開始の検索条件を取得します。
        /// </summary>
        [XmlIgnore()]
        internal IntDateCondition YukoKikanKaishiCondition
        {
            // Internal view of the start-date condition, kept out of XML so that only the int
            // properties below are serialized.
            get { return m_YukoKikanKaishiCondition; }
        }

        /// <summary>
        /// 単価有効期間開始を取得または設定します。
        /// </summary>
        public int YukoKikanKaishi
        {
            // The date is exchanged as an int through Single_Int, and any conversion to a date is
            // left to IntDateCondition.
            get { return m_YukoKikanKaishiCondition.Single_Int; }
            set { m_YukoKikanKaishiCondition.Single_Int = value; }
        }

        /// <summary>
        /// 単価有効期間開始のFROMを取得または設定します。
        /// </summary>
        public int YukoKikanKaishiFrom
        {
            // Lower bound of the range for the start date, held on the same condition as the
            // single value.
            get { return m_YukoKikanKaishiCondition.From_Int; }
            set { m_YukoKikanKaishiCondition.From_Int = value; }
        }

        /// <summary>
        /// 単価有効期間開始のToを取得または設定します。
        /// </summary>
        public int YukoKikanKaishiTo
        {
            // Upper bound of the range for the start date.
            get { return m_YukoKikanKaishiCondition.To_Int; }
            set { m_YukoKikanKaishiCondition.To_Int = value; }
        }
        #endregion

        #region 単価有効期間終了の検索条件プロパティ
        /// <summary>
        /// 単価有効期間終了の検索条件を取得します。
        /// </summary>
        [XmlIgnore()]
        internal IntDateCondition YukoKikanSyuryoCondition
        {
            // Internal view of the end-date condition, which is kept separate from the start-date
            // condition.
            get { return m_YukoKikanSyuryoCondition; }
        }

        /// <summary>
        /// 単価有効期間終了を取得または設定します。
        /// </summary>
        public int YukoKikanSyuryo
        {
            // The end date follows the same int exchange as the start date, through its own
            // IntDateCondition.
            get { return m_YukoKikanSyuryoCondition.Single_Int; }
            set { m_YukoKikanSyuryoCondition.Single_Int = value; }
        }

        /// <summary>
        /// 単価有効期間終了のFROMを取得または設定します。
        /// </summary>
        public int YukoKikanSyuryoFrom
        {
            get { return m_YukoKikanSyuryoCondition.From_Int; }
            set { m_YukoKikanSyuryoCondition.From_Int = value; }
        }

        /// <summary>
        /// 単価有効期間終了のToを取得または設定します。
        /// </summary>
        public int YukoKikanSyuryoTo
        {
            get { return m_YukoKikanSyuryoCondition.To_Int; }
            set { m_YukoKikanSyuryoCondition.To_Int = value; }
        }
        #endregion

        #region 商品コードの検索条件プロパティ
        /// <summary>
        /// 商品コードの検索条件を取得します。
        /// </summary>
        [XmlIgnore()]
        internal StringCondition SyohinCodeCondition
        {
            // Internal view of the product code condition, which was built with a length of 13.
            get { return m_SyohinCodeCondition; }
        }

        /// <summary>
        /// 商品コードを取得または設定します。
        /// </summary>
        public string SyohinCode
        {
            // Product code values pass through to the condition object, and length checks wait
            // until Validate.
            get { return m_SyohinCodeCondition.Single; }
            set { m_SyohinCodeCondition.Single = value; }
        }

        /// <summary>
        /// 商品コードのFROMを取得または設定します。
        /// </summary>
        public string SyohinCodeFrom
        {
            get { return m_SyohinCodeCondition.From; }
            set { m_SyohinCodeCondition.From = value; }
        }

        /// <summary>
        /// 商品コードのToを取得または設定します。
        /// </summary>
        public string SyohinCodeTo
        {
            get { return m_SyohinCodeCondition.To; }
            set { m_SyohinCodeCondition.To = value; }
        }
        #endregion

        #region 商品名の検索条件プロパティ
        /// <summary>
        /// 商品名を取得または設定します。
        /// </summary>
        public string SyohinMei
        {
            // The product name never reads back as null.
            get { return m_SyohinMei ?? string.Empty; }
            set
            {
                // Applies the same normalization as the period name: null becomes empty and
                // trailing whitespace is removed.
                m_SyohinMei = (value ?? string.Empty).TrimEnd();
                // Applies the same defaulting as the period name: a None operator becomes
                // LikeMatchForward, and any other operator is left alone.
                if (SyohinMeiOperator == WhereQueryOperator.None)
                    SyohinMeiOperator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region 商品区分1の検索条件プロパティ
        /// <summary>
        /// 商品区分1の検索条件を取得します。
        /// </summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun1Condition
        {
            // Internal view of category 1. All five category conditions share one pattern,
            // differing only in their field and label.
            get { return m_SyohinKubun1Condition; }
        }

        /// <summary>
        /// 商品区分1を取得または設定します。
        /// </summary>
        public string SyohinKubun1
        {
            // The category 1 value is held on a condition created with a length of 6.
            get { return m_SyohinKubun1Condition.Single; }
            set { m_SyohinKubun1Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分1のFROMを取得または設定します。
        /// </summary>
        public string SyohinKubun1From
        {
            get { return m_SyohinKubun1Condition.From; }
            set { m_SyohinKubun1Condition.From = value; }
        }

        /// <summary>
        /// 商品区分1のToを取得または設定します。
        /// </summary>
        public string SyohinKubun1To
        {
            get { return m_SyohinKubun1Condition.To; }
            set { m_SyohinKubun1Condition.To = value; }
        }
        #endregion

        #region 商品区分2の検索条件プロパティ
        /// <summary>
        /// 商品区分2の検索条件を取得します。
        /// </summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun2Condition
        {
            get { return m_SyohinKubun2Condition; }
        }

        /// <summary>
        /// 商品区分2を取得または設定します。
        /// </summary>
        public string SyohinKubun2
        {
            get { return m_SyohinKubun2Condition.Single; }
            set { m_SyohinKubun2Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分2のFROMを取得または設定します。
        /// </summary>
        public string SyohinKubun2From
        {
            get { return m_SyohinKubun2Condition.From; }
            set { m_SyohinKubun2Condition.From = value; }
        }

        /// <summary>
        /// 商品区分2のToを取得または設定します。
        /// </summary>
        public string SyohinKubun2To
        {
            get { return m_SyohinKubun2Condition.To; }
            set { m_SyohinKubun2Condition.To = value; }
        }
        #endregion

        #region 商品区分3の検索条件プロパティ
        /// <summary>
        /// 商品区分3の検索条件を取得します。
        /// </summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun3Condition
        {
            get { return m_SyohinKubun3Condition; }
        }

        /// <summary>
        /// 商品区分3を取得または設定します。
        /// </summary>
        public string SyohinKubun3
        {
            get { return m_SyohinKubun3Condition.Single; }
            set { m_SyohinKubun3Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分3のFROMを取得または設定します。
        /// </summary>
        public string SyohinKubun3From
        {
            get { return m_SyohinKubun3Condition.From; }
            set { m_SyohinKubun3Condition.From = value; }
        }

        /// <summary>
        /// 商品区分3のToを取得または設定します。
        /// </summary>
        public string SyohinKubun3To
        {
            get { return m_SyohinKubun3Condition.To; }
            set { m_SyohinKubun3Condition.To = value; }
        }
        #endregion

        #region 商品区分4の検索条件プロパティ
        /// <summary>
        /// 商品区分4の検索条件を取得します。
        /// </summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun4Condition
        {
            get { return m_SyohinKubun4Condition; }
        }

        /// <summary>
        /// 商品区分4を取得または設定します。
        /// </summary>
        public string SyohinKubun4
        {
            get { return m_SyohinKubun4Condition.Single; }
            set { m_SyohinKubun4Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分4のFROMを取得または設定します。
        /// </summary>
        public string SyohinKubun4From
        {
            get { return m_SyohinKubun4Condition.From; }
            set { m_SyohinKubun4Condition.From = value; }
        }

        /// <summary>
        /// 商品区分4のToを取得または設定します。
        /// </summary>
        public string SyohinKubun4To
        {
            get { return m_SyohinKubun4Condition.To; }
            set { m_SyohinKubun4Condition.To = value; }
        }
        #endregion

        #region 商品区分5の検索条件プロパティ
        /// <summary>
        /// 商品区分5の検索条件を取得します。
        /// </summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun5Condition
        {
            get { return m_SyohinKubun5Condition; }
        }

        /// <summary>
        /// 商品区分5を取得または設定します。
        /// </summary>
        public string SyohinKubun5
        {
            get { return m_SyohinKubun5Condition.Single; }
            set { m_SyohinKubun5Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分5のFROMを取得または設定します。
        /// </summary>
        public string SyohinKubun5From
        {
            get { return m_SyohinKubun5Condition.From; }
            set { m_SyohinKubun5Condition.From = value; }
        }

        /// <summary>
        /// 商品区分5のToを取得または設定します。
        /// </summary>
        public string SyohinKubun5To
        {
            get { return m_SyohinKubun5Condition.To; }
            set { m_SyohinKubun5Condition.To = value; }
        }
        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public BEMasterSuryoKikanTankaCondition()
        {
            //検索条件クラスのインスタンス化
            m_KikanTankaCodeCondition = new StringCondition(10, "期間単価コード");
            // Every property above dereferences these fields without a null check, so they must
            // all be created here before any property is used. This includes the property
            // assignments that XML deserialization makes after this constructor runs. The date
            // conditions take only a label, with no length.
            m_YukoKikanKaishiCondition = new IntDateCondition("単価有効期間開始");
            m_YukoKikanSyuryoCondition = new IntDateCondition("単価有効期間終了");
            // The product code condition uses a length of 13, longer than the 10 used for the
            // period code.
            m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            // The five category conditions all use a length of 6 and differ only in their label.
            m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");
            m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");
            m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");
            m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");
            m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");
        }

        #endregion

        #region "メソッド"

        /// <summary>
        /// エラー時の文字列を取得します。
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage()
        {
            // Returns the text stored by the last Validate call. The text is empty if Validate has
            // not run yet or if the last run passed.
            return m_InvalidMessage;
        }

        /// <summary>
        /// プロパティをチェックします。
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Failure texts from each check are collected here, one line per failed check.
            StringBuilder sb = new StringBuilder();
            // Clears the stored message first, so a failure from an earlier call does not remain
            // after a later call passes.
            m_InvalidMessage = string.Empty;

            // Each check stands alone and there is no early return, so one call reports every
            // failing field rather than just the first.
            if (!m_KikanTankaCodeCondition.Validate())
            {
                sb.AppendLine(m_KikanTankaCodeCondition.GetInvalidMessage());
            }
            // The name check signals failure by throwing TormetoBEException instead of returning
            // false, so it is wrapped here and converted into a message line like the others.
            try
            {
                // Passes the stored field and the property value, which hold the same trimmed
                // string, together with a length of 16 and the field label.
                StringCondition.ValidateString(m_KikanTankaMei, true, KikanTankaMei, 16, "期間単価名");
            }
            catch (TormetoBEException ex)
            {
                // Only TormetoBEException is caught. Any other exception leaves Validate and skips
                // the remaining checks.
                sb.AppendLine(ex.Message);
            }
            // The start and end dates are each checked on their own here.
            if (!m_YukoKikanKaishiCondition.Validate())
            {
                sb.AppendLine(m_YukoKikanKaishiCondition.GetInvalidMessage());
            }
            if (!m_YukoKikanSyuryoCondition.Validate())
            {
                sb.AppendLine(m_YukoKikanSyuryoCondition.GetInvalidMessage());
            }
            if (!m_SyohinCodeCondition.Validate())
            {
                sb.AppendLine(m_SyohinCodeCondition.GetInvalidMessage());
            }
            try
            {
                // The product name check follows the same pattern, with the same length of 16 as
                // the period name.
                StringCondition.ValidateString(m_SyohinMei, true, SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }
            // Checks categories 1 to 5 in order, so their messages appear in that order in the
            // result.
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

            // AppendLine ends each message with Environment.NewLine. For example, two failures
            // produce "A" newline "B" newline, so the stored text ends with a line break and the
            // builder is non-empty whenever any check failed.
            if (0 < sb.Length)
            {
                // エラー情報あり
                m_InvalidMessage = sb.ToString();
                // The stored message stays available through GetInvalidMessage until the next
                // Validate call.
                return false;
            }
            // エラー情報なし
            return true;
        }

        #endregion
    }
}
