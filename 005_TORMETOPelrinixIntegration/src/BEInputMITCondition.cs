/*
 * Holds a set of search conditions as one serializable object. Public properties carry plain
 * values, and internal members carry the matching condition objects and comparison operators for
 * other code in the same assembly. Code, date, ID and numeric fields hand their single value and
 * their From/To range to condition objects that the constructor creates with labels and limits.
 * Free-text fields are stored trimmed and move their operator from None to Like when assigned;
 * enum-backed shorts are checked with Enum.IsDefined and move theirs to Equal. The constructor
 * must run before any forwarding property is touched, and Validate runs every field check in a
 * fixed order and keeps all failure texts for GetInvalidMessage.
 */
namespace TORMETO.Pelrinix.Integration
{
    using TORMETO.ApplicationIntegration;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using System;
    using System.Text;
    using System.Xml.Serialization;

    /// <summary>
    /// 見積伝票の抽出条件を表現するクラスです。
    /// </summary>
    /// <remarks>
    /// 各プロパティ共に値を指定していない場合や
    /// 矛盾する値を指定している場合の振る舞いは値を指定しない場合と等しい（未条件として扱われます）です。
    /// </remarks>
    [Serializable]
    public class BEInputMITCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region IDフィールド

        /// <summary>
        /// Starts null and is replaced in the constructor by a DenIdCondition given the bounds 1
        /// and int.MaxValue (2147483647). Id, IdFrom and IdTo all dereference it without a null
        /// check, so they depend on the constructor having run.
        /// </summary>
        private DenIdCondition m_IdCondition = null;

        /// <summary>
        /// 伝票ID
        /// </summary>
        [XmlIgnore]
        internal DenIdCondition IdCondition
        {
            // Returns the same DenIdCondition instance that the public Id properties write to, not
            // a copy. A value set through Id, IdFrom or IdTo is visible through this reference,
            // and changes made through it show up in those properties. XmlIgnore keeps the object
            // out of the XML form, which carries only the plain int values.
            get
            {
                return m_IdCondition;
            }
        }

        /// <summary>
        /// 伝票ID
        /// </summary>
        public int Id
        {
            get
            {
                // Nothing is checked on assignment. Whether the number fits the bounds given in
                // the constructor is reported only later, when Validate calls
                // m_IdCondition.Validate and collects its message.
                return m_IdCondition.Single;
            }
            set
            {
                m_IdCondition.Single = value;
            }
        }

        /// <summary>
        /// 伝票ID
        /// </summary>
        public int IdFrom
        {
            get
            {
                // IdFrom and IdTo fill the two ends of the same DenIdCondition that Id uses. How a
                // single value and a range on one object combine, and what a reversed pair such as
                // From 10 and To 5 means, is decided inside that class and not here.
                return m_IdCondition.From;
            }
            set
            {
                m_IdCondition.From = value;
            }
        }

        /// <summary>
        /// 伝票ID
        /// </summary>
        public int IdTo
        {
            get
            {
                return m_IdCondition.To;
            }
            set
            {
                m_IdCondition.To = value;
            }
        }

        #endregion

        #region Mitsumoribiフィールド

        /// <summary>
        /// Replaced in the constructor by an IntDateCondition that receives only the label 見積日.
        /// Unlike the code and decimal conditions it gets no explicit limits here, so any range
        /// rule for it lives inside IntDateCondition.
        /// </summary>
        private IntDateCondition m_MitsumoribiCondition = null;

        /// <summary>
        /// 見積日
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition MitsumoribiCondition
        {
            get
            {
                return m_MitsumoribiCondition;
            }
        }

        /// <summary>
        /// 見積日
        /// </summary>
        public int Mitsumoribi
        {
            get
            {
                // The public side uses the int-typed members Single_Int, From_Int and To_Int
                // rather than Single, From and To, so the XML form carries this date as an int.
                // The value passes through with no conversion in this class.
                return m_MitsumoribiCondition.Single_Int;
            }
            set
            {
                m_MitsumoribiCondition.Single_Int = value;
            }
        }

        /// <summary>
        /// 見積日
        /// </summary>
        public int MitsumoribiFrom
        {
            get
            {
                // Reads back whatever the IntDateCondition currently holds for the lower end; this
                // class keeps no copy of its own, so the condition object is the single source for
                // both the public property and the internal accessor.
                return m_MitsumoribiCondition.From_Int;
            }
            set
            {
                m_MitsumoribiCondition.From_Int = value;
            }
        }

        /// <summary>
        /// 見積日
        /// </summary>
        public int MitsumoribiTo
        {
            get
            {
                return m_MitsumoribiCondition.To_Int;
            }
            set
            {
                m_MitsumoribiCondition.To_Int = value;
            }
        }

        #endregion

        #region MitsumoriNoフィールド

        /// <summary>
        /// Holds the condition as a DennoCondition built with only a label. The int-valued
        /// MitsumoriNo, MitsumoriNoFrom and MitsumoriNoTo all forward to it, while the string
        /// property MitsumoriNo2 further down is a separate free-text field with its own operator.
        /// </summary>
        private DennoCondition m_MitsumoriNoCondition = null;

        /// <summary>
        /// 見積№
        /// </summary>
        [XmlIgnore]
        internal DennoCondition MitsumoriNoCondition
        {
            get
            {
                return m_MitsumoriNoCondition;
            }
        }

        /// <summary>
        /// 見積№
        /// </summary>
        public int MitsumoriNo
        {
            get
            {
                // Reads Single from the shared DennoCondition. As with Id, the number is not
                // checked when assigned, only when Validate calls m_MitsumoriNoCondition.Validate.
                return m_MitsumoriNoCondition.Single;
            }
            set
            {
                m_MitsumoriNoCondition.Single = value;
            }
        }

        /// <summary>
        /// 見積№
        /// </summary>
        public int MitsumoriNoFrom
        {
            get
            {
                return m_MitsumoriNoCondition.From;
            }
            set
            {
                m_MitsumoriNoCondition.From = value;
            }
        }

        /// <summary>
        /// 見積№
        /// </summary>
        public int MitsumoriNoTo
        {
            get
            {
                return m_MitsumoriNoCondition.To;
            }
            set
            {
                m_MitsumoriNoCondition.To = value;
            }
        }

        #endregion

        #region TokuisakiCodeフィールド

        /// <summary>
        /// Created in the constructor as a StringCondition with the number 13 and the label 得意先コード.
        /// TokuisakiCode, TokuisakiCodeFrom and TokuisakiCodeTo are thin pass-throughs to its
        /// Single, From and To.
        /// </summary>
        private StringCondition m_TokuisakiCodeCondition = null;

        /// <summary>
        /// 得意先コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiCodeCondition
        {
            get
            {
                return m_TokuisakiCodeCondition;
            }
        }

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCode
        {
            get
            {
                // Unlike free-text properties such as TokuisakiMei, the code pass-throughs do no
                // null replacement or trimming of their own. What a null or blank-padded code
                // turns into is left to StringCondition.
                return m_TokuisakiCodeCondition.Single;
            }
            set
            {
                m_TokuisakiCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCodeFrom
        {
            get
            {
                // The From and To ends of a code range are written independently, so a caller can
                // set only one end and leave the other as StringCondition holds it.
                return m_TokuisakiCodeCondition.From;
            }
            set
            {
                m_TokuisakiCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCodeTo
        {
            get
            {
                return m_TokuisakiCodeCondition.To;
            }
            set
            {
                m_TokuisakiCodeCondition.To = value;
            }
        }

        #endregion

        #region TokuisakiMeiフィールド

        /// <summary>
        /// Backing store for TokuisakiMei, initialised to an empty string. The setter never stores
        /// null, and the getter also falls back to an empty string, so callers always get a
        /// non-null value.
        /// </summary>
        private string m_TokuisakiMei = string.Empty;

        /// <summary>
        /// 得意先名称の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TokuisakiMeiOperator;

        /// <summary>
        /// 得意先名称
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string TokuisakiMei
        {
            get
            {
                // The null guard means code reading this property, including Validate, can use the
                // result without its own null check.
                return (m_TokuisakiMei != null) ? (m_TokuisakiMei) : (string.Empty);
            }
            set
            {
                // Null becomes an empty string before TrimEnd, so TrimEnd never runs on null. Only
                // trailing white space is removed: 'ABC  ' is stored as 'ABC', while '  ABC' keeps
                // its leading blanks. The operator is checked after the value is stored, and an
                // empty or null assignment also moves a None operator to Like.
                m_TokuisakiMei = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (TokuisakiMeiOperator == WhereQueryOperator.None)
                { TokuisakiMeiOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region TokuisakiHojinBangoフィールド

        /// <summary>
        /// Same pattern as TokuisakiMei. Validate later passes the trimmed text to ValidateString
        /// with the number 13 instead of the 16 used for most other names, and trailing blanks are
        /// already gone by then.
        /// </summary>
        private string m_TokuisakiHojinBango = string.Empty;

        /// <summary>
        /// 得意先法人番号の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TokuisakiHojinBangoOperator;

        /// <summary>
        /// 得意先法人番号
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string TokuisakiHojinBango
        {
            get
            {
                return (m_TokuisakiHojinBango != null) ? (m_TokuisakiHojinBango) : (string.Empty);
            }
            set
            {
                // When XmlSerializer reads back an element for this property it goes through this
                // setter. Because the operator field is never part of the XML form, a deserialized
                // instance gets the Like operator here even when the element is empty.
                m_TokuisakiHojinBango = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (TokuisakiHojinBangoOperator == WhereQueryOperator.None)
                { TokuisakiHojinBangoOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region SyohinCodeフィールド

        /// <summary>
        /// StringCondition for 商品コード, built with 13, the same number as 得意先コード. SyohinCode,
        /// SyohinCodeFrom and SyohinCodeTo read and write its Single, From and To directly.
        /// </summary>
        private StringCondition m_SyohinCodeCondition = null;

        /// <summary>
        /// 商品コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            get
            {
                return m_SyohinCodeCondition;
            }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode
        {
            get
            {
                // Returns StringCondition.Single as stored, so whether an unset code reads back as
                // null or empty depends on StringCondition. SyohinMei, by contrast, guarantees a
                // non-null string.
                return m_SyohinCodeCondition.Single;
            }
            set
            {
                m_SyohinCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCodeFrom
        {
            get
            {
                return m_SyohinCodeCondition.From;
            }
            set
            {
                m_SyohinCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCodeTo
        {
            get
            {
                return m_SyohinCodeCondition.To;
            }
            set
            {
                m_SyohinCodeCondition.To = value;
            }
        }

        #endregion

        #region SyohinMeiフィールド

        /// <summary>
        /// Free-text store. Together with SyohinMei2 it forms a pair of trimmed name fields, each
        /// with its own operator, so the two can be filtered independently.
        /// </summary>
        private string m_SyohinMei = string.Empty;

        /// <summary>
        /// 商品名の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator;

        /// <summary>
        /// 商品名
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string SyohinMei
        {
            get
            {
                return (m_SyohinMei != null) ? (m_SyohinMei) : (string.Empty);
            }
            set
            {
                // Trailing blanks are dropped before the value is stored, so 'BOLT M6   ' becomes
                // 'BOLT M6'. Validate then checks the trimmed text with ValidateString and 16.
                m_SyohinMei = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (SyohinMeiOperator == WhereQueryOperator.None)
                { SyohinMeiOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region SyohinMei2フィールド

        private string m_SyohinMei2 = string.Empty;

        /// <summary>
        /// 商品名２の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMei2Operator;

        /// <summary>
        /// 商品名２
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string SyohinMei2
        {
            get
            {
                return (m_SyohinMei2 != null) ? (m_SyohinMei2) : (string.Empty);
            }
            set
            {
                // Same normalisation as SyohinMei, but with a separate store and operator. Setting
                // SyohinMei does not touch SyohinMei2Operator, so only the fields a caller
                // actually assigns move off None.
                m_SyohinMei2 = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (SyohinMei2Operator == WhereQueryOperator.None)
                { SyohinMei2Operator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region MitsumoriNo2フィールド

        /// <summary>
        /// This string field shares a prefix with the int-valued MitsumoriNo condition, but it is
        /// free text: a trimmed string with its own operator, checked by ValidateString with 16
        /// under the label 見積No2.
        /// </summary>
        private string m_MitsumoriNo2 = string.Empty;

        /// <summary>
        /// 見積№２の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator MitsumoriNo2Operator;

        /// <summary>
        /// 見積№２
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string MitsumoriNo2
        {
            get
            {
                return (m_MitsumoriNo2 != null) ? (m_MitsumoriNo2) : (string.Empty);
            }
            set
            {
                // Assigning null stores an empty string, and a None operator still moves to Like.
                // After MitsumoriNo2 = null, the operator no longer reads None.
                m_MitsumoriNo2 = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (MitsumoriNo2Operator == WhereQueryOperator.None)
                { MitsumoriNo2Operator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region ProCodeフィールド

        /// <summary>
        /// StringCondition built with 16 and the label プロジェクトコード, where most other code conditions
        /// here get 6 or 13.
        /// </summary>
        private StringCondition m_ProCodeCondition = null;

        /// <summary>
        /// プロジェクト
        /// </summary>
        [XmlIgnore]
        internal StringCondition ProCodeCondition
        {
            get
            {
                return m_ProCodeCondition;
            }
        }

        /// <summary>
        /// プロジェクト
        /// </summary>
        public string ProCode
        {
            get
            {
                // Forwarding only. ProCode, ProCodeFrom and ProCodeTo share one object, so all
                // three feed the single m_ProCodeCondition.Validate call.
                return m_ProCodeCondition.Single;
            }
            set
            {
                m_ProCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// プロジェクト
        /// </summary>
        public string ProCodeFrom
        {
            get
            {
                return m_ProCodeCondition.From;
            }
            set
            {
                m_ProCodeCondition.From = value;
            }
        }

        /// <summary>
        /// プロジェクト
        /// </summary>
        public string ProCodeTo
        {
            get
            {
                return m_ProCodeCondition.To;
            }
            set
            {
                m_ProCodeCondition.To = value;
            }
        }

        #endregion

        #region ProMeiフィールド

        /// <summary>
        /// Name text; its getter and setter follow the same null-to-empty and TrimEnd rules as the
        /// other free-text fields.
        /// </summary>
        private string m_ProMei = string.Empty;

        /// <summary>
        /// プロジェクトの名称の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ProMeiOperator;

        /// <summary>
        /// プロジェクトの名称
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string ProMei
        {
            get
            {
                return (m_ProMei != null) ? (m_ProMei) : (string.Empty);
            }
            set
            {
                // The stored value is what Validate later passes to ValidateString with 16 and the
                // label プロジェクト名, so only the text before any trailing blanks reaches that check.
                m_ProMei = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (ProMeiOperator == WhereQueryOperator.None)
                { ProMeiOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region SenpoTantosyaMeiフィールド

        /// <summary>
        /// Store for SenpoTantosyaMei. It is the one free-text field whose Validate step goes
        /// through BEInputCondition.ValidateSenpoTantosyaMei instead of
        /// StringCondition.ValidateString, so no length number for it appears in this class.
        /// </summary>
        private string m_SenpoTantosyaMei = string.Empty;

        /// <summary>
        /// 先方担当者名の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SenpoTantosyaMeiOperator;

        /// <summary>
        /// 先方担当者名
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string SenpoTantosyaMei
        {
            get
            {
                return (m_SenpoTantosyaMei != null) ? (m_SenpoTantosyaMei) : (string.Empty);
            }
            set
            {
                // Trimming happens before the helper in Validate sees the value, so 'X   ' and 'X'
                // are checked the same way.
                m_SenpoTantosyaMei = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (SenpoTantosyaMeiOperator == WhereQueryOperator.None)
                { SenpoTantosyaMeiOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region TantosyaCodeフィールド

        /// <summary>
        /// StringCondition for 担当者コード, constructed with 13. Its three public properties only
        /// forward, so a bad code shows up only as text from GetInvalidMessage after Validate
        /// returns false.
        /// </summary>
        private StringCondition m_TantosyaCodeCondition = null;

        /// <summary>
        /// 担当者コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TantosyaCodeCondition
        {
            get
            {
                return m_TantosyaCodeCondition;
            }
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCode
        {
            get
            {
                return m_TantosyaCodeCondition.Single;
            }
            set
            {
                m_TantosyaCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCodeFrom
        {
            get
            {
                return m_TantosyaCodeCondition.From;
            }
            set
            {
                m_TantosyaCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCodeTo
        {
            get
            {
                return m_TantosyaCodeCondition.To;
            }
            set
            {
                m_TantosyaCodeCondition.To = value;
            }
        }

        #endregion

        #region BumonCodeフィールド

        /// <summary>
        /// Built with 6. The same number is given to the 要件 and 見積摘要 code conditions, the five 区分
        /// codes and the 倉庫コード condition.
        /// </summary>
        private StringCondition m_BumonCodeCondition = null;

        /// <summary>
        /// 部門コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition BumonCodeCondition
        {
            get
            {
                return m_BumonCodeCondition;
            }
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode
        {
            get
            {
                // Single, From and To of this condition can all be set at once; deciding which of
                // them take effect is left to StringCondition and the code that reads
                // BumonCodeCondition.
                return m_BumonCodeCondition.Single;
            }
            set
            {
                m_BumonCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCodeFrom
        {
            get
            {
                return m_BumonCodeCondition.From;
            }
            set
            {
                m_BumonCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCodeTo
        {
            get
            {
                return m_BumonCodeCondition.To;
            }
            set
            {
                m_BumonCodeCondition.To = value;
            }
        }

        #endregion

        #region YokenCodeフィールド

        /// <summary>
        /// Code half of the 摘要(要件) pair; the name half is the free-text Yoken below. The two are
        /// independent, so a caller can set a code range and a name at the same time.
        /// </summary>
        private StringCondition m_YokenCodeCondition = null;

        /// <summary>
        /// 摘要（要件）コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition YokenCodeCondition
        {
            get
            {
                return m_YokenCodeCondition;
            }
        }

        /// <summary>
        /// 摘要（要件）コード
        /// </summary>
        public string YokenCode
        {
            get
            {
                return m_YokenCodeCondition.Single;
            }
            set
            {
                m_YokenCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 摘要（要件）コード
        /// </summary>
        public string YokenCodeFrom
        {
            get
            {
                return m_YokenCodeCondition.From;
            }
            set
            {
                m_YokenCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 摘要（要件）コード
        /// </summary>
        public string YokenCodeTo
        {
            get
            {
                return m_YokenCodeCondition.To;
            }
            set
            {
                m_YokenCodeCondition.To = value;
            }
        }

        #endregion

        #region Yokenフィールド

        /// <summary>
        /// Store for the 摘要名(要件) text. Validate checks it with ValidateString, 16 and that label,
        /// after the YokenCode condition.
        /// </summary>
        private string m_Yoken = string.Empty;

        /// <summary>
        /// 摘要名(要件)の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator YokenOperator;

        /// <summary>
        /// 摘要名(要件)
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string Yoken
        {
            get
            {
                return (m_Yoken != null) ? (m_Yoken) : (string.Empty);
            }
            set
            {
                // Same null-to-empty and TrimEnd handling as the other names, and the operator
                // moves to Like even when the text is empty.
                m_Yoken = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (YokenOperator == WhereQueryOperator.None)
                { YokenOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region SyokaisyaCodeフィールド

        /// <summary>
        /// Code condition for 照会者. It is one of five 見積摘要 code and name pairs (照会者, 納入期日, 納入場所,
        /// 支払方法, 有効期限); each pairs a StringCondition built with 6 with a trimmed free-text name
        /// that has its own operator.
        /// </summary>
        private StringCondition m_SyokaisyaCodeCondition = null;

        /// <summary>
        /// 見積摘要（照会者）コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyokaisyaCodeCondition
        {
            get
            {
                return m_SyokaisyaCodeCondition;
            }
        }

        /// <summary>
        /// 見積摘要（照会者）コード
        /// </summary>
        public string SyokaisyaCode
        {
            get
            {
                return m_SyokaisyaCodeCondition.Single;
            }
            set
            {
                m_SyokaisyaCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 見積摘要（照会者）コード
        /// </summary>
        public string SyokaisyaCodeFrom
        {
            get
            {
                return m_SyokaisyaCodeCondition.From;
            }
            set
            {
                m_SyokaisyaCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 見積摘要（照会者）コード
        /// </summary>
        public string SyokaisyaCodeTo
        {
            get
            {
                return m_SyokaisyaCodeCondition.To;
            }
            set
            {
                m_SyokaisyaCodeCondition.To = value;
            }
        }

        #endregion

        #region Syokaisyaフィールド

        /// <summary>
        /// Name half of the 照会者 pair. Validate checks it right after SyokaisyaCodeCondition, so a
        /// failure in both gives two adjacent lines in the message.
        /// </summary>
        private string m_Syokaisya = string.Empty;

        /// <summary>
        /// 見積摘要（照会者）名の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyokaisyaOperator;

        /// <summary>
        /// 見積摘要（照会者）名
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string Syokaisya
        {
            get
            {
                return (m_Syokaisya != null) ? (m_Syokaisya) : (string.Empty);
            }
            set
            {
                m_Syokaisya = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (SyokaisyaOperator == WhereQueryOperator.None)
                { SyokaisyaOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region NonyuKijitsuCodeフィールド

        /// <summary>
        /// Code condition for 納入期日, built with 6 and the label 見積摘要（納入期日）コード. It stays separate
        /// from the free-text NonyuKijitsu name.
        /// </summary>
        private StringCondition m_NonyuKijitsuCodeCondition = null;

        /// <summary>
        /// 見積摘要（納入期日）コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition NonyuKijitsuCodeCondition
        {
            get
            {
                return m_NonyuKijitsuCodeCondition;
            }
        }

        /// <summary>
        /// 見積摘要（納入期日）コード
        /// </summary>
        public string NonyuKijitsuCode
        {
            get
            {
                return m_NonyuKijitsuCodeCondition.Single;
            }
            set
            {
                m_NonyuKijitsuCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 見積摘要（納入期日）コード
        /// </summary>
        public string NonyuKijitsuCodeFrom
        {
            get
            {
                return m_NonyuKijitsuCodeCondition.From;
            }
            set
            {
                m_NonyuKijitsuCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 見積摘要（納入期日）コード
        /// </summary>
        public string NonyuKijitsuCodeTo
        {
            get
            {
                return m_NonyuKijitsuCodeCondition.To;
            }
            set
            {
                m_NonyuKijitsuCodeCondition.To = value;
            }
        }

        #endregion

        #region NonyuKijitsuフィールド

        /// <summary>
        /// Name text for 納入期日. Validate passes it to ValidateString with 16.
        /// </summary>
        private string m_NonyuKijitsu = string.Empty;

        /// <summary>
        /// 見積摘要（納入期日）名の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator NonyuKijitsuOperator;

        /// <summary>
        /// 見積摘要（納入期日）名
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string NonyuKijitsu
        {
            get
            {
                return (m_NonyuKijitsu != null) ? (m_NonyuKijitsu) : (string.Empty);
            }
            set
            {
                m_NonyuKijitsu = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (NonyuKijitsuOperator == WhereQueryOperator.None)
                { NonyuKijitsuOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region NonyuBasyoCodeフィールド

        /// <summary>
        /// Code condition for 納入場所; the same six-character number and forwarding pattern as the
        /// other 見積摘要 codes.
        /// </summary>
        private StringCondition m_NonyuBasyoCodeCondition = null;

        /// <summary>
        /// 見積摘要（納入場所）コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition NonyuBasyoCodeCondition
        {
            get
            {
                return m_NonyuBasyoCodeCondition;
            }
        }

        /// <summary>
        /// 見積摘要（納入場所）コード
        /// </summary>
        public string NonyuBasyoCode
        {
            get
            {
                return m_NonyuBasyoCodeCondition.Single;
            }
            set
            {
                m_NonyuBasyoCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 見積摘要（納入場所）コード
        /// </summary>
        public string NonyuBasyoCodeFrom
        {
            get
            {
                return m_NonyuBasyoCodeCondition.From;
            }
            set
            {
                m_NonyuBasyoCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 見積摘要（納入場所）コード
        /// </summary>
        public string NonyuBasyoCodeTo
        {
            get
            {
                return m_NonyuBasyoCodeCondition.To;
            }
            set
            {
                m_NonyuBasyoCodeCondition.To = value;
            }
        }

        #endregion

        #region NonyuBasyoフィールド

        /// <summary>
        /// Name text for 納入場所. Trimmed on assignment and checked with 16 in Validate.
        /// </summary>
        private string m_NonyuBasyo = string.Empty;

        /// <summary>
        /// 見積摘要（納入場所）名の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator NonyuBasyoOperator;

        /// <summary>
        /// 見積摘要（納入場所）名
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string NonyuBasyo
        {
            get
            {
                return (m_NonyuBasyo != null) ? (m_NonyuBasyo) : (string.Empty);
            }
            set
            {
                m_NonyuBasyo = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (NonyuBasyoOperator == WhereQueryOperator.None)
                { NonyuBasyoOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region ShiharaiHohoCodeフィールド

        /// <summary>
        /// Code condition for 支払方法, built with 6.
        /// </summary>
        private StringCondition m_ShiharaiHohoCodeCondition = null;

        /// <summary>
        /// 見積摘要（支払方法）コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiharaiHohoCodeCondition
        {
            get
            {
                return m_ShiharaiHohoCodeCondition;
            }
        }

        /// <summary>
        /// 見積摘要（支払方法）コード
        /// </summary>
        public string ShiharaiHohoCode
        {
            get
            {
                return m_ShiharaiHohoCodeCondition.Single;
            }
            set
            {
                m_ShiharaiHohoCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 見積摘要（支払方法）コード
        /// </summary>
        public string ShiharaiHohoCodeFrom
        {
            get
            {
                return m_ShiharaiHohoCodeCondition.From;
            }
            set
            {
                m_ShiharaiHohoCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 見積摘要（支払方法）コード
        /// </summary>
        public string ShiharaiHohoCodeTo
        {
            get
            {
                return m_ShiharaiHohoCodeCondition.To;
            }
            set
            {
                m_ShiharaiHohoCodeCondition.To = value;
            }
        }

        #endregion

        #region ShiharaiHohoフィールド

        /// <summary>
        /// Name text for 支払方法. Setting it to null stores an empty string and still moves the
        /// operator to Like.
        /// </summary>
        private string m_ShiharaiHoho = string.Empty;

        /// <summary>
        /// 見積摘要（支払方法）名の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ShiharaiHohoOperator;

        /// <summary>
        /// 見積摘要（支払方法）名
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string ShiharaiHoho
        {
            get
            {
                return (m_ShiharaiHoho != null) ? (m_ShiharaiHoho) : (string.Empty);
            }
            set
            {
                m_ShiharaiHoho = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (ShiharaiHohoOperator == WhereQueryOperator.None)
                { ShiharaiHohoOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region YukoKigenCodeフィールド

        /// <summary>
        /// Code condition for 有効期限, the last of the five 見積摘要 codes; Validate checks it just before
        /// its name counterpart.
        /// </summary>
        private StringCondition m_YukoKigenCodeCondition = null;

        /// <summary>
        /// 見積摘要（有効期限）コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition YukoKigenCodeCondition
        {
            get
            {
                return m_YukoKigenCodeCondition;
            }
        }

        /// <summary>
        /// 見積摘要（有効期限）コード
        /// </summary>
        public string YukoKigenCode
        {
            get
            {
                return m_YukoKigenCodeCondition.Single;
            }
            set
            {
                m_YukoKigenCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 見積摘要（有効期限）コード
        /// </summary>
        public string YukoKigenCodeFrom
        {
            get
            {
                return m_YukoKigenCodeCondition.From;
            }
            set
            {
                m_YukoKigenCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 見積摘要（有効期限）コード
        /// </summary>
        public string YukoKigenCodeTo
        {
            get
            {
                return m_YukoKigenCodeCondition.To;
            }
            set
            {
                m_YukoKigenCodeCondition.To = value;
            }
        }

        #endregion

        #region YukoKigenフィールド

        /// <summary>
        /// Name text for 有効期限. Validate passes it to ValidateString with 16.
        /// </summary>
        private string m_YukoKigen = string.Empty;

        /// <summary>
        /// 見積摘要（有効期限）名の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator YukoKigenOperator;

        /// <summary>
        /// 見積摘要（有効期限）名
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string YukoKigen
        {
            get
            {
                return (m_YukoKigen != null) ? (m_YukoKigen) : (string.Empty);
            }
            set
            {
                m_YukoKigen = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (YukoKigenOperator == WhereQueryOperator.None)
                { YukoKigenOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region KikakuKatabanフィールド

        /// <summary>
        /// Free text only, with no code condition beside it. Validate checks the trimmed value with
        /// 16 under 規格・型番.
        /// </summary>
        private string m_KikakuKataban = string.Empty;

        /// <summary>
        /// 規格・型番の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KikakuKatabanOperator;

        /// <summary>
        /// 規格・型番
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string KikakuKataban
        {
            get
            {
                return (m_KikakuKataban != null) ? (m_KikakuKataban) : (string.Empty);
            }
            set
            {
                m_KikakuKataban = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (KikakuKatabanOperator == WhereQueryOperator.None)
                { KikakuKatabanOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region Colorフィールド

        /// <summary>
        /// Free-text 色. Validate passes 7, one of the two smallest numbers among the free-text
        /// checks.
        /// </summary>
        private string m_Color = string.Empty;

        /// <summary>
        /// 色の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ColorOperator;

        /// <summary>
        /// 色
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string Color
        {
            get
            {
                return (m_Color != null) ? (m_Color) : (string.Empty);
            }
            set
            {
                m_Color = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (ColorOperator == WhereQueryOperator.None)
                { ColorOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region Sizeフィールド

        /// <summary>
        /// Free-text サイズ. Validate passes 5, the smallest number among the free-text checks, so
        /// trailing-blank trimming matters most here.
        /// </summary>
        private string m_Size = string.Empty;

        /// <summary>
        /// サイズの比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SizeOperator;

        /// <summary>
        /// サイズ
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string Size
        {
            get
            {
                return (m_Size != null) ? (m_Size) : (string.Empty);
            }
            set
            {
                m_Size = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (SizeOperator == WhereQueryOperator.None)
                { SizeOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region Bikoフィールド

        /// <summary>
        /// Free-text 備考. It is the last free-text field Validate checks, with 16.
        /// </summary>
        private string m_Biko = string.Empty;

        /// <summary>
        /// 備考の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator BikoOperator;

        /// <summary>
        /// 備考
        /// <para>※　正規化のため後方空白を削除して扱います。</para>
        /// </summary>
        public string Biko
        {
            get
            {
                return (m_Biko != null) ? (m_Biko) : (string.Empty);
            }
            set
            {
                m_Biko = ((value != null) ? (value) : (string.Empty)).TrimEnd();

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (BikoOperator == WhereQueryOperator.None)
                { BikoOperator = WhereQueryOperator.Like; }
            }
        }

        #endregion

        #region FusenCommentFlagフィールド

        /// <summary>
        /// Starts at Off without going through the property, so FusenCommentFlagOperator is left
        /// untouched until FusenCommentFlag is assigned.
        /// </summary>
        private OnOffType m_FusenCommentFlag = OnOffType.Off;

        /// <summary>
        /// フセン伝票のみの比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator FusenCommentFlagOperator;

        /// <summary>
        /// フセン伝票のみ
        ///   OnOffType{ オフ(0), オン(1) }
        /// </summary>
        [XmlIgnore]
        internal OnOffType FusenCommentFlagEnum
        {
            // Internal readers see the enum directly; the public short form is only a cast of this
            // value.
            get
            {
                return m_FusenCommentFlag;
            }
            // Private, so the only way in from outside is the short FusenCommentFlag setter, which
            // checks the value first. Unlike the text fields, the operator chosen here is Equal,
            // not Like.
            private set
            {
                m_FusenCommentFlag = value;

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (FusenCommentFlagOperator == WhereQueryOperator.None)
                { FusenCommentFlagOperator = WhereQueryOperator.Equal; }
            }
        }

        /// <summary>
        /// フセン伝票のみ
        ///   OnOffType{ オフ(0), オン(1) }
        /// </summary>
        public short FusenCommentFlag
        {
            get
            {
                // Casts the stored OnOffType to short. A fresh instance holds Off, which the
                // summary gives as 0.
                return (short)FusenCommentFlagEnum;
            }
            set
            {
                // The short is widened to int for Enum.IsDefined, so only values that name an
                // OnOffType member pass. 1 is stored and sets the operator. A value with no
                // member, such as 5 when only オフ(0) and オン(1) are listed, leaves both value and
                // operator unchanged and throws.
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    FusenCommentFlagEnum = (OnOffType)value;
                }
                else
                {
                    // The message puts the rejected number and the label into the format string,
                    // so 5 gives '5'はフセン伝票のみとして無効です。 The throw happens before any store, so no
                    // partial state remains.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "フセン伝票のみ"));
                }
            }
        }

        #endregion

        #region SyoninFlagフィールド

        /// <summary>
        /// Has no initializer, so it holds default(SearchAppType), which is 0 and is listed as 登録
        /// in the summary. The constructor does not set it, so SyoninFlagOperator stays as it is
        /// until SyoninFlag is assigned.
        /// </summary>
        private BEInputCondition.SearchAppType m_SyoninFlag;

        /// <summary>
        /// 出力する承認区分の選択の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyoninFlagOperator;

        /// <summary>
        /// 出力する承認区分の選択
        ///   SearchAppType{ 登録 = 0, 承認の申請中, 承認の承認済み = 2, 承認の否認, 承認の最終承認済み, 変更の申請中, 変更の承認済み, 変更の否認, 変更の最終承認済み }
        /// </summary>
        [XmlIgnore]
        internal BEInputCondition.SearchAppType SyoninFlagEnum
        {
            get
            {
                // The enum type belongs to BEInputCondition, so this class and that one read the
                // same SearchAppType values.
                return m_SyoninFlag;
            }
            private set
            {
                // The value is stored first and the operator adjusted after it, so reading
                // SyoninFlagOperator right after a SyoninFlag assignment never gives None.
                m_SyoninFlag = value;

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (SyoninFlagOperator == WhereQueryOperator.None)
                { SyoninFlagOperator = WhereQueryOperator.Equal; }
            }
        }

        /// <summary>
        /// 出力する承認区分の選択
        ///   SearchAppType{ 登録 = 0, 承認の申請中, 承認の承認済み = 2, 承認の否認, 承認の最終承認済み, 変更の申請中, 変更の承認済み, 変更の否認, 変更の最終承認済み }
        /// </summary>
        public short SyoninFlag
        {
            get
            {
                return (short)SyoninFlagEnum;
            }
            set
            {
                // A short that names no SearchAppType member throws with the label 出力する承認区分の選択,
                // and the previous selection and operator stay in place.
                if (Enum.IsDefined(typeof(BEInputCondition.SearchAppType), (int)value))
                {
                    SyoninFlagEnum = (BEInputCondition.SearchAppType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
                }
            }
        }

        #endregion

        #region KosinUserフィールド

        /// <summary>
        /// Starts at 0 and does not touch KosinUserOperator. Unlike the enum-backed shorts,
        /// KosinUser accepts any int, and Validate has no step for it.
        /// </summary>
        private int m_KosinUser = 0;

        /// <summary>
        /// 更新担当者ＩＤの比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KosinUserOperator;

        /// <summary>
        /// 更新担当者ＩＤ
        /// </summary>
        public int KosinUser
        {
            get
            {
                return m_KosinUser;
            }
            set
            {
                // Every assignment, including 0, moves a None operator to Equal, so setting
                // KosinUser back to 0 does not clear the condition.
                m_KosinUser = value;

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (KosinUserOperator == WhereQueryOperator.None)
                { KosinUserOperator = WhereQueryOperator.Equal; }
            }
        }

        #endregion

        #region Kosinbiフィールド

        /// <summary>
        /// DateTimeCondition for 入力期間. The public properties offer only KosinbiFrom and KosinbiTo,
        /// with no single-value form.
        /// </summary>
        private DateTimeCondition m_KosinbiCondition = null;

        /// <summary>
        /// 入力期間
        /// </summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition
        {
            get
            {
                return m_KosinbiCondition;
            }
        }

        /// <summary>
        /// 入力期間
        /// </summary>
        public DateTime KosinbiFrom
        {
            get
            {
                // DateTime is a value type, so an unset From reads back whatever DateTimeCondition
                // holds; this class sets no default of its own.
                return m_KosinbiCondition.From;
            }
            set
            {
                m_KosinbiCondition.From = value;
            }
        }

        /// <summary>
        /// 入力期間
        /// </summary>
        public DateTime KosinbiTo
        {
            get
            {
                // Writes go straight to the condition object. Checking that From and To form a
                // usable period happens only in m_KosinbiCondition.Validate.
                return m_KosinbiCondition.To;
            }
            set
            {
                m_KosinbiCondition.To = value;
            }
        }

        #endregion

        #region OrderTypeフィールド

        /// <summary>
        /// 表示順
        ///   SearchOrderType{ 伝票No = 0, 得意先, 商品, 納入期日 = 3 } 	 既定値：伝票No
        /// </summary>
        [XmlIgnore]
        internal BEInputCondition.SearchOrderType OrderTypeEnum
        {
            // Auto-property with an internal setter. Code in the assembly can store a
            // SearchOrderType directly without going through the four-member check in OrderType.
            get;
            set;
        }

        /// <summary>
        /// 表示順
        ///   SearchOrderType{ 伝票No = 0, 得意先, 商品, 納入期日 = 3 } 	 既定値：伝票No
        /// </summary>
        public short OrderType
        {
            get
            {
                // Casts the enum to short. A fresh instance returns the Mitsumori value the
                // constructor assigns.
                return (short)OrderTypeEnum;
            }
            set
            {
                // type starts as Undefined, so a value that IsDefined rejects falls through to the
                // else branch below.
                BEInputCondition.SearchOrderType type = BEInputCondition.SearchOrderType.Undefined;

                if (Enum.IsDefined(typeof(BEInputCondition.SearchOrderType), (int)value))
                {
                    type = (BEInputCondition.SearchOrderType)value;
                }

                // Only these four members are accepted. Any other value, Undefined included,
                // throws, even if IsDefined allowed it. An undefined short keeps type at Undefined
                // and ends up in the else branch the same way.
                if (type == BEInputCondition.SearchOrderType.Mitsumori
                    || type == BEInputCondition.SearchOrderType.Tokuisaki
                    || type == BEInputCondition.SearchOrderType.Syohin
                    || type == BEInputCondition.SearchOrderType.Nonyu)
                {
                    OrderTypeEnum = type;
                }
                else
                {
                    // On a throw, OrderTypeEnum keeps its previous value, which is Mitsumori on a
                    // fresh instance.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }

        #endregion

        #region Directionフィールド

        /// <summary>
        /// 昇順として扱うかどうかを返します。
        ///   既定値：True
        /// </summary>
        public bool Direction
        {
            // Plain auto-property whose own default would be false. The constructor's assignment
            // of true gives the default stated in the summary.
            get;
            set;
        }

        #endregion

        #region TokuisakiKubun1フィールド

        /// <summary>
        /// First of five 区分 code conditions. All are built with 6 and checked one after another in
        /// Validate, in number order.
        /// </summary>
        private StringCondition m_TokuisakiKubun1Condition = null;

        /// <summary>
        /// 区分１コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun1Condition
        {
            get
            {
                return m_TokuisakiKubun1Condition;
            }
        }

        /// <summary>
        /// 区分１コード
        /// </summary>
        public string TokuisakiKubun1
        {
            get
            {
                // Forwards to the condition's Single; TokuisakiKubun1From and TokuisakiKubun1To
                // below fill the range ends of the same object.
                return m_TokuisakiKubun1Condition.Single;
            }
            set
            {
                m_TokuisakiKubun1Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分１コード
        /// </summary>
        public string TokuisakiKubun1From
        {
            get
            {
                return m_TokuisakiKubun1Condition.From;
            }
            set
            {
                m_TokuisakiKubun1Condition.From = value;
            }
        }

        /// <summary>
        /// 区分１コード
        /// </summary>
        public string TokuisakiKubun1To
        {
            get
            {
                return m_TokuisakiKubun1Condition.To;
            }
            set
            {
                m_TokuisakiKubun1Condition.To = value;
            }
        }

        #endregion

        #region TokuisakiKubun2フィールド

        /// <summary>
        /// Second 区分 condition; same number 6 and forwarding pattern as TokuisakiKubun1.
        /// </summary>
        private StringCondition m_TokuisakiKubun2Condition = null;

        /// <summary>
        /// 区分２コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun2Condition
        {
            get
            {
                return m_TokuisakiKubun2Condition;
            }
        }

        /// <summary>
        /// 区分２コード
        /// </summary>
        public string TokuisakiKubun2
        {
            get
            {
                return m_TokuisakiKubun2Condition.Single;
            }
            set
            {
                m_TokuisakiKubun2Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分２コード
        /// </summary>
        public string TokuisakiKubun2From
        {
            get
            {
                return m_TokuisakiKubun2Condition.From;
            }
            set
            {
                m_TokuisakiKubun2Condition.From = value;
            }
        }

        /// <summary>
        /// 区分２コード
        /// </summary>
        public string TokuisakiKubun2To
        {
            get
            {
                return m_TokuisakiKubun2Condition.To;
            }
            set
            {
                m_TokuisakiKubun2Condition.To = value;
            }
        }

        #endregion

        #region TokuisakiKubun3フィールド

        /// <summary>
        /// Third 区分 condition, labelled 区分3コード in the constructor.
        /// </summary>
        private StringCondition m_TokuisakiKubun3Condition = null;

        /// <summary>
        /// 区分３コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun3Condition
        {
            get
            {
                return m_TokuisakiKubun3Condition;
            }
        }

        /// <summary>
        /// 区分３コード
        /// </summary>
        public string TokuisakiKubun3
        {
            get
            {
                return m_TokuisakiKubun3Condition.Single;
            }
            set
            {
                m_TokuisakiKubun3Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分３コード
        /// </summary>
        public string TokuisakiKubun3From
        {
            get
            {
                return m_TokuisakiKubun3Condition.From;
            }
            set
            {
                m_TokuisakiKubun3Condition.From = value;
            }
        }

        /// <summary>
        /// 区分３コード
        /// </summary>
        public string TokuisakiKubun3To
        {
            get
            {
                return m_TokuisakiKubun3Condition.To;
            }
            set
            {
                m_TokuisakiKubun3Condition.To = value;
            }
        }

        #endregion

        #region TokuisakiKubun4フィールド

        /// <summary>
        /// Fourth 区分 condition; its Validate step follows that of TokuisakiKubun3.
        /// </summary>
        private StringCondition m_TokuisakiKubun4Condition = null;

        /// <summary>
        /// 区分４コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun4Condition
        {
            get
            {
                return m_TokuisakiKubun4Condition;
            }
        }

        /// <summary>
        /// 区分４コード
        /// </summary>
        public string TokuisakiKubun4
        {
            get
            {
                return m_TokuisakiKubun4Condition.Single;
            }
            set
            {
                m_TokuisakiKubun4Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分４コード
        /// </summary>
        public string TokuisakiKubun4From
        {
            get
            {
                return m_TokuisakiKubun4Condition.From;
            }
            set
            {
                m_TokuisakiKubun4Condition.From = value;
            }
        }

        /// <summary>
        /// 区分４コード
        /// </summary>
        public string TokuisakiKubun4To
        {
            get
            {
                return m_TokuisakiKubun4Condition.To;
            }
            set
            {
                m_TokuisakiKubun4Condition.To = value;
            }
        }

        #endregion

        #region TokuisakiKubun5フィールド

        /// <summary>
        /// Fifth and last 区分 condition. Its failure, if any, is the last code message before the
        /// 成約区分 check.
        /// </summary>
        private StringCondition m_TokuisakiKubun5Condition = null;

        /// <summary>
        /// 区分５コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun5Condition
        {
            get
            {
                return m_TokuisakiKubun5Condition;
            }
        }

        /// <summary>
        /// 区分５コード
        /// </summary>
        public string TokuisakiKubun5
        {
            get
            {
                return m_TokuisakiKubun5Condition.Single;
            }
            set
            {
                m_TokuisakiKubun5Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分５コード
        /// </summary>
        public string TokuisakiKubun5From
        {
            get
            {
                return m_TokuisakiKubun5Condition.From;
            }
            set
            {
                m_TokuisakiKubun5Condition.From = value;
            }
        }

        /// <summary>
        /// 区分５コード
        /// </summary>
        public string TokuisakiKubun5To
        {
            get
            {
                return m_TokuisakiKubun5Condition.To;
            }
            set
            {
                m_TokuisakiKubun5Condition.To = value;
            }
        }

        #endregion

        #region Seiyakuフィールド

        /// <summary>
        /// Holds default(APISearchPledgeType), which is 0 and is listed as 未指定 in the summary. The
        /// constructor leaves both this and SeiyakuOperator alone, so the operator does not change
        /// until Seiyaku is assigned.
        /// </summary>
        private APISearchPledgeType m_Seiyaku;

        /// <summary>
        /// 成約区分の比較演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SeiyakuOperator;

        /// <summary>
        /// 成約区分
        ///   APISearchPledgeType{ 未成約 = -1, 未指定, 成約 = 1, 失注 }
        /// </summary>
        [XmlIgnore]
        internal APISearchPledgeType SeiyakuEnum
        {
            get
            {
                return m_Seiyaku;
            }
            // Private setter. The enum stored here is what Validate reads back through the Seiyaku
            // short when it calls ShortCondition.ValidateShort.
            private set
            {
                m_Seiyaku = value;

                // このメンバが使用されたらOperatorも条件なしの場合初期値をセットする。
                if (SeiyakuOperator == WhereQueryOperator.None)
                { SeiyakuOperator = WhereQueryOperator.Equal; }
            }
        }

        /// <summary>
        /// 成約区分
        ///   APISearchPledgeType{ 未成約 = -1, 未指定, 成約 = 1, 失注 }
        /// </summary>
        public short Seiyaku
        {
            get
            {
                return (short)SeiyakuEnum;
            }
            set
            {
                // Accepts exactly the values Enum.IsDefined finds in APISearchPledgeType. Validate
                // later checks the stored value again with ShortCondition.ValidateShort and the
                // bounds 0 and 3. The two checks are separate, and only this one throws.
                if (Enum.IsDefined(typeof(APISearchPledgeType), (int)value))
                {
                    SeiyakuEnum = (APISearchPledgeType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "成約区分"));
                }
            }
        }

        #endregion

        #region Seiyakubiフィールド

        /// <summary>
        /// IntDateCondition labelled 成約日. It has the same int-typed Single_Int, From_Int and To_Int
        /// forwarding as the 見積日 condition.
        /// </summary>
        private IntDateCondition m_SeiyakubiCondition = null;

        /// <summary>
        /// 成約日
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition SeiyakubiCondition
        {
            get
            {
                return m_SeiyakubiCondition;
            }
        }

        /// <summary>
        /// 成約日
        /// </summary>
        public int Seiyakubi
        {
            get
            {
                // Like Mitsumoribi, the date is passed as a plain int; this class does not convert
                // it.
                return m_SeiyakubiCondition.Single_Int;
            }
            set
            {
                m_SeiyakubiCondition.Single_Int = value;
            }
        }

        /// <summary>
        /// 成約日
        /// </summary>
        public int SeiyakubiFrom
        {
            get
            {
                return m_SeiyakubiCondition.From_Int;
            }
            set
            {
                m_SeiyakubiCondition.From_Int = value;
            }
        }

        /// <summary>
        /// 成約日
        /// </summary>
        public int SeiyakubiTo
        {
            get
            {
                return m_SeiyakubiCondition.To_Int;
            }
            set
            {
                m_SeiyakubiCondition.To_Int = value;
            }
        }

        #endregion

        #region SokoCodeフィールド

        /// <summary>
        /// StringCondition for 倉庫コード, built with 6. Validate checks it right after the 成約日
        /// condition.
        /// </summary>
        private StringCondition m_SokoCodeCondition = null;

        /// <summary>
        /// 倉庫コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition SokoCodeCondition
        {
            get
            {
                return m_SokoCodeCondition;
            }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode
        {
            get
            {
                return m_SokoCodeCondition.Single;
            }
            set
            {
                m_SokoCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCodeFrom
        {
            get
            {
                return m_SokoCodeCondition.From;
            }
            set
            {
                m_SokoCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCodeTo
        {
            get
            {
                return m_SokoCodeCondition.To;
            }
            set
            {
                m_SokoCodeCondition.To = value;
            }
        }

        #endregion

        #region Irisuフィールド

        /// <summary>
        /// DecimalCondition built with 0 and 99999.9999, the same bounds as the 範囲 note in the
        /// summary. The public decimals write straight into it; nothing is rounded or clamped in
        /// this class.
        /// </summary>
        private DecimalCondition m_IrisuCondition = null;

        /// <summary>
        /// 入数
        ///   範囲：0以上 (99,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition IrisuCondition
        {
            get
            {
                return m_IrisuCondition;
            }
        }

        /// <summary>
        /// 入数
        ///   範囲：0以上 (99,999.9999以下)
        /// </summary>
        public decimal Irisu
        {
            get
            {
                // Returns the condition's Single as stored. A value outside the bounds is still
                // stored, and only Validate reports it.
                return m_IrisuCondition.Single;
            }
            set
            {
                m_IrisuCondition.Single = value;
            }
        }

        /// <summary>
        /// 入数
        ///   範囲：0以上 (99,999.9999以下)
        /// </summary>
        public decimal IrisuFrom
        {
            get
            {
                return m_IrisuCondition.From;
            }
            set
            {
                m_IrisuCondition.From = value;
            }
        }

        /// <summary>
        /// 入数
        ///   範囲：0以上 (99,999.9999以下)
        /// </summary>
        public decimal IrisuTo
        {
            get
            {
                return m_IrisuCondition.To;
            }
            set
            {
                m_IrisuCondition.To = value;
            }
        }

        #endregion

        #region Hakosuフィールド

        /// <summary>
        /// Symmetric bounds, -99999.9999 to 99999.9999, so unlike 入数 a negative 箱数 lies inside the
        /// range given to the condition.
        /// </summary>
        private DecimalCondition m_HakosuCondition = null;

        /// <summary>
        /// 箱数
        ///   範囲：-99,999.9999以上 (99,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition HakosuCondition
        {
            get
            {
                return m_HakosuCondition;
            }
        }

        /// <summary>
        /// 箱数
        ///   範囲：-99,999.9999以上 (99,999.9999以下)
        /// </summary>
        public decimal Hakosu
        {
            get
            {
                return m_HakosuCondition.Single;
            }
            set
            {
                m_HakosuCondition.Single = value;
            }
        }

        /// <summary>
        /// 箱数
        ///   範囲：-99,999.9999以上 (99,999.9999以下)
        /// </summary>
        public decimal HakosuFrom
        {
            get
            {
                return m_HakosuCondition.From;
            }
            set
            {
                m_HakosuCondition.From = value;
            }
        }

        /// <summary>
        /// 箱数
        ///   範囲：-99,999.9999以上 (99,999.9999以下)
        /// </summary>
        public decimal HakosuTo
        {
            get
            {
                return m_HakosuCondition.To;
            }
            set
            {
                m_HakosuCondition.To = value;
            }
        }

        #endregion

        #region Suryoフィールド

        /// <summary>
        /// Bounds of ±9999999.9999; Hakosu and Suryo are the only decimal ranges of that size and
        /// smaller here.
        /// </summary>
        private DecimalCondition m_SuryoCondition = null;

        /// <summary>
        /// 数量
        ///   範囲：-9,999,999.9999以上 (9,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SuryoCondition
        {
            get
            {
                return m_SuryoCondition;
            }
        }

        /// <summary>
        /// 数量
        ///   範囲：-9,999,999.9999以上 (9,999,999.9999以下)
        /// </summary>
        public decimal Suryo
        {
            get
            {
                return m_SuryoCondition.Single;
            }
            set
            {
                m_SuryoCondition.Single = value;
            }
        }

        /// <summary>
        /// 数量
        ///   範囲：-9,999,999.9999以上 (9,999,999.9999以下)
        /// </summary>
        public decimal SuryoFrom
        {
            get
            {
                return m_SuryoCondition.From;
            }
            set
            {
                m_SuryoCondition.From = value;
            }
        }

        /// <summary>
        /// 数量
        ///   範囲：-9,999,999.9999以上 (9,999,999.9999以下)
        /// </summary>
        public decimal SuryoTo
        {
            get
            {
                return m_SuryoCondition.To;
            }
            set
            {
                m_SuryoCondition.To = value;
            }
        }

        #endregion

        #region Tankaフィールド

        /// <summary>
        /// Bounds 0 to 999999999.9999, so a negative 単価 lies outside the range given to its
        /// condition.
        /// </summary>
        private DecimalCondition m_TankaCondition = null;

        /// <summary>
        /// 単価
        ///   範囲：0以上 (999,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition TankaCondition
        {
            get
            {
                return m_TankaCondition;
            }
        }

        /// <summary>
        /// 単価
        ///   範囲：0以上 (999,999,999.9999以下)
        /// </summary>
        public decimal Tanka
        {
            get
            {
                return m_TankaCondition.Single;
            }
            set
            {
                m_TankaCondition.Single = value;
            }
        }

        /// <summary>
        /// 単価
        ///   範囲：0以上 (999,999,999.9999以下)
        /// </summary>
        public decimal TankaFrom
        {
            get
            {
                return m_TankaCondition.From;
            }
            set
            {
                m_TankaCondition.From = value;
            }
        }

        /// <summary>
        /// 単価
        ///   範囲：0以上 (999,999,999.9999以下)
        /// </summary>
        public decimal TankaTo
        {
            get
            {
                return m_TankaCondition.To;
            }
            set
            {
                m_TankaCondition.To = value;
            }
        }

        #endregion

        #region GenTankaフィールド

        /// <summary>
        /// Same bounds as Tanka, 0 to 999999999.9999, with the label 原価.
        /// </summary>
        private DecimalCondition m_GenTankaCondition = null;

        /// <summary>
        /// 原価
        ///   範囲：0以上 (999,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition GenTankaCondition
        {
            get
            {
                return m_GenTankaCondition;
            }
        }

        /// <summary>
        /// 原価
        ///   範囲：0以上 (999,999,999.9999以下)
        /// </summary>
        public decimal GenTanka
        {
            get
            {
                return m_GenTankaCondition.Single;
            }
            set
            {
                m_GenTankaCondition.Single = value;
            }
        }

        /// <summary>
        /// 原価
        ///   範囲：0以上 (999,999,999.9999以下)
        /// </summary>
        public decimal GenTankaFrom
        {
            get
            {
                return m_GenTankaCondition.From;
            }
            set
            {
                m_GenTankaCondition.From = value;
            }
        }

        /// <summary>
        /// 原価
        ///   範囲：0以上 (999,999,999.9999以下)
        /// </summary>
        public decimal GenTankaTo
        {
            get
            {
                return m_GenTankaCondition.To;
            }
            set
            {
                m_GenTankaCondition.To = value;
            }
        }

        #endregion

        #region BaiTankaフィールド

        /// <summary>
        /// Signed counterpart of Tanka: -999999999.9999 to 999999999.9999.
        /// </summary>
        private DecimalCondition m_BaiTankaCondition = null;

        /// <summary>
        /// 売単価
        ///   範囲：-999,999,999.9999以上 (999,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition BaiTankaCondition
        {
            get
            {
                return m_BaiTankaCondition;
            }
        }

        /// <summary>
        /// 売単価
        ///   範囲：-999,999,999.9999以上 (999,999,999.9999以下)
        /// </summary>
        public decimal BaiTanka
        {
            get
            {
                return m_BaiTankaCondition.Single;
            }
            set
            {
                m_BaiTankaCondition.Single = value;
            }
        }

        /// <summary>
        /// 売単価
        ///   範囲：-999,999,999.9999以上 (999,999,999.9999以下)
        /// </summary>
        public decimal BaiTankaFrom
        {
            get
            {
                return m_BaiTankaCondition.From;
            }
            set
            {
                m_BaiTankaCondition.From = value;
            }
        }

        /// <summary>
        /// 売単価
        ///   範囲：-999,999,999.9999以上 (999,999,999.9999以下)
        /// </summary>
        public decimal BaiTankaTo
        {
            get
            {
                return m_BaiTankaCondition.To;
            }
            set
            {
                m_BaiTankaCondition.To = value;
            }
        }

        #endregion

        #region Kingakuフィールド

        /// <summary>
        /// Bounds of ±9999999999 with no fractional digits. Kingaku, Genka and BaikaKingaku all use
        /// them.
        /// </summary>
        private DecimalCondition m_KingakuCondition = null;

        /// <summary>
        /// 金額
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition KingakuCondition
        {
            get
            {
                return m_KingakuCondition;
            }
        }

        /// <summary>
        /// 金額
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        public decimal Kingaku
        {
            get
            {
                return m_KingakuCondition.Single;
            }
            set
            {
                m_KingakuCondition.Single = value;
            }
        }

        /// <summary>
        /// 金額
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        public decimal KingakuFrom
        {
            get
            {
                return m_KingakuCondition.From;
            }
            set
            {
                m_KingakuCondition.From = value;
            }
        }

        /// <summary>
        /// 金額
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        public decimal KingakuTo
        {
            get
            {
                return m_KingakuCondition.To;
            }
            set
            {
                m_KingakuCondition.To = value;
            }
        }

        #endregion

        #region Genkaフィールド

        /// <summary>
        /// Same whole-number bounds as Kingaku, ±9999999999.
        /// </summary>
        private DecimalCondition m_GenkaCondition = null;

        /// <summary>
        /// 原価
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition GenkaCondition
        {
            get
            {
                return m_GenkaCondition;
            }
        }

        /// <summary>
        /// 原価
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        public decimal Genka
        {
            get
            {
                return m_GenkaCondition.Single;
            }
            set
            {
                m_GenkaCondition.Single = value;
            }
        }

        /// <summary>
        /// 原価
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        public decimal GenkaFrom
        {
            get
            {
                return m_GenkaCondition.From;
            }
            set
            {
                m_GenkaCondition.From = value;
            }
        }

        /// <summary>
        /// 原価
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        public decimal GenkaTo
        {
            get
            {
                return m_GenkaCondition.To;
            }
            set
            {
                m_GenkaCondition.To = value;
            }
        }

        #endregion

        #region BaikaKingakuフィールド

        /// <summary>
        /// Same bounds as Kingaku and Genka. Validate checks these three in that order.
        /// </summary>
        private DecimalCondition m_BaikaKingakuCondition = null;

        /// <summary>
        /// 売価金額
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition BaikaKingakuCondition
        {
            get
            {
                return m_BaikaKingakuCondition;
            }
        }

        /// <summary>
        /// 売価金額
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        public decimal BaikaKingaku
        {
            get
            {
                return m_BaikaKingakuCondition.Single;
            }
            set
            {
                m_BaikaKingakuCondition.Single = value;
            }
        }

        /// <summary>
        /// 売価金額
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        public decimal BaikaKingakuFrom
        {
            get
            {
                return m_BaikaKingakuCondition.From;
            }
            set
            {
                m_BaikaKingakuCondition.From = value;
            }
        }

        /// <summary>
        /// 売価金額
        ///   範囲：-9,999,999,999以上 (9,999,999,999以下)
        /// </summary>
        public decimal BaikaKingakuTo
        {
            get
            {
                return m_BaikaKingakuCondition.To;
            }
            set
            {
                m_BaikaKingakuCondition.To = value;
            }
        }

        #endregion

        #region SyohinKomoku1フィールド

        /// <summary>
        /// Bounds of ±9999999999.9999, shared by the three 商品項目 and three 売上／仕入項目 conditions.
        /// </summary>
        private DecimalCondition m_SyohinKomoku1Condition = null;

        /// <summary>
        /// 商品項目１
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku1Condition
        {
            get
            {
                return m_SyohinKomoku1Condition;
            }
        }

        /// <summary>
        /// 商品項目１
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal SyohinKomoku1
        {
            get
            {
                return m_SyohinKomoku1Condition.Single;
            }
            set
            {
                m_SyohinKomoku1Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品項目１
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal SyohinKomoku1From
        {
            get
            {
                return m_SyohinKomoku1Condition.From;
            }
            set
            {
                m_SyohinKomoku1Condition.From = value;
            }
        }

        /// <summary>
        /// 商品項目１
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal SyohinKomoku1To
        {
            get
            {
                return m_SyohinKomoku1Condition.To;
            }
            set
            {
                m_SyohinKomoku1Condition.To = value;
            }
        }

        #endregion

        #region SyohinKomoku2フィールド

        /// <summary>
        /// Second 商品項目 condition; its bounds and forwarding are the same as SyohinKomoku1.
        /// </summary>
        private DecimalCondition m_SyohinKomoku2Condition = null;

        /// <summary>
        /// 商品項目２
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku2Condition
        {
            get
            {
                return m_SyohinKomoku2Condition;
            }
        }

        /// <summary>
        /// 商品項目２
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal SyohinKomoku2
        {
            get
            {
                return m_SyohinKomoku2Condition.Single;
            }
            set
            {
                m_SyohinKomoku2Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品項目２
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal SyohinKomoku2From
        {
            get
            {
                return m_SyohinKomoku2Condition.From;
            }
            set
            {
                m_SyohinKomoku2Condition.From = value;
            }
        }

        /// <summary>
        /// 商品項目２
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal SyohinKomoku2To
        {
            get
            {
                return m_SyohinKomoku2Condition.To;
            }
            set
            {
                m_SyohinKomoku2Condition.To = value;
            }
        }

        #endregion

        #region SyohinKomoku3フィールド

        /// <summary>
        /// Third 商品項目 condition; Validate checks it just before the 売上／仕入項目 conditions.
        /// </summary>
        private DecimalCondition m_SyohinKomoku3Condition = null;

        /// <summary>
        /// 商品項目３
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku3Condition
        {
            get
            {
                return m_SyohinKomoku3Condition;
            }
        }

        /// <summary>
        /// 商品項目３
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal SyohinKomoku3
        {
            get
            {
                return m_SyohinKomoku3Condition.Single;
            }
            set
            {
                m_SyohinKomoku3Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品項目３
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal SyohinKomoku3From
        {
            get
            {
                return m_SyohinKomoku3Condition.From;
            }
            set
            {
                m_SyohinKomoku3Condition.From = value;
            }
        }

        /// <summary>
        /// 商品項目３
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal SyohinKomoku3To
        {
            get
            {
                return m_SyohinKomoku3Condition.To;
            }
            set
            {
                m_SyohinKomoku3Condition.To = value;
            }
        }

        #endregion

        #region UriageKomoku1フィールド

        /// <summary>
        /// First of three 売上／仕入項目 conditions, with the same ±9999999999.9999 bounds as the 商品項目
        /// ones.
        /// </summary>
        private DecimalCondition m_UriageKomoku1Condition = null;

        /// <summary>
        /// 売上／仕入項目１
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition UriageKomoku1Condition
        {
            get
            {
                return m_UriageKomoku1Condition;
            }
        }

        /// <summary>
        /// 売上／仕入項目１
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal UriageKomoku1
        {
            get
            {
                return m_UriageKomoku1Condition.Single;
            }
            set
            {
                m_UriageKomoku1Condition.Single = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目１
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal UriageKomoku1From
        {
            get
            {
                return m_UriageKomoku1Condition.From;
            }
            set
            {
                m_UriageKomoku1Condition.From = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目１
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal UriageKomoku1To
        {
            get
            {
                return m_UriageKomoku1Condition.To;
            }
            set
            {
                m_UriageKomoku1Condition.To = value;
            }
        }

        #endregion

        #region UriageKomoku2フィールド

        /// <summary>
        /// Second 売上／仕入項目 condition.
        /// </summary>
        private DecimalCondition m_UriageKomoku2Condition = null;

        /// <summary>
        /// 売上／仕入項目２
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition UriageKomoku2Condition
        {
            get
            {
                return m_UriageKomoku2Condition;
            }
        }

        /// <summary>
        /// 売上／仕入項目２
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal UriageKomoku2
        {
            get
            {
                return m_UriageKomoku2Condition.Single;
            }
            set
            {
                m_UriageKomoku2Condition.Single = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目２
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal UriageKomoku2From
        {
            get
            {
                return m_UriageKomoku2Condition.From;
            }
            set
            {
                m_UriageKomoku2Condition.From = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目２
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal UriageKomoku2To
        {
            get
            {
                return m_UriageKomoku2Condition.To;
            }
            set
            {
                m_UriageKomoku2Condition.To = value;
            }
        }

        #endregion

        #region UriageKomoku3フィールド

        /// <summary>
        /// Third 売上／仕入項目 condition.
        /// </summary>
        private DecimalCondition m_UriageKomoku3Condition = null;

        /// <summary>
        /// 売上／仕入項目３
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition UriageKomoku3Condition
        {
            get
            {
                return m_UriageKomoku3Condition;
            }
        }

        /// <summary>
        /// 売上／仕入項目３
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal UriageKomoku3
        {
            get
            {
                return m_UriageKomoku3Condition.Single;
            }
            set
            {
                m_UriageKomoku3Condition.Single = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目３
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal UriageKomoku3From
        {
            get
            {
                return m_UriageKomoku3Condition.From;
            }
            set
            {
                m_UriageKomoku3Condition.From = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目３
        ///   範囲：-9,999,999,999.9999以上 (9,999,999,999.9999以下)
        /// </summary>
        public decimal UriageKomoku3To
        {
            get
            {
                return m_UriageKomoku3Condition.To;
            }
            set
            {
                m_UriageKomoku3Condition.To = value;
            }
        }

        #endregion

        #region ZeiRitsuフィールド

        /// <summary>
        /// Bounds -99.9 to 99.9. Only ZeiRitsu is exposed publicly, with no From or To properties,
        /// so callers can give only a single rate.
        /// </summary>
        private DecimalCondition m_ZeiRitsuCondition = null;

        /// <summary>
        /// 税率
        ///   範囲：-99.9以上 (99.9以下)
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ZeiRitsuCondition
        {
            get
            {
                return m_ZeiRitsuCondition;
            }
        }

        /// <summary>
        /// 税率
        ///   範囲：-99.9以上 (99.9以下)
        /// </summary>
        public decimal ZeiRitsu
        {
            get
            {
                return m_ZeiRitsuCondition.Single;
            }
            set
            {
                m_ZeiRitsuCondition.Single = value;
            }
        }

        #endregion

        #region TaniKubunFlagフィールド

        /// <summary>
        /// Starts at Off. This flag has no operator field, so assigning it never changes any
        /// operator.
        /// </summary>
        private OnOffType m_TaniKubunFlag = OnOffType.Off;

        /// <summary>
        /// 単位区分フラグ
        ///   OnOffType{ オフ(0), オン(1) }
        /// </summary>
        [XmlIgnore]
        internal OnOffType TaniKubunFlagEnum
        {
            get
            {
                return m_TaniKubunFlag;
            }
            // Only stores the value; it has no operator step, unlike FusenCommentFlagEnum.
            private set
            {
                m_TaniKubunFlag = value;
            }
        }

        /// <summary>
        /// 単位区分フラグ
        ///   OnOffType{ オフ(0), オン(1) }
        /// </summary>
        public short TaniKubunFlag
        {
            get
            {
                return (short)TaniKubunFlagEnum;
            }
            set
            {
                // Same Enum.IsDefined check as FusenCommentFlag. A short with no OnOffType member
                // throws with the label 単位区分フラグ and leaves the stored flag unchanged.
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    TaniKubunFlagEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分フラグ"));
                }
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 見積伝票用の条件クラスを初期化します。
        /// </summary>
        public BEInputMITCondition()
        {
            // Creates every condition object before any property can forward to it. No line
            // depends on another, but none can be dropped, because the forwarding properties
            // dereference these fields without a null check.
            m_IdCondition = new DenIdCondition(1, 2147483647, "ID");
            m_MitsumoribiCondition = new IntDateCondition("見積日");
            m_MitsumoriNoCondition = new DennoCondition("見積No");
            m_TokuisakiCodeCondition = new StringCondition(13, "得意先コード");
            m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");
            m_BumonCodeCondition = new StringCondition(6, "部門コード");
            m_TantosyaCodeCondition = new StringCondition(13, "担当者コード");
            m_YokenCodeCondition = new StringCondition(6, "摘要(要件)");
            m_SyokaisyaCodeCondition = new StringCondition(6, "見積摘要（照会者）コード");
            m_NonyuKijitsuCodeCondition = new StringCondition(6, "見積摘要（納入期日）コード");
            m_NonyuBasyoCodeCondition = new StringCondition(6, "見積摘要（納入場所）コード");
            m_ShiharaiHohoCodeCondition = new StringCondition(6, "見積摘要（支払方法）コード");
            m_YukoKigenCodeCondition = new StringCondition(6, "見積摘要（有効期限）コード");
            m_KosinbiCondition = new DateTimeCondition("入力期間");
            // Sets the enum directly, skipping OrderType's checking setter, so Mitsumori is in
            // place before a caller or XmlSerializer assigns OrderType.
            this.OrderTypeEnum = BEInputCondition.SearchOrderType.Mitsumori;
            this.Direction = true;
            m_TokuisakiKubun1Condition = new StringCondition(6, "区分1コード");
            m_TokuisakiKubun2Condition = new StringCondition(6, "区分2コード");
            m_TokuisakiKubun3Condition = new StringCondition(6, "区分3コード");
            m_TokuisakiKubun4Condition = new StringCondition(6, "区分4コード");
            m_TokuisakiKubun5Condition = new StringCondition(6, "区分5コード");
            m_SeiyakubiCondition = new IntDateCondition("成約日");
            m_SokoCodeCondition = new StringCondition(6, "倉庫コード");
            // The decimal bounds match the 範囲 notes in each property summary. For example, 入数 gets
            // 0 and 99999.9999.
            m_IrisuCondition = new DecimalCondition(decimal.Zero, 99999.9999m, "入数");
            m_HakosuCondition = new DecimalCondition(-99999.9999m, 99999.9999m, "箱数");
            m_SuryoCondition = new DecimalCondition(-9999999.9999m, 9999999.9999m, "数量");
            m_TankaCondition = new DecimalCondition(decimal.Zero, 999999999.9999m, "単価");
            m_GenTankaCondition = new DecimalCondition(decimal.Zero, 999999999.9999m, "原価");
            m_BaiTankaCondition = new DecimalCondition(-999999999.9999m, 999999999.9999m, "売単価");
            m_KingakuCondition = new DecimalCondition(-9999999999m, 9999999999m, "金額");
            m_GenkaCondition = new DecimalCondition(-9999999999m, 9999999999m, "原価");
            m_BaikaKingakuCondition = new DecimalCondition(-9999999999m, 9999999999m, "売価金額");
            m_SyohinKomoku1Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目1");
            m_SyohinKomoku2Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目2");
            m_SyohinKomoku3Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目3");
            m_UriageKomoku1Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目1");
            m_UriageKomoku2Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目2");
            m_UriageKomoku3Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目3");
            m_ZeiRitsuCondition = new DecimalCondition(-99.9m, 99.9m, "税率");
            // Goes through the private enum setter, which for this flag only stores.
            this.TaniKubunFlagEnum = OnOffType.Off;

        }
        #endregion

        #region 妥当性検証関連処理
        #region 不正内容記述フィールド

        /// <summary>
        /// Starts empty, so GetInvalidMessage returns an empty string before Validate has ever run.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 条件を指定したWhere句を取得するために完了失敗時にセットされた不正内容記述を返します。
        /// </summary>
        /// <returns>妥当性検証失敗内容を返します。</returns>
        public string GetInvalidMessage()
        {
            // Returns the text stored by the most recent Validate call: empty after a passing run,
            // and the failure lines, each ended by a line break, after a failing one.
            return m_InvalidMessage;
        }

        #endregion
        /// <summary>
        /// 条件の妥当性を検証し、失敗時には不正内容記述をセットします。
        /// </summary>
        /// <returns>妥当性検証成功・失敗</returns>
        public bool Validate()
        {
            // Collects every failure instead of stopping at the first, so one run reports all
            // failing fields. A failing ID condition and a failing Color check give two lines, ID
            // first.
            StringBuilder message = new StringBuilder();
            // Cleared first so that a message from an earlier failing run does not survive a later
            // passing one.
            m_InvalidMessage = string.Empty;

            // Condition objects report through a bool and GetInvalidMessage. Each failure appends
            // that text plus a line break, so even an empty message makes the builder non-empty
            // and the result false.
            if (!m_IdCondition.Validate()) { message.AppendLine(m_IdCondition.GetInvalidMessage()); }
            if (!m_MitsumoribiCondition.Validate()) { message.AppendLine(m_MitsumoribiCondition.GetInvalidMessage()); }
            if (!m_MitsumoriNoCondition.Validate()) { message.AppendLine(m_MitsumoriNoCondition.GetInvalidMessage()); }
            if (!m_TokuisakiCodeCondition.Validate()) { message.AppendLine(m_TokuisakiCodeCondition.GetInvalidMessage()); }
            // Free-text fields are not held in condition objects, so they are checked by
            // ValidateString with their own length limit. A TormetoBEException from that call is
            // caught and its message is added to the list. Any other exception type is not caught
            // here and ends Validate.
            try { StringCondition.ValidateString(TokuisakiMei, true, TokuisakiMei, 16, "得意先名"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            // As in every ValidateString call here, the same value goes in as both first and third
            // argument. Only the number (13 here) and the label differ from field to field.
            try { StringCondition.ValidateString(TokuisakiHojinBango, true, TokuisakiHojinBango, 13, "得意先法人番号"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            if (!m_SyohinCodeCondition.Validate()) { message.AppendLine(m_SyohinCodeCondition.GetInvalidMessage()); }
            try { StringCondition.ValidateString(SyohinMei, true, SyohinMei, 16, "商品名"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            try { StringCondition.ValidateString(SyohinMei2, true, SyohinMei2, 16, "商品名２"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            try { StringCondition.ValidateString(MitsumoriNo2, true, MitsumoriNo2, 16, "見積No2"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            if (!m_ProCodeCondition.Validate()) { message.AppendLine(m_ProCodeCondition.GetInvalidMessage()); }
            try { StringCondition.ValidateString(ProMei, true, ProMei, 16, "プロジェクト名"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            // Goes through BEInputCondition's own helper but is wrapped the same way, so only a
            // TormetoBEException from it becomes a message line.
            try { BEInputCondition.ValidateSenpoTantosyaMei(SenpoTantosyaMei, true, SenpoTantosyaMei); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            if (!m_TantosyaCodeCondition.Validate()) { message.AppendLine(m_TantosyaCodeCondition.GetInvalidMessage()); }
            if (!m_BumonCodeCondition.Validate()) { message.AppendLine(m_BumonCodeCondition.GetInvalidMessage()); }
            if (!m_YokenCodeCondition.Validate()) { message.AppendLine(m_YokenCodeCondition.GetInvalidMessage()); }
            try { StringCondition.ValidateString(Yoken, true, Yoken, 16, "摘要名(要件)"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            if (!m_SyokaisyaCodeCondition.Validate()) { message.AppendLine(m_SyokaisyaCodeCondition.GetInvalidMessage()); }
            try { StringCondition.ValidateString(Syokaisya, true, Syokaisya, 16, "見積摘要（照会者）名"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            if (!m_NonyuKijitsuCodeCondition.Validate()) { message.AppendLine(m_NonyuKijitsuCodeCondition.GetInvalidMessage()); }
            try { StringCondition.ValidateString(NonyuKijitsu, true, NonyuKijitsu, 16, "見積摘要（納入期日）名"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            if (!m_NonyuBasyoCodeCondition.Validate()) { message.AppendLine(m_NonyuBasyoCodeCondition.GetInvalidMessage()); }
            try { StringCondition.ValidateString(NonyuBasyo, true, NonyuBasyo, 16, "見積摘要（納入場所）名"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            if (!m_ShiharaiHohoCodeCondition.Validate()) { message.AppendLine(m_ShiharaiHohoCodeCondition.GetInvalidMessage()); }
            try { StringCondition.ValidateString(ShiharaiHoho, true, ShiharaiHoho, 16, "見積摘要（支払方法）名"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            if (!m_YukoKigenCodeCondition.Validate()) { message.AppendLine(m_YukoKigenCodeCondition.GetInvalidMessage()); }
            try { StringCondition.ValidateString(YukoKigen, true, YukoKigen, 16, "見積摘要（有効期限）名"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            try { StringCondition.ValidateString(KikakuKataban, true, KikakuKataban, 16, "規格・型番"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            // Color and Size get the smallest numbers of all the free-text checks, 7 and 5.
            try { StringCondition.ValidateString(Color, true, Color, 7, "色"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            try { StringCondition.ValidateString(Size, true, Size, 5, "サイズ"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            try { StringCondition.ValidateString(Biko, true, Biko, 16, "備考"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            // The 入力期間 condition is checked between the free-text fields and the 区分 codes; its
            // place decides only where its line appears in the combined message.
            if (!m_KosinbiCondition.Validate()) { message.AppendLine(m_KosinbiCondition.GetInvalidMessage()); }
            if (!m_TokuisakiKubun1Condition.Validate()) { message.AppendLine(m_TokuisakiKubun1Condition.GetInvalidMessage()); }
            if (!m_TokuisakiKubun2Condition.Validate()) { message.AppendLine(m_TokuisakiKubun2Condition.GetInvalidMessage()); }
            if (!m_TokuisakiKubun3Condition.Validate()) { message.AppendLine(m_TokuisakiKubun3Condition.GetInvalidMessage()); }
            if (!m_TokuisakiKubun4Condition.Validate()) { message.AppendLine(m_TokuisakiKubun4Condition.GetInvalidMessage()); }
            if (!m_TokuisakiKubun5Condition.Validate()) { message.AppendLine(m_TokuisakiKubun5Condition.GetInvalidMessage()); }
            // Checks the Seiyaku short with the bounds 0 and 3. FusenCommentFlag, SyoninFlag,
            // TaniKubunFlag, OrderType, KosinUser and Direction have no step here; the enum-backed
            // ones among them are checked by their setters.
            try { ShortCondition.ValidateShort(Seiyaku, true, Seiyaku, 0, 3, "成約区分"); } catch (TormetoBEException ex) { message.AppendLine(ex.Message); }
            if (!m_SeiyakubiCondition.Validate()) { message.AppendLine(m_SeiyakubiCondition.GetInvalidMessage()); }
            if (!m_SokoCodeCondition.Validate()) { message.AppendLine(m_SokoCodeCondition.GetInvalidMessage()); }
            // From here the decimal conditions run in declaration order, each against the bounds
            // it received in the constructor.
            if (!m_IrisuCondition.Validate()) { message.AppendLine(m_IrisuCondition.GetInvalidMessage()); }
            if (!m_HakosuCondition.Validate()) { message.AppendLine(m_HakosuCondition.GetInvalidMessage()); }
            if (!m_SuryoCondition.Validate()) { message.AppendLine(m_SuryoCondition.GetInvalidMessage()); }
            if (!m_TankaCondition.Validate()) { message.AppendLine(m_TankaCondition.GetInvalidMessage()); }
            if (!m_GenTankaCondition.Validate()) { message.AppendLine(m_GenTankaCondition.GetInvalidMessage()); }
            if (!m_BaiTankaCondition.Validate()) { message.AppendLine(m_BaiTankaCondition.GetInvalidMessage()); }
            if (!m_KingakuCondition.Validate()) { message.AppendLine(m_KingakuCondition.GetInvalidMessage()); }
            if (!m_GenkaCondition.Validate()) { message.AppendLine(m_GenkaCondition.GetInvalidMessage()); }
            if (!m_BaikaKingakuCondition.Validate()) { message.AppendLine(m_BaikaKingakuCondition.GetInvalidMessage()); }
            if (!m_SyohinKomoku1Condition.Validate()) { message.AppendLine(m_SyohinKomoku1Condition.GetInvalidMessage()); }
            if (!m_SyohinKomoku2Condition.Validate()) { message.AppendLine(m_SyohinKomoku2Condition.GetInvalidMessage()); }
            if (!m_SyohinKomoku3Condition.Validate()) { message.AppendLine(m_SyohinKomoku3Condition.GetInvalidMessage()); }
            if (!m_UriageKomoku1Condition.Validate()) { message.AppendLine(m_UriageKomoku1Condition.GetInvalidMessage()); }
            if (!m_UriageKomoku2Condition.Validate()) { message.AppendLine(m_UriageKomoku2Condition.GetInvalidMessage()); }
            if (!m_UriageKomoku3Condition.Validate()) { message.AppendLine(m_UriageKomoku3Condition.GetInvalidMessage()); }
            // ZeiRitsu is checked last, so its message, if any, ends the combined text.
            if (!m_ZeiRitsuCondition.Validate()) { message.AppendLine(m_ZeiRitsuCondition.GetInvalidMessage()); }
            // メッセージが存在するなら
            if (0 < message.Length)
            {
                // エラーメッセージをセット。
                m_InvalidMessage = message.ToString();
                // 処理完了を報告。
                return false;
            }

            // 処理完了を報告。
            return true;
        } 
        #endregion
    }
}
