/*
 * Holds the search criteria for order (受注) records as one serializable object. Each criterion is
 * either a condition object that holds a single value plus a From/To pair, or a plain field paired
 * with a WhereQueryOperator. Those plain-field setters switch the operator from None to Like or
 * Equal the first time a value is assigned. The public scalar properties forward into internal
 * condition objects, which XmlIgnore hides from XML and the parameterless constructor creates, so
 * every forwarding property works from construction on. Enum-backed flags are exposed as short and
 * rejected with TormetoIntegratedException when the number is not a defined member. Validate runs
 * every check, gathers each failure message on its own line and stores the text that
 * GetInvalidMessage returns, so Validate has to be called first.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注検索条件ビジネスエンティティクラス
    /// </summary>
    [Serializable]
    public class BEInputJUCCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>検索条件（プロパティ用）</summary>
        #region 検索条件（プロパティ用）

        /// <summary>
        /// 検索条件ID取得
        /// </summary>
        [XmlIgnore]
        internal DenIdCondition IdCondition
        {
            // Returns the DenIdCondition that the constructor builds with 1, int.MaxValue and the
            // label "ID". Id, IdFrom and IdTo read and write its Single, From and To, so this
            // object carries exactly what callers assigned through those three properties.
            get { return m_IdCondition; }
        }
        /// <summary>ID条件</summary>
        private DenIdCondition m_IdCondition;

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get { return m_IdCondition.Single; } set { m_IdCondition.Single = value; } }
        /// <summary>
        /// IDFrom
        /// </summary>
        public int IdFrom { get { return m_IdCondition.From; } set { m_IdCondition.From = value; } }
        /// <summary>
        /// IDTo
        /// </summary>
        public int IdTo { get { return m_IdCondition.To; } set { m_IdCondition.To = value; } }
        /// <summary>
        /// 検索条件受注日取得
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition JuchubiCondition
        {
            // Returns the 受注日 IntDateCondition. Juchubi and its From/To forms go through
            // Single_Int, From_Int and To_Int, so order dates are exchanged as int values rather
            // than DateTime.
            get { return m_JuchubiCondition; }
        }
        /// <summary>受注日条件</summary>
        private IntDateCondition m_JuchubiCondition;

        /// <summary>
        /// 受注日
        /// </summary>
        public int Juchubi { get { return m_JuchubiCondition.Single_Int; } set { m_JuchubiCondition.Single_Int = value; } }
        /// <summary>
        /// 受注日From
        /// </summary>
        public int JuchubiFrom { get { return m_JuchubiCondition.From_Int; } set { m_JuchubiCondition.From_Int = value; } }
        /// <summary>
        /// 受注日To
        /// </summary>
        public int JuchubiTo { get { return m_JuchubiCondition.To_Int; } set { m_JuchubiCondition.To_Int = value; } }
        /// <summary>
        /// 検索条件受注NO取得
        /// </summary>
        [XmlIgnore]
        internal DennoCondition JuchuNoCondition
        {
            // Returns the DennoCondition labelled 受注No. The three int properties below write
            // straight into it, and Validate relies on its own Validate and GetInvalidMessage
            // rather than checking the numbers here.
            get { return m_JuchuNoCondition; }
        }
        /// <summary>伝票番号条件</summary>
        private DennoCondition m_JuchuNoCondition;

        /// <summary>
        /// 受注NO
        /// </summary>
        public int JuchuNo { get { return m_JuchuNoCondition.Single; } set { m_JuchuNoCondition.Single = value; } }
        /// <summary>
        /// 受注NOFrom
        /// </summary>
        public int JuchuNoFrom { get { return m_JuchuNoCondition.From; } set { m_JuchuNoCondition.From = value; } }
        /// <summary>
        /// 受注NOTo
        /// </summary>
        public int JuchuNoTo { get { return m_JuchuNoCondition.To; } set { m_JuchuNoCondition.To = value; } }
        /// <summary>
        /// 検索条件得意先コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiCodeCondition
        {
            // Returns the 得意先コード StringCondition, built with 13 and its label. TokuisakiCode and
            // its From/To forms store strings in it as given, with no trimming and no null
            // handling, unlike the free-text name properties further down.
            get { return m_TokuisakiCodeCondition; }
        }
        /// <summary>受注得意先コード条件</summary>
        private StringCondition m_TokuisakiCodeCondition;

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCode { get { return m_TokuisakiCodeCondition.Single; } set { m_TokuisakiCodeCondition.Single = value; } }
        /// <summary>
        /// 得意先コードFrom
        /// </summary>
        public string TokuisakiCodeFrom { get { return m_TokuisakiCodeCondition.From; } set { m_TokuisakiCodeCondition.From = value; } }
        /// <summary>
        /// 得意先コードTo
        /// </summary>
        public string TokuisakiCodeTo { get { return m_TokuisakiCodeCondition.To; } set { m_TokuisakiCodeCondition.To = value; } }
        /// <summary>受注得意先名</summary>
        private string m_TokuisakiMei = string.Empty;
        /// <summary>
        /// 受注得意先名取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TokuisakiMeiOperator;
        /// <summary>
        /// 得意先名
        /// </summary>
        public string TokuisakiMei
        {
            // The null fallback means readers, Validate included, always get a string object back
            // and never have to guard against null.
            get { return m_TokuisakiMei ?? string.Empty; }
            // The setter does two things in order: it normalises the text, then records that this
            // criterion now has an operator. Validate later checks the stored text with
            // ValidateString, passing 16.
            set
            {
                // Only trailing whitespace is cut. For example, "  ABC  " is stored as "  ABC",
                // keeping the leading spaces. A null assignment is stored as empty rather than
                // null.
                m_TokuisakiMei = value == null ? string.Empty : value.TrimEnd();
                // The operator is picked only while it is still None. If internal code has already
                // set TokuisakiMeiOperator to another value, later assignments of the name keep
                // that choice.
                if (this.TokuisakiMeiOperator == WhereQueryOperator.None)
                {
                    // Any assignment, even null or empty, moves the operator off None. Whether an
                    // operator was set therefore depends on whether the setter ran, not on what
                    // text it received.
                    TokuisakiMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注得意先法人番号</summary>
        private string m_TokuisakiHojinBango = string.Empty;
        /// <summary>
        /// 受注得意先法人番号取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TokuisakiHojinBangoOperator;
        /// <summary>
        /// 得意先法人番号
        /// </summary>
        public string TokuisakiHojinBango
        {
            // Same null fallback as the other free-text fields. Validate passes this value to
            // ValidateString with 13 rather than the 16 used for names.
            get { return m_TokuisakiHojinBango ?? string.Empty; }
            // Normalises the corporate-number text and then fills in a default operator if none
            // has been chosen yet.
            set
            {
                // Trailing blanks are dropped before storage, so "1234567890123  " is kept as the
                // 13 visible characters. A null assignment is stored as empty.
                m_TokuisakiHojinBango = value == null ? string.Empty : value.TrimEnd();
                // The None test keeps an operator that was already set on
                // TokuisakiHojinBangoOperator from being replaced by the default.
                if (this.TokuisakiHojinBangoOperator == WhereQueryOperator.None)
                {
                    // Like is the default here, the same as for the name fields, not Equal. The
                    // value is matched in the same way as other free text.
                    TokuisakiHojinBangoOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// 検索条件商品コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            // Returns the 商品コード StringCondition, constructed with 13. Validate asks it for its
            // verdict and appends its message on failure.
            get { return m_SyohinCodeCondition; }
        }
        /// <summary>商品コード条件</summary>
        private StringCondition m_SyohinCodeCondition;

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get { return m_SyohinCodeCondition.Single; } set { m_SyohinCodeCondition.Single = value; } }
        /// <summary>
        /// 商品コードFrom
        /// </summary>
        public string SyohinCodeFrom { get { return m_SyohinCodeCondition.From; } set { m_SyohinCodeCondition.From = value; } }
        /// <summary>
        /// 商品コードTo
        /// </summary>
        public string SyohinCodeTo { get { return m_SyohinCodeCondition.To; } set { m_SyohinCodeCondition.To = value; } }
        /// <summary>受注商品名</summary>
        private string m_SyohinMei = string.Empty;
        /// <summary>
        /// 受注商品名取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator;
        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei
        {
            // Written as an explicit null test rather than ??, but the result is the same: null
            // reads as empty.
            get { return m_SyohinMei != null ? m_SyohinMei : string.Empty; }
            set
            {
                // As with every free-text criterion in this class, the value is stored with
                // trailing whitespace removed and null turned into empty.
                m_SyohinMei = value == null ? string.Empty : value.TrimEnd();
                // The operator is set only once, on the first assignment that finds it still None.
                // Repeated assignments change the text, not the operator.
                if (this.SyohinMeiOperator == WhereQueryOperator.None)
                {
                    // Like is the default operator for 商品名. Validate checks the stored text with
                    // ValidateString, passing 16.
                    SyohinMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注商品名２</summary>
        private string m_SyohinMei2 = string.Empty;
        /// <summary>
        /// 受注商品名２取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMei2Operator;
        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2
        {
            // Returns empty for a null field, so the second product-name criterion behaves like
            // the first.
            get { return m_SyohinMei2 != null ? m_SyohinMei2 : string.Empty; }
            set
            {
                // Trailing whitespace is removed so that, for example, "X " and "X" are stored
                // identically. Null becomes empty.
                m_SyohinMei2 = value == null ? string.Empty : value.TrimEnd();
                // The guard keeps any operator already placed on SyohinMei2Operator, independent
                // of the operator of SyohinMei.
                if (this.SyohinMei2Operator == WhereQueryOperator.None)
                {
                    // Defaults to Like. This text is checked in Validate with 16 and the label
                    // 商品名２.
                    SyohinMei2Operator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注受注No．２</summary>
        private string m_JuchuNo2 = string.Empty;
        /// <summary>
        /// 受注受注No．２取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator JuchuNo2Operator;
        /// <summary>
        /// 受注No２
        /// </summary>
        public string JuchuNo2
        {
            // JuchuNo2 is a free-text criterion kept separately from the int-based JuchuNo
            // condition. It has its own storage and its own operator.
            get { return m_JuchuNo2 != null ? m_JuchuNo2 : string.Empty; }
            set
            {
                // Stored trimmed at the end. Unlike the int JuchuNo, this field accepts any text,
                // and only Validate applies the ValidateString check with 16.
                m_JuchuNo2 = value == null ? string.Empty : value.TrimEnd();
                // The operator is set only when it is still None, the same rule as for the other
                // text criteria.
                if (this.JuchuNo2Operator == WhereQueryOperator.None)
                {
                    // Like is the default, so this number-like field gets the same default
                    // operator as ordinary names.
                    JuchuNo2Operator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// 検索条件プロジェクトコード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition ProCodeCondition
        {
            // Returns the プロジェクトコード StringCondition, the one code condition built with 16 rather
            // than 13 or 6.
            get { return m_ProCodeCondition; }
        }
        /// <summary>受注プロジェクトコード条件</summary>
        private StringCondition m_ProCodeCondition;

        /// <summary>
        /// プロジェクトコード
        /// </summary>
        public string ProCode { get { return m_ProCodeCondition.Single; } set { m_ProCodeCondition.Single = value; } }
        /// <summary>
        /// プロジェクトコードFrom
        /// </summary>
        public string ProCodeFrom { get { return m_ProCodeCondition.From; } set { m_ProCodeCondition.From = value; } }
        /// <summary>
        /// プロジェクトコードTo
        /// </summary>
        public string ProCodeTo { get { return m_ProCodeCondition.To; } set { m_ProCodeCondition.To = value; } }
        /// <summary>受注プロジェクト名</summary>
        private string m_ProMei = string.Empty;
        /// <summary>
        /// 受注プロジェクト名取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ProMeiOperator;
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProMei
        {
            // Null reads as empty, so Validate always passes a real string to ValidateString for
            // プロジェクト名.
            get { return m_ProMei != null ? m_ProMei : string.Empty; }
            set
            {
                // Trailing blanks are cut before storage. Null is stored as empty.
                m_ProMei = value == null ? string.Empty : value.TrimEnd();
                // Keeps an operator that was set earlier on ProMeiOperator. Only a None operator
                // is replaced.
                if (this.ProMeiOperator == WhereQueryOperator.None)
                {
                    // Defaults to Like for the project name.
                    ProMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注受注先担当者名</summary>
        private string m_SenpoTantosyaMei = string.Empty;
        /// <summary>
        /// 受注受注先担当者名取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SenpoTantosyaMeiOperator;
        /// <summary>
        /// 受注先担当者名
        /// </summary>
        public string SenpoTantosyaMei
        {
            // Returns empty when the field is null. Validate checks this value through
            // BEInputCondition.ValidateSenpoTantosyaMei instead of ValidateString, so its length
            // rule lives in that method.
            get { return m_SenpoTantosyaMei != null ? m_SenpoTantosyaMei : string.Empty; }
            set
            {
                // Trailing whitespace is cut and null is stored as empty before the operator is
                // considered.
                m_SenpoTantosyaMei = value == null ? string.Empty : value.TrimEnd();
                // The default operator is applied only if nothing has been set on
                // SenpoTantosyaMeiOperator yet.
                if (this.SenpoTantosyaMeiOperator == WhereQueryOperator.None)
                {
                    // Like is the default for the customer-side contact name.
                    SenpoTantosyaMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// 検索条件担当者コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition TantosyaCodeCondition
        {
            // Returns the 担当者コード StringCondition, constructed with 13. Its From/To pair is
            // validated by the condition object itself.
            get { return m_TantosyaCodeCondition; }
        }
        /// <summary>担当者コード条件</summary>
        private StringCondition m_TantosyaCodeCondition;

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCode { get { return m_TantosyaCodeCondition.Single; } set { m_TantosyaCodeCondition.Single = value; } }
        /// <summary>
        /// 担当者コードFrom
        /// </summary>
        public string TantosyaCodeFrom { get { return m_TantosyaCodeCondition.From; } set { m_TantosyaCodeCondition.From = value; } }
        /// <summary>
        /// 担当者コードTo
        /// </summary>
        public string TantosyaCodeTo { get { return m_TantosyaCodeCondition.To; } set { m_TantosyaCodeCondition.To = value; } }
        /// <summary>
        /// 検索条件部門コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition BumonCodeCondition
        {
            // Returns the 部門コード StringCondition, constructed with 6 and its label.
            get { return m_BumonCodeCondition; }
        }
        /// <summary>部門コード条件</summary>
        private StringCondition m_BumonCodeCondition;

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode { get { return m_BumonCodeCondition.Single; } set { m_BumonCodeCondition.Single = value; } }
        /// <summary>
        /// 部門コードFrom
        /// </summary>
        public string BumonCodeFrom { get { return m_BumonCodeCondition.From; } set { m_BumonCodeCondition.From = value; } }
        /// <summary>
        /// 部門コードTo
        /// </summary>
        public string BumonCodeTo { get { return m_BumonCodeCondition.To; } set { m_BumonCodeCondition.To = value; } }
        /// <summary>
        /// 検索条件摘要コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition TekiyoCodeCondition
        {
            // Returns the 摘要コード StringCondition, also constructed with 6. It is separate from the
            // free-text Tekiyo criterion below, which has its own operator.
            get { return m_TekiyoCodeCondition; }
        }
        /// <summary>摘要コード条件</summary>
        private StringCondition m_TekiyoCodeCondition;

        /// <summary>
        /// 摘要コード
        /// </summary>
        public string TekiyoCode { get { return m_TekiyoCodeCondition.Single; } set { m_TekiyoCodeCondition.Single = value; } }
        /// <summary>
        /// 摘要コードFrom
        /// </summary>
        public string TekiyoCodeFrom { get { return m_TekiyoCodeCondition.From; } set { m_TekiyoCodeCondition.From = value; } }
        /// <summary>
        /// 摘要コードTo
        /// </summary>
        public string TekiyoCodeTo { get { return m_TekiyoCodeCondition.To; } set { m_TekiyoCodeCondition.To = value; } }
        /// <summary>受注摘要</summary>
        private string m_Tekiyo = string.Empty;
        /// <summary>
        /// 受注摘要取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TekiyoOperator;
        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo
        {
            // Null reads as empty. Validate passes this text with 16 and the label 摘要名.
            get { return m_Tekiyo != null ? m_Tekiyo : string.Empty; }
            set
            {
                // Only trailing whitespace is removed. Null becomes empty.
                m_Tekiyo = value == null ? string.Empty : value.TrimEnd();
                // Leaves a previously chosen TekiyoOperator in place and fills in the default only
                // when it is None.
                if (this.TekiyoOperator == WhereQueryOperator.None)
                {
                    // Defaults to Like for the remark text.
                    TekiyoOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注規格・型番</summary>
        private string m_KikakuKataban = string.Empty;
        /// <summary>
        /// 受注規格・型番取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KikakuKatabanOperator;
        /// <summary>
        /// 規格・型番
        /// </summary>
        public string KikakuKataban
        {
            // Null reads as empty for the spec/model-number text.
            get { return m_KikakuKataban ?? string.Empty; }
            set
            {
                // Stored without trailing blanks. Validate later checks it with ValidateString and
                // 16.
                m_KikakuKataban = value == null ? string.Empty : value.TrimEnd();
                // The default operator is applied only on an assignment that still finds
                // KikakuKatabanOperator at None.
                if (this.KikakuKatabanOperator == WhereQueryOperator.None)
                {
                    // Defaults to Like.
                    KikakuKatabanOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注色</summary>
        private string m_Color = string.Empty;
        /// <summary>
        /// 受注色取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ColorOperator;
        /// <summary>
        /// 色
        /// </summary>
        public string Color
        {
            // Null reads as empty. Validate checks this value with 7, a smaller number than the
            // other text fields use.
            get { return m_Color ?? string.Empty; }
            set
            {
                // Trailing whitespace is removed before storage, so the checks in Validate see the
                // trimmed length.
                m_Color = value == null ? string.Empty : value.TrimEnd();
                // The operator is set only while ColorOperator is None.
                if (this.ColorOperator == WhereQueryOperator.None)
                {
                    // Defaults to Like for the colour text.
                    ColorOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注サイズ</summary>
        private string m_Size = string.Empty;
        /// <summary>
        /// 受注サイズ取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SizeOperator;
        /// <summary>
        /// サイズ
        /// </summary>
        public string Size
        {
            // Null reads as empty. Validate checks this value with 5 and the label サイズ.
            get { return m_Size ?? string.Empty; }
            set
            {
                // Trailing whitespace is cut and null is stored as empty.
                m_Size = value == null ? string.Empty : value.TrimEnd();
                // Replaces the operator only when it is still None.
                if (this.SizeOperator == WhereQueryOperator.None)
                {
                    // Defaults to Like for the size text.
                    SizeOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注備考</summary>
        private string m_Biko = string.Empty;
        /// <summary>
        /// 受注備考取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator BikoOperator;
        /// <summary>
        /// 備考
        /// </summary>
        public string Biko
        {
            // Null reads as empty for the remarks criterion.
            get { return m_Biko ?? string.Empty; }
            set
            {
                // Stored without trailing blanks. Validate checks it with 16 and the label 備考.
                m_Biko = value == null ? string.Empty : value.TrimEnd();
                // The default is applied only while BikoOperator is None.
                if (this.BikoOperator == WhereQueryOperator.None)
                {
                    // Defaults to Like, which makes it the last of the free-text criteria with
                    // this default.
                    BikoOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注フセン伝票のみ</summary>
        private TORMETO.Pelrinix.BusinessEntity.OnOffType m_FusenCommentFlag;
        /// <summary>
        /// フセン伝票のみフラグ取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator FusenCommentFlagOperator;
        /// <summary>
        /// フセン伝票のみ
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.OnOffType FusenCommentFlagEnum
        {
            // Returns the stored OnOffType. The public short property FusenCommentFlag converts it
            // to and from a number.
            get { return m_FusenCommentFlag; }
            // Private, so code outside this class can change the flag only through
            // FusenCommentFlag, which rejects undefined numbers before reaching here.
            private set
            {
                // Stores the enum first; the operator decision below does not depend on which
                // member was stored.
                m_FusenCommentFlag = value;
                // The operator is set only while it is None, so an earlier explicit choice is
                // kept.
                if (this.FusenCommentFlagOperator == WhereQueryOperator.None)
                {
                    // Flags default to Equal rather than Like, because the value is an enum member
                    // and not text.
                    FusenCommentFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// フセン伝票のみフラグ
        /// </summary>
        public short FusenCommentFlag
        {
            // Reads go through FusenCommentFlagEnum, so the number returned is the enum's
            // underlying value.
            get
            {
                // The cast yields the underlying integer of the current OnOffType member.
                return (short)FusenCommentFlagEnum;
            }
            // Accepts only numbers that name a defined OnOffType member. Anything else throws, and
            // the stored flag and its operator stay unchanged.
            set
            {
                //有効な値かどうかチェックする。
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.OnOffType), (int)value))
                {
                    // Reaching this line means the number is a defined member, so the cast cannot
                    // produce an unnamed enum value. Going through the private setter also applies
                    // the Equal default.
                    FusenCommentFlagEnum = (TORMETO.Pelrinix.BusinessEntity.OnOffType)value;
                }
                else
                {
                    //指定できない値です。
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "フセン伝票のみ"));
                }
            }
        }
        /// <summary>受注出力する承認区分の選択</summary>
        private TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType m_SyoninFlag;
        /// <summary>
        /// 出力する承認区分の選択取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyoninFlagOperator;
        /// <summary>
        /// 出力する承認区分の選択
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType SyoninFlagEnum
        {
            // Returns the stored SearchAppType. SyoninFlag is its public short form.
            get { return m_SyoninFlag; }
            // Private, so the only external route is SyoninFlag, which checks the number with
            // Enum.IsDefined first.
            private set
            {
                // Stores the validated member before the operator is considered.
                m_SyoninFlag = value;
                // Keeps any operator already placed on SyoninFlagOperator.
                if (this.SyoninFlagOperator == WhereQueryOperator.None)
                {
                    // Defaults to Equal, the same as the other enum-backed flags.
                    SyoninFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 出力する承認区分の選択
        /// </summary>
        public short SyoninFlag
        {
            // Returns the approval selection as its underlying number.
            get
            {
                // The short cast exposes the SearchAppType member's numeric value for
                // serialization and callers.
                return (short)SyoninFlagEnum;
            }
            // Rejects numbers that are not SearchAppType members with a TormetoIntegratedException
            // that names 出力する承認区分の選択, and leaves the current selection as it was.
            set
            {
                //有効な値かどうかチェックする。
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType), (int)value))
                {
                    // Only defined members get here, and the private setter then applies the Equal
                    // default when no operator is set.
                    SyoninFlagEnum = (TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType)value;
                }
                else
                {
                    //指定できない値です。
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
                }
            }
        }
        /// <summary>受注更新者</summary>
        private int m_KosinUser;
        /// <summary>
        /// 受注更新者取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KosinUserOperator;
        /// <summary>
        /// 更新者
        /// </summary>
        public int KosinUser
        {
            // Returns the stored user number. It starts at the int default of zero.
            get { return m_KosinUser; }
            set
            {
                // Any int is accepted without a range check, and Validate does not check this
                // field either.
                m_KosinUser = value;
                // Assigning any number, zero included, moves the operator off None the first time.
                if (this.KosinUserOperator == WhereQueryOperator.None)
                {
                    // Defaults to Equal, because the user is matched as an exact number.
                    KosinUserOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 検索条件更新日From〜To取得
        /// </summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition
        {
            // Returns the DateTimeCondition labelled 入力期間. Only KosinbiFrom and KosinbiTo are
            // exposed, so no single-value form of this criterion is available here.
            get { return m_KosinbiCondition; }
        }
        /// <summary>受注更新日条件</summary>
        private DateTimeCondition m_KosinbiCondition;

        /// <summary>
        /// 入力期間From
        /// </summary>
        public System.DateTime KosinbiFrom { get { return m_KosinbiCondition.From; } set { m_KosinbiCondition.From = value; } }
        /// <summary>
        /// 入力期間To
        /// </summary>
        public System.DateTime KosinbiTo { get { return m_KosinbiCondition.To; } set { m_KosinbiCondition.To = value; } }
        /// <summary>
        /// 検索条件 OrderType 取得
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType OrderTypeEnum { get; set; }
        /// <summary>
        /// 表示順
        /// </summary>
        public short OrderType
        {
            // Returns the current order as a short. The constructor sets OrderTypeEnum to
            // CompanyCodeNo, so that member's number is what an untouched instance returns.
            get { return (short)OrderTypeEnum; }
            // Two outcomes are possible. A number that is no SearchOrderType member silently
            // becomes CompanyCodeNo. A number that names a member outside the four accepted ones
            // throws.
            set
            {
                // 有効値かチェックする。無効値ならDefaultとする。
                TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType orderType = TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.CompanyCodeNo;
                // If the number is undefined, orderType keeps its CompanyCodeNo starting value.
                // That value then passes the allow-list below, so the fallback happens without an
                // error.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType), (int)value))
                {
                    // A defined number becomes its member here, but it may still be a member that
                    // this criterion does not allow.
                    orderType = (TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType)value;
                }
                // Only these four orders are accepted. Other defined SearchOrderType members fall
                // through to the exception, with the original number in its message.
                if (orderType == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.CompanyCodeNo ||
                    orderType == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.CompanyCodeDate ||
                    orderType == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.DateCompanyCode ||
                    orderType == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.NoCompanyCode)
                {
                    // Writes through the auto-property, which has no operator field, so no
                    // operator needs to be set for the display order.
                    OrderTypeEnum = orderType;
                }
                else
                {
                    // 指定できない値です。
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }
        /// <summary>
        /// 表示順方向
        /// </summary>
        public bool Direction { get; set; }
        /// <summary>
        /// 検索条件納期取得
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition NokiCondition
        {
            // Returns the 納期 IntDateCondition. Noki and its From/To forms use its int-based
            // members in the same way as the order date.
            get { return m_NokiCondition; }
        }
        /// <summary>納期条件</summary>
        private IntDateCondition m_NokiCondition;

        /// <summary>
        /// 納期
        /// </summary>
        public int Noki { get { return m_NokiCondition.Single_Int; } set { m_NokiCondition.Single_Int = value; } }
        /// <summary>
        /// 納期From
        /// </summary>
        public int NokiFrom { get { return m_NokiCondition.From_Int; } set { m_NokiCondition.From_Int = value; } }
        /// <summary>
        /// 納期To
        /// </summary>
        public int NokiTo { get { return m_NokiCondition.To_Int; } set { m_NokiCondition.To_Int = value; } }
        /// <summary>
        /// 検索条件得意先区分１コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun1Condition
        {
            // Returns the 区分1コード StringCondition, constructed with 6. The five customer-category
            // conditions are independent objects, each validated separately.
            get { return m_TokuisakiKubun1Condition; }
        }
        /// <summary>受注区分１コード条件</summary>
        private StringCondition m_TokuisakiKubun1Condition;

        /// <summary>
        /// 区分1コード
        /// </summary>
        public string TokuisakiKubun1 { get { return m_TokuisakiKubun1Condition.Single; } set { m_TokuisakiKubun1Condition.Single = value; } }
        /// <summary>
        /// 区分1コードFrom
        /// </summary>
        public string TokuisakiKubun1From { get { return m_TokuisakiKubun1Condition.From; } set { m_TokuisakiKubun1Condition.From = value; } }
        /// <summary>
        /// 区分1コードTo
        /// </summary>
        public string TokuisakiKubun1To { get { return m_TokuisakiKubun1Condition.To; } set { m_TokuisakiKubun1Condition.To = value; } }
        /// <summary>
        /// 検索条件得意先区分２コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun2Condition
        {
            // Returns the 区分2コード StringCondition, also built with 6.
            get { return m_TokuisakiKubun2Condition; }
        }
        /// <summary>受注区分２コード条件</summary>
        private StringCondition m_TokuisakiKubun2Condition;

        /// <summary>
        /// 区分2コード
        /// </summary>
        public string TokuisakiKubun2 { get { return m_TokuisakiKubun2Condition.Single; } set { m_TokuisakiKubun2Condition.Single = value; } }
        /// <summary>
        /// 区分2コードFrom
        /// </summary>
        public string TokuisakiKubun2From { get { return m_TokuisakiKubun2Condition.From; } set { m_TokuisakiKubun2Condition.From = value; } }
        /// <summary>
        /// 区分2コードTo
        /// </summary>
        public string TokuisakiKubun2To { get { return m_TokuisakiKubun2Condition.To; } set { m_TokuisakiKubun2Condition.To = value; } }
        /// <summary>
        /// 検索条件得意先区分３コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun3Condition
        {
            // Returns the 区分3コード StringCondition, built with 6.
            get { return m_TokuisakiKubun3Condition; }
        }
        /// <summary>受注区分３コード条件</summary>
        private StringCondition m_TokuisakiKubun3Condition;

        /// <summary>
        /// 区分3コード
        /// </summary>
        public string TokuisakiKubun3 { get { return m_TokuisakiKubun3Condition.Single; } set { m_TokuisakiKubun3Condition.Single = value; } }
        /// <summary>
        /// 区分3コードFrom
        /// </summary>
        public string TokuisakiKubun3From { get { return m_TokuisakiKubun3Condition.From; } set { m_TokuisakiKubun3Condition.From = value; } }
        /// <summary>
        /// 区分3コードTo
        /// </summary>
        public string TokuisakiKubun3To { get { return m_TokuisakiKubun3Condition.To; } set { m_TokuisakiKubun3Condition.To = value; } }
        /// <summary>
        /// 検索条件得意先区分４コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun4Condition
        {
            // Returns the 区分4コード StringCondition, built with 6.
            get { return m_TokuisakiKubun4Condition; }
        }
        /// <summary>受注区分４コード条件</summary>
        private StringCondition m_TokuisakiKubun4Condition;

        /// <summary>
        /// 区分4コード
        /// </summary>
        public string TokuisakiKubun4 { get { return m_TokuisakiKubun4Condition.Single; } set { m_TokuisakiKubun4Condition.Single = value; } }
        /// <summary>
        /// 区分4コードFrom
        /// </summary>
        public string TokuisakiKubun4From { get { return m_TokuisakiKubun4Condition.From; } set { m_TokuisakiKubun4Condition.From = value; } }
        /// <summary>
        /// 区分4コードTo
        /// </summary>
        public string TokuisakiKubun4To { get { return m_TokuisakiKubun4Condition.To; } set { m_TokuisakiKubun4Condition.To = value; } }
        /// <summary>
        /// 検索条件得意先区分５コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun5Condition
        {
            // Returns the 区分5コード StringCondition, built with 6. It is the last of the five
            // category checks in Validate.
            get { return m_TokuisakiKubun5Condition; }
        }
        /// <summary>受注区分５コード条件</summary>
        private StringCondition m_TokuisakiKubun5Condition;

        /// <summary>
        /// 区分5コード
        /// </summary>
        public string TokuisakiKubun5 { get { return m_TokuisakiKubun5Condition.Single; } set { m_TokuisakiKubun5Condition.Single = value; } }
        /// <summary>
        /// 区分5コードFrom
        /// </summary>
        public string TokuisakiKubun5From { get { return m_TokuisakiKubun5Condition.From; } set { m_TokuisakiKubun5Condition.From = value; } }
        /// <summary>
        /// 区分5コードTo
        /// </summary>
        public string TokuisakiKubun5To { get { return m_TokuisakiKubun5Condition.To; } set { m_TokuisakiKubun5Condition.To = value; } }
        /// <summary>
        /// 検索条件見積NO取得
        /// </summary>
        [XmlIgnore]
        internal DennoCondition MitsumoriNoCondition
        {
            // Returns the 見積No DennoCondition. It is a second DennoCondition, separate from 受注No,
            // with its own Single/From/To.
            get { return m_MitsumoriNoCondition; }
        }
        /// <summary>受注見積No条件</summary>
        private DennoCondition m_MitsumoriNoCondition;

        /// <summary>
        /// 見積No
        /// </summary>
        public int MitsumoriNo { get { return m_MitsumoriNoCondition.Single; } set { m_MitsumoriNoCondition.Single = value; } }
        /// <summary>
        /// 見積NoFrom
        /// </summary>
        public int MitsumoriNoFrom { get { return m_MitsumoriNoCondition.From; } set { m_MitsumoriNoCondition.From = value; } }
        /// <summary>
        /// 見積NoTo
        /// </summary>
        public int MitsumoriNoTo { get { return m_MitsumoriNoCondition.To; } set { m_MitsumoriNoCondition.To = value; } }
        /// <summary>
        /// 検索条件直送先コード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition ChokusosakiCodeCondition
        {
            // Returns the 直送先コード StringCondition, constructed with 13 like the customer code.
            get { return m_ChokusosakiCodeCondition; }
        }
        /// <summary>受注直送先コード条件</summary>
        private StringCondition m_ChokusosakiCodeCondition;

        /// <summary>
        /// 直送先コード
        /// </summary>
        public string ChokusosakiCode { get { return m_ChokusosakiCodeCondition.Single; } set { m_ChokusosakiCodeCondition.Single = value; } }
        /// <summary>
        /// 直送先コードFrom
        /// </summary>
        public string ChokusosakiCodeFrom { get { return m_ChokusosakiCodeCondition.From; } set { m_ChokusosakiCodeCondition.From = value; } }
        /// <summary>
        /// 直送先コードTo
        /// </summary>
        public string ChokusosakiCodeTo { get { return m_ChokusosakiCodeCondition.To; } set { m_ChokusosakiCodeCondition.To = value; } }
        /// <summary>受注直送先名</summary>
        private string m_ChokusosakiMei = string.Empty;
        /// <summary>
        /// 受注直送先名取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ChokusosakiMeiOperator;
        /// <summary>
        /// 直送先名
        /// </summary>
        public string ChokusosakiMei
        {
            // Null reads as empty. Validate checks this value with 16 and the label 直送先名.
            get { return m_ChokusosakiMei ?? string.Empty; }
            set
            {
                // Trailing blanks are cut before storage. Null becomes empty.
                m_ChokusosakiMei = value == null ? string.Empty : value.TrimEnd();
                // The default operator is set only while ChokusosakiMeiOperator is None.
                if (this.ChokusosakiMeiOperator == WhereQueryOperator.None)
                {
                    // Defaults to Like for the direct-delivery name.
                    ChokusosakiMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>受注直送先法人番号</summary>
        private string m_ChokusosakiHojinBango = string.Empty;
        /// <summary>
        /// 受注直送先法人番号取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ChokusosakiHojinBangoOperator;
        /// <summary>
        /// 直送先法人番号
        /// </summary>
        public string ChokusosakiHojinBango
        {
            // Null reads as empty. Validate checks this value with 13, matching the customer
            // corporate-number check.
            get { return m_ChokusosakiHojinBango ?? string.Empty; }
            set
            {
                // Trailing whitespace is removed, so the later check sees only the visible
                // characters.
                m_ChokusosakiHojinBango = value == null ? string.Empty : value.TrimEnd();
                // Keeps an operator that was chosen earlier.
                if (this.ChokusosakiHojinBangoOperator == WhereQueryOperator.None)
                {
                    // Defaults to Like, the same as the customer corporate number.
                    ChokusosakiHojinBangoOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// 検索条件倉庫コードコード取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition SokoCodeCondition
        {
            // Returns the 倉庫コード StringCondition, constructed with 6.
            get { return m_SokoCodeCondition; }
        }
        /// <summary>受注倉庫コード条件</summary>
        private StringCondition m_SokoCodeCondition;

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode { get { return m_SokoCodeCondition.Single; } set { m_SokoCodeCondition.Single = value; } }
        /// <summary>
        /// 倉庫コードFrom
        /// </summary>
        public string SokoCodeFrom { get { return m_SokoCodeCondition.From; } set { m_SokoCodeCondition.From = value; } }
        /// <summary>
        /// 倉庫コードTo
        /// </summary>
        public string SokoCodeTo { get { return m_SokoCodeCondition.To; } set { m_SokoCodeCondition.To = value; } }
        /// <summary>
        /// 検索条件入数取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition IrisuCondition
        {
            // Returns the 入数 DecimalCondition. The constructor gives it 0m and 99999.9999m, the
            // only quantity-type pair here whose first value is zero rather than negative.
            get { return m_IrisuCondition; }
        }
        /// <summary>受注入数条件</summary>
        private DecimalCondition m_IrisuCondition;

        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu { get { return m_IrisuCondition.Single; } set { m_IrisuCondition.Single = value; } }
        /// <summary>
        /// 入数From
        /// </summary>
        public decimal IrisuFrom { get { return m_IrisuCondition.From; } set { m_IrisuCondition.From = value; } }
        /// <summary>
        /// 入数To
        /// </summary>
        public decimal IrisuTo { get { return m_IrisuCondition.To; } set { m_IrisuCondition.To = value; } }
        /// <summary>
        /// 検索条件箱数取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition HakosuCondition
        {
            // Returns the 箱数 DecimalCondition, constructed with -99999.9999m and 99999.9999m.
            get { return m_HakosuCondition; }
        }
        /// <summary>受注箱数条件</summary>
        private DecimalCondition m_HakosuCondition;

        /// <summary>
        /// 箱数
        /// </summary>
        public decimal Hakosu { get { return m_HakosuCondition.Single; } set { m_HakosuCondition.Single = value; } }
        /// <summary>
        /// 箱数From
        /// </summary>
        public decimal HakosuFrom { get { return m_HakosuCondition.From; } set { m_HakosuCondition.From = value; } }
        /// <summary>
        /// 箱数To
        /// </summary>
        public decimal HakosuTo { get { return m_HakosuCondition.To; } set { m_HakosuCondition.To = value; } }
        /// <summary>
        /// 検索条件数量取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SuryoCondition
        {
            // Returns the 数量 DecimalCondition, constructed with -9999999.9999m and 9999999.9999m.
            get { return m_SuryoCondition; }
        }
        /// <summary>受注数量条件</summary>
        private DecimalCondition m_SuryoCondition;

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo { get { return m_SuryoCondition.Single; } set { m_SuryoCondition.Single = value; } }
        /// <summary>
        /// 数量From
        /// </summary>
        public decimal SuryoFrom { get { return m_SuryoCondition.From; } set { m_SuryoCondition.From = value; } }
        /// <summary>
        /// 数量To
        /// </summary>
        public decimal SuryoTo { get { return m_SuryoCondition.To; } set { m_SuryoCondition.To = value; } }
        /// <summary>
        /// 検索条件単価取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition TankaCondition
        {
            // Returns the 単価 DecimalCondition, constructed with 0m and 999999999.9999m.
            get { return m_TankaCondition; }
        }
        /// <summary>受注単価条件</summary>
        private DecimalCondition m_TankaCondition;

        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka { get { return m_TankaCondition.Single; } set { m_TankaCondition.Single = value; } }
        /// <summary>
        /// 単価From
        /// </summary>
        public decimal TankaFrom { get { return m_TankaCondition.From; } set { m_TankaCondition.From = value; } }
        /// <summary>
        /// 単価To
        /// </summary>
        public decimal TankaTo { get { return m_TankaCondition.To; } set { m_TankaCondition.To = value; } }
        /// <summary>
        /// 検索条件原価単価取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition GenTankaCondition
        {
            // Returns the unit-cost DecimalCondition, constructed with 0m and 999999999.9999m and
            // the label 原価.
            get { return m_GenTankaCondition; }
        }
        /// <summary>受注原価単価条件</summary>
        private DecimalCondition m_GenTankaCondition;

        /// <summary>
        /// 原価
        /// </summary>
        public decimal GenTanka { get { return m_GenTankaCondition.Single; } set { m_GenTankaCondition.Single = value; } }
        /// <summary>
        /// 原価From
        /// </summary>
        public decimal GenTankaFrom { get { return m_GenTankaCondition.From; } set { m_GenTankaCondition.From = value; } }
        /// <summary>
        /// 原価To
        /// </summary>
        public decimal GenTankaTo { get { return m_GenTankaCondition.To; } set { m_GenTankaCondition.To = value; } }
        /// <summary>
        /// 検索条件売単価取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition BaiTankaCondition
        {
            // Returns the 売単価 DecimalCondition. Unlike 単価 and the unit cost, its first constructor
            // value is negative: -999999999.9999m.
            get { return m_BaiTankaCondition; }
        }
        /// <summary>受注売単価条件</summary>
        private DecimalCondition m_BaiTankaCondition;

        /// <summary>
        /// 売単価
        /// </summary>
        public decimal BaiTanka { get { return m_BaiTankaCondition.Single; } set { m_BaiTankaCondition.Single = value; } }
        /// <summary>
        /// 売単価From
        /// </summary>
        public decimal BaiTankaFrom { get { return m_BaiTankaCondition.From; } set { m_BaiTankaCondition.From = value; } }
        /// <summary>
        /// 売単価To
        /// </summary>
        public decimal BaiTankaTo { get { return m_BaiTankaCondition.To; } set { m_BaiTankaCondition.To = value; } }
        /// <summary>
        /// 検索条件金額取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition KingakuCondition
        {
            // Returns the 金額 DecimalCondition, constructed with whole-number values ±9999999999m
            // that have no fractional digits.
            get { return m_KingakuCondition; }
        }
        /// <summary>受注金額明細条件</summary>
        private DecimalCondition m_KingakuCondition;

        /// <summary>
        /// 金額
        /// </summary>
        public decimal Kingaku { get { return m_KingakuCondition.Single; } set { m_KingakuCondition.Single = value; } }
        /// <summary>
        /// 金額From
        /// </summary>
        public decimal KingakuFrom { get { return m_KingakuCondition.From; } set { m_KingakuCondition.From = value; } }
        /// <summary>
        /// 金額To
        /// </summary>
        public decimal KingakuTo { get { return m_KingakuCondition.To; } set { m_KingakuCondition.To = value; } }
        /// <summary>
        /// 検索条件原価金額取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition GenkaCondition
        {
            // Returns the cost-amount DecimalCondition, constructed with ±9999999999m and the
            // label 原価.
            get { return m_GenkaCondition; }
        }
        /// <summary>受注原価金額明細条件</summary>
        private DecimalCondition m_GenkaCondition;

        /// <summary>
        /// 原価
        /// </summary>
        public decimal Genka { get { return m_GenkaCondition.Single; } set { m_GenkaCondition.Single = value; } }
        /// <summary>
        /// 原価From
        /// </summary>
        public decimal GenkaFrom { get { return m_GenkaCondition.From; } set { m_GenkaCondition.From = value; } }
        /// <summary>
        /// 原価To
        /// </summary>
        public decimal GenkaTo { get { return m_GenkaCondition.To; } set { m_GenkaCondition.To = value; } }
        /// <summary>
        /// 検索条件売価金額取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition BaikaKingakuCondition
        {
            // Returns the 売価金額 DecimalCondition, constructed with ±9999999999m.
            get { return m_BaikaKingakuCondition; }
        }
        /// <summary>受注売価金額明細条件</summary>
        private DecimalCondition m_BaikaKingakuCondition;

        /// <summary>
        /// 売価金額
        /// </summary>
        public decimal BaikaKingaku { get { return m_BaikaKingakuCondition.Single; } set { m_BaikaKingakuCondition.Single = value; } }
        /// <summary>
        /// 売価金額From
        /// </summary>
        public decimal BaikaKingakuFrom { get { return m_BaikaKingakuCondition.From; } set { m_BaikaKingakuCondition.From = value; } }
        /// <summary>
        /// 売価金額To
        /// </summary>
        public decimal BaikaKingakuTo { get { return m_BaikaKingakuCondition.To; } set { m_BaikaKingakuCondition.To = value; } }
        /// <summary>
        /// 検索条件商品項目１取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku1Condition
        {
            // Returns the 商品項目1 DecimalCondition, constructed with ±9999999999.9999m.
            get { return m_SyohinKomoku1Condition; }
        }
        /// <summary>受注商品項目１条件</summary>
        private DecimalCondition m_SyohinKomoku1Condition;

        /// <summary>
        /// 商品項目１
        /// </summary>
        public decimal SyohinKomoku1 { get { return m_SyohinKomoku1Condition.Single; } set { m_SyohinKomoku1Condition.Single = value; } }
        /// <summary>
        /// 商品項目１From
        /// </summary>
        public decimal SyohinKomoku1From { get { return m_SyohinKomoku1Condition.From; } set { m_SyohinKomoku1Condition.From = value; } }
        /// <summary>
        /// 商品項目１To
        /// </summary>
        public decimal SyohinKomoku1To { get { return m_SyohinKomoku1Condition.To; } set { m_SyohinKomoku1Condition.To = value; } }
        /// <summary>
        /// 検索条件商品項目２取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku2Condition
        {
            // Returns the 商品項目2 DecimalCondition, built with the same values as 商品項目1.
            get { return m_SyohinKomoku2Condition; }
        }
        /// <summary>受注商品項目２条件</summary>
        private DecimalCondition m_SyohinKomoku2Condition;

        /// <summary>
        /// 商品項目２
        /// </summary>
        public decimal SyohinKomoku2 { get { return m_SyohinKomoku2Condition.Single; } set { m_SyohinKomoku2Condition.Single = value; } }
        /// <summary>
        /// 商品項目２From
        /// </summary>
        public decimal SyohinKomoku2From { get { return m_SyohinKomoku2Condition.From; } set { m_SyohinKomoku2Condition.From = value; } }
        /// <summary>
        /// 商品項目２To
        /// </summary>
        public decimal SyohinKomoku2To { get { return m_SyohinKomoku2Condition.To; } set { m_SyohinKomoku2Condition.To = value; } }
        /// <summary>
        /// 検索条件商品項目３取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku3Condition
        {
            // Returns the 商品項目3 DecimalCondition, built with the same values as the other product
            // items.
            get { return m_SyohinKomoku3Condition; }
        }
        /// <summary>受注商品項目３条件</summary>
        private DecimalCondition m_SyohinKomoku3Condition;

        /// <summary>
        /// 商品項目３
        /// </summary>
        public decimal SyohinKomoku3 { get { return m_SyohinKomoku3Condition.Single; } set { m_SyohinKomoku3Condition.Single = value; } }
        /// <summary>
        /// 商品項目３From
        /// </summary>
        public decimal SyohinKomoku3From { get { return m_SyohinKomoku3Condition.From; } set { m_SyohinKomoku3Condition.From = value; } }
        /// <summary>
        /// 商品項目３To
        /// </summary>
        public decimal SyohinKomoku3To { get { return m_SyohinKomoku3Condition.To; } set { m_SyohinKomoku3Condition.To = value; } }
        /// <summary>
        /// 検索条件売上／仕入項目１取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition UriageKomoku1Condition
        {
            // Returns the 売上／仕入項目1 DecimalCondition, constructed with ±9999999999.9999m.
            get { return m_UriageKomoku1Condition; }
        }
        /// <summary>受注売上／仕入項目１条件</summary>
        private DecimalCondition m_UriageKomoku1Condition;

        /// <summary>
        /// 売上／仕入項目１
        /// </summary>
        public decimal UriageKomoku1 { get { return m_UriageKomoku1Condition.Single; } set { m_UriageKomoku1Condition.Single = value; } }
        /// <summary>
        /// 売上／仕入項目１From
        /// </summary>
        public decimal UriageKomoku1From { get { return m_UriageKomoku1Condition.From; } set { m_UriageKomoku1Condition.From = value; } }
        /// <summary>
        /// 売上／仕入項目１To
        /// </summary>
        public decimal UriageKomoku1To { get { return m_UriageKomoku1Condition.To; } set { m_UriageKomoku1Condition.To = value; } }
        /// <summary>
        /// 検索条件売上／仕入項目２取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition UriageKomoku2Condition
        {
            // Returns the 売上／仕入項目2 DecimalCondition, built with the same values.
            get { return m_UriageKomoku2Condition; }
        }
        /// <summary>受注売上／仕入項目２条件</summary>
        private DecimalCondition m_UriageKomoku2Condition;

        /// <summary>
        /// 売上／仕入項目２
        /// </summary>
        public decimal UriageKomoku2 { get { return m_UriageKomoku2Condition.Single; } set { m_UriageKomoku2Condition.Single = value; } }
        /// <summary>
        /// 売上／仕入項目２From
        /// </summary>
        public decimal UriageKomoku2From { get { return m_UriageKomoku2Condition.From; } set { m_UriageKomoku2Condition.From = value; } }
        /// <summary>
        /// 売上／仕入項目２To
        /// </summary>
        public decimal UriageKomoku2To { get { return m_UriageKomoku2Condition.To; } set { m_UriageKomoku2Condition.To = value; } }
        /// <summary>
        /// 検索条件売上／仕入項目３取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition UriageKomoku3Condition
        {
            // Returns the 売上／仕入項目3 DecimalCondition, the last of the six item conditions checked
            // in Validate.
            get { return m_UriageKomoku3Condition; }
        }
        /// <summary>受注売上／仕入項目３条件</summary>
        private DecimalCondition m_UriageKomoku3Condition;

        /// <summary>
        /// 売上／仕入項目３
        /// </summary>
        public decimal UriageKomoku3 { get { return m_UriageKomoku3Condition.Single; } set { m_UriageKomoku3Condition.Single = value; } }
        /// <summary>
        /// 売上／仕入項目３From
        /// </summary>
        public decimal UriageKomoku3From { get { return m_UriageKomoku3Condition.From; } set { m_UriageKomoku3Condition.From = value; } }
        /// <summary>
        /// 売上／仕入項目３To
        /// </summary>
        public decimal UriageKomoku3To { get { return m_UriageKomoku3Condition.To; } set { m_UriageKomoku3Condition.To = value; } }
        /// <summary>受注出荷済フラグ</summary>
        private APISearchArrivedType m_SyukazumiFlag;
        /// <summary>
        /// 出荷済フラグ取得
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyukazumiFlagOperator;
        /// <summary>
        /// 出荷済フラグ
        /// </summary>
        [XmlIgnore]
        internal APISearchArrivedType SyukazumiFlagEnum
        {
            // Returns the stored APISearchArrivedType. SyukazumiFlag is its public short form.
            get { return m_SyukazumiFlag; }
            // Private, so external code must go through SyukazumiFlag and its Enum.IsDefined test.
            private set
            {
                // Stores the member before the operator default is considered.
                m_SyukazumiFlag = value;
                // Keeps any operator already chosen for the shipped flag.
                if (this.SyukazumiFlagOperator == WhereQueryOperator.None)
                {
                    // Defaults to Equal, the same as the other enum-backed flags.
                    SyukazumiFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 出荷済フラグ
        /// </summary>
        public short SyukazumiFlag
        {
            // Returns the shipped selection as its underlying number. Validate also reads this
            // value.
            get
            {
                // The short cast gives the number that Validate passes to
                // ShortCondition.ValidateShort with 0 and 2.
                return (short)SyukazumiFlagEnum;
            }
            // An undefined number throws a TormetoIntegratedException that names 出荷済フラグ, and the
            // stored value does not change.
            set
            {
                //有効な値かどうかチェックする。
                if (Enum.IsDefined(typeof(APISearchArrivedType), (int)value))
                {
                    // Only defined APISearchArrivedType members reach this cast, and the private
                    // setter then applies the Equal default.
                    SyukazumiFlagEnum = (APISearchArrivedType)value;
                }
                else
                {
                    //指定できない値です。
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出荷済フラグ"));
                }
            }
        }
        /// <summary>
        /// 検索条件税率コード取得
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ZeiRitsuCondition
        {
            // Returns the 税率 DecimalCondition, constructed with -99.9m and 99.9m. Only ZeiRitsu,
            // the single value, is exposed; no From/To properties exist for it.
            get { return m_ZeiRitsuCondition; }
        }
        /// <summary>受注税率条件</summary>
        private DecimalCondition m_ZeiRitsuCondition;

        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu { get { return m_ZeiRitsuCondition.Single; } set { m_ZeiRitsuCondition.Single = value; } }
        /// <summary>受注単位区分フラグ</summary>
        private TORMETO.Pelrinix.BusinessEntity.OnOffType m_TaniKubunFlag;
        /// <summary>
        /// 単位区分フラグ
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.OnOffType TaniKubunFlagEnum
        {
            // Returns the stored OnOffType, which the constructor sets to Off.
            get { return m_TaniKubunFlag; }
            // Unlike the other enum-backed flags, this setter only stores the value. There is no
            // TaniKubunFlagOperator, so no operator changes here.
            private set { m_TaniKubunFlag = value; }
        }
        /// <summary>
        /// 単位区分フラグ
        /// </summary>
        public short TaniKubunFlag
        {
            // Returns the unit-kind flag as its underlying number. It starts as Off's value.
            get
            {
                // The short cast exposes the OnOffType member's numeric value.
                return (short)TaniKubunFlagEnum;
            }
            // An undefined number throws a TormetoIntegratedException that names 単位区分フラグ, and the
            // flag stays as it was.
            set
            {
                //有効な値かどうかチェックする。
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.OnOffType), (int)value))
                {
                    // Only defined members reach here. Validate adds no further check for this
                    // flag.
                    TaniKubunFlagEnum = (TORMETO.Pelrinix.BusinessEntity.OnOffType)value;
                }
                else
                {
                    //指定できない値です。
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分フラグ"));
                }
            }
        }
        /// <summary>
        /// 検索条件ロットNo.取得
        /// </summary>
        [XmlIgnore]
        internal StringCondition LotNoCondition
        {
            // Returns the ロットNo StringCondition. It is constructed with 20, the largest number
            // given to any StringCondition in this class.
            get { return m_LotNoCondition; }
        }
        /// <summary>受注ロットNo.条件</summary>
        private StringCondition m_LotNoCondition;

        /// <summary>
        /// ロットNo.
        /// </summary>
        public string LotNo { get { return m_LotNoCondition.Single; } set { m_LotNoCondition.Single = value; } }
        /// <summary>
        /// ロットNo.From
        /// </summary>
        public string LotNoFrom { get { return m_LotNoCondition.From; } set { m_LotNoCondition.From = value; } }
        /// <summary>
        /// ロットNo.To
        /// </summary>
        public string LotNoTo { get { return m_LotNoCondition.To; } set { m_LotNoCondition.To = value; } }
        /// <summary>検索条件表示エラー処理メッセージ</summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 検索条件コンストラクタ
        /// </summary>
        public BEInputJUCCondition()
        {
            // インスタンス作成
            m_IdCondition = new DenIdCondition(1, int.MaxValue, "ID");

            //受注日クラス初期化
            m_JuchubiCondition = new IntDateCondition("受注日");

            //伝票番号クラス初期化
            m_JuchuNoCondition = new DennoCondition("受注No");

            //得意先コードクラス初期化
            m_TokuisakiCodeCondition = new StringCondition(13, "得意先コード");

            //商品コードクラス初期化
            m_SyohinCodeCondition = new StringCondition(13, "商品コード");

            //プロジェクトコードクラス初期化
            m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");

            //部門コードクラス初期化
            m_BumonCodeCondition = new StringCondition(6, "部門コード");

            //担当者コードクラス初期化
            m_TantosyaCodeCondition = new StringCondition(13, "担当者コード");

            //摘要コードクラス初期化
            m_TekiyoCodeCondition = new StringCondition(6, "摘要コード");

            //更新日クラス初期化
            m_KosinbiCondition = new DateTimeCondition("入力期間");

            // Assigns the enum property directly, which skips the allow-list in OrderType. The
            // CompanyCodeNo default is one of the four accepted orders anyway.
            this.OrderTypeEnum = TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.CompanyCodeNo;
            // Direction starts true, so an instance deserialized without a Direction value, or
            // used untouched, carries true.
            Direction = true;

            //納期クラス初期化
            m_NokiCondition = new IntDateCondition("納期");

            //得意先区分１コードクラス初期化
            m_TokuisakiKubun1Condition = new StringCondition(6, "区分1コード");

            //得意先区分２コードクラス初期化
            m_TokuisakiKubun2Condition = new StringCondition(6, "区分2コード");

            //得意先区分３コードクラス初期化
            m_TokuisakiKubun3Condition = new StringCondition(6, "区分3コード");

            //得意先区分４コードクラス初期化
            m_TokuisakiKubun4Condition = new StringCondition(6, "区分4コード");

            //得意先区分５コードクラス初期化
            m_TokuisakiKubun5Condition = new StringCondition(6, "区分5コード");

            //見積NOクラス初期化
            m_MitsumoriNoCondition = new DennoCondition("見積No");

            //直送先コードクラス初期化
            m_ChokusosakiCodeCondition = new StringCondition(13, "直送先コード");

            //倉庫コードクラス初期化
            m_SokoCodeCondition = new StringCondition(6, "倉庫コード");

            //入数クラス初期化
            m_IrisuCondition = new DecimalCondition(0m, 99999.9999m, "入数");

            //箱数クラス初期化
            m_HakosuCondition = new DecimalCondition(-99999.9999m, 99999.9999m, "箱数");

            //数量クラス初期化
            m_SuryoCondition = new DecimalCondition(-9999999.9999m, 9999999.9999m, "数量");

            //単価クラス初期化
            m_TankaCondition = new DecimalCondition(0m, 999999999.9999m, "単価");

            //原価クラス初期化
            m_GenTankaCondition = new DecimalCondition(0m, 999999999.9999m, "原価");

            //売単価クラス初期化
            m_BaiTankaCondition = new DecimalCondition(-999999999.9999m, 999999999.9999m, "売単価");

            //金額明細クラス初期化
            m_KingakuCondition = new DecimalCondition(-9999999999m, 9999999999m, "金額");

            //原価金額明細クラス初期化
            m_GenkaCondition = new DecimalCondition(-9999999999m, 9999999999m, "原価");

            //売価金額明細クラス初期化
            m_BaikaKingakuCondition = new DecimalCondition(-9999999999m, 9999999999m, "売価金額");

            //商品項目１クラス初期化
            m_SyohinKomoku1Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目1");

            //商品項目２クラス初期化
            m_SyohinKomoku2Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目2");

            //商品項目３クラス初期化
            m_SyohinKomoku3Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目3");

            //売上／仕入項目１クラス初期化
            m_UriageKomoku1Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目1");

            //売上／仕入項目２クラス初期化
            m_UriageKomoku2Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目2");

            //売上／仕入項目３クラス初期化
            m_UriageKomoku3Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目3");

            //税率クラス初期化
            m_ZeiRitsuCondition = new DecimalCondition(-99.9m, 99.9m, "税率");

            // Goes through the private setter, which only stores the value. OnOffType.Off
            // therefore becomes the starting unit-kind flag without any operator side effect.
            this.TaniKubunFlagEnum = TORMETO.Pelrinix.BusinessEntity.OnOffType.Off;

            //ロットNo．クラス初期化
            m_LotNoCondition = new StringCondition(20, "ロットNo");
        }

        #endregion

        #region GetInvalidMessage
        /// <summary>受注検索条件のエラー内容リターンメソッド</summary>
        /// <returns>検索条件エラー情報</returns>
        public string GetInvalidMessage()
        {
            // Returns whatever the last Validate call stored: empty after a passing run, and one
            // message per line after a failing run. It is empty before Validate has ever run.
            return m_InvalidMessage;
        }
        #endregion

        #region Validate
        /// <summary>受注検索条件の不正チェック</summary>
        /// <returns>チェック結果。True:OK False:NG</returns>

        public bool Validate()
        {
            // Failure messages are collected here with AppendLine, so each check that fails
            // contributes one line and later checks still run.
            StringBuilder invalidMessage = new StringBuilder();
            // Clearing the stored message first keeps a failed earlier run from leaking into
            // GetInvalidMessage after a run that now passes.
            m_InvalidMessage = string.Empty;

            //IDのチェック
            if (!m_IdCondition.Validate()) invalidMessage.AppendLine(m_IdCondition.GetInvalidMessage());

            //受注日のチェック
            if (!m_JuchubiCondition.Validate()) invalidMessage.AppendLine(m_JuchubiCondition.GetInvalidMessage());

            //受注Noのチェック
            if (!m_JuchuNoCondition.Validate()) invalidMessage.AppendLine(m_JuchuNoCondition.GetInvalidMessage());

            //受注得意先コードのチェック
            if (!m_TokuisakiCodeCondition.Validate()) invalidMessage.AppendLine(m_TokuisakiCodeCondition.GetInvalidMessage());

            //受注得意先名のチェック
            try { StringCondition.ValidateString(TokuisakiMei, true, TokuisakiMei, 16, "得意先名"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注得意先法人番号のチェック
            try { StringCondition.ValidateString(TokuisakiHojinBango, true, TokuisakiHojinBango, 13, "得意先法人番号"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //商品コードのチェック
            if (!m_SyohinCodeCondition.Validate()) invalidMessage.AppendLine(m_SyohinCodeCondition.GetInvalidMessage());

            //受注商品名のチェック
            try { StringCondition.ValidateString(SyohinMei, true, SyohinMei, 16, "商品名"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注商品名２のチェック
            try { StringCondition.ValidateString(SyohinMei2, true, SyohinMei2, 16, "商品名２"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注受注No２のチェック
            try { StringCondition.ValidateString(JuchuNo2, true, JuchuNo2, 16, "受注No2"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //プロジェクトコードのチェック
            if (!m_ProCodeCondition.Validate()) invalidMessage.AppendLine(m_ProCodeCondition.GetInvalidMessage());

            //受注プロジェクト名のチェック
            try { StringCondition.ValidateString(ProMei, true, ProMei, 16, "プロジェクト名"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注受注先担当者名のチェック
            try { BEInputCondition.ValidateSenpoTantosyaMei(SenpoTantosyaMei, true, SenpoTantosyaMei); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //担当者コードのチェック
            if (!m_TantosyaCodeCondition.Validate()) invalidMessage.AppendLine(m_TantosyaCodeCondition.GetInvalidMessage());


            //部門コードのチェック
            if (!m_BumonCodeCondition.Validate()) invalidMessage.AppendLine(m_BumonCodeCondition.GetInvalidMessage());

            //摘要コードコードのチェック
            if (!m_TekiyoCodeCondition.Validate()) invalidMessage.AppendLine(m_TekiyoCodeCondition.GetInvalidMessage());

            //受注摘要のチェック
            try { StringCondition.ValidateString(Tekiyo, true, Tekiyo, 16, "摘要名"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注規格・型番のチェック
            try { StringCondition.ValidateString(KikakuKataban, true, KikakuKataban, 16, "規格・型番"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注色のチェック
            try { StringCondition.ValidateString(Color, true, Color, 7, "色"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注サイズのチェック
            try { StringCondition.ValidateString(Size, true, Size, 5, "サイズ"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注備考のチェック
            try { StringCondition.ValidateString(Biko, true, Biko, 16, "備考"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注フセン伝票のみのチェック
            // Enum 型なので他には無し。

            //受注出力する承認区分の選択のチェック
            // Enum 型なので他には無し。

            //受注更新者のチェック
            // int 型なので他には無し。

            //受注更新日のチェック
            if (!m_KosinbiCondition.Validate()) invalidMessage.AppendLine(m_KosinbiCondition.GetInvalidMessage());

            //受注出力順のチェック
            // Enum 型なので他には無し。

            //受注表示順方向のチェック
            // bool 型なので他には無し。

            //受注納期のチェック
            if (!m_NokiCondition.Validate()) invalidMessage.AppendLine(m_NokiCondition.GetInvalidMessage());

            //受注区分１のチェック
            if (!m_TokuisakiKubun1Condition.Validate()) invalidMessage.AppendLine(m_TokuisakiKubun1Condition.GetInvalidMessage());

            //受注区分２のチェック
            if (!m_TokuisakiKubun2Condition.Validate()) invalidMessage.AppendLine(m_TokuisakiKubun2Condition.GetInvalidMessage());

            //受注区分３のチェック
            if (!m_TokuisakiKubun3Condition.Validate()) invalidMessage.AppendLine(m_TokuisakiKubun3Condition.GetInvalidMessage());

            //受注区分４のチェック
            if (!m_TokuisakiKubun4Condition.Validate()) invalidMessage.AppendLine(m_TokuisakiKubun4Condition.GetInvalidMessage());

            //受注区分５のチェック
            if (!m_TokuisakiKubun5Condition.Validate()) invalidMessage.AppendLine(m_TokuisakiKubun5Condition.GetInvalidMessage());

            //受注見積Noのチェック
            if (!m_MitsumoriNoCondition.Validate()) invalidMessage.AppendLine(m_MitsumoriNoCondition.GetInvalidMessage());

            //受注直送先コードのチェック
            if (!m_ChokusosakiCodeCondition.Validate()) invalidMessage.AppendLine(m_ChokusosakiCodeCondition.GetInvalidMessage());

            //受注直送先名のチェック
            try { StringCondition.ValidateString(ChokusosakiMei, true, ChokusosakiMei, 16, "直送先名"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注直送先法人番号のチェック
            try { StringCondition.ValidateString(ChokusosakiHojinBango, true, ChokusosakiHojinBango, 13, "直送先法人番号"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注倉庫コードのチェック
            if (!m_SokoCodeCondition.Validate()) invalidMessage.AppendLine(m_SokoCodeCondition.GetInvalidMessage());

            //受注入数のチェック
            if (!m_IrisuCondition.Validate()) invalidMessage.AppendLine(m_IrisuCondition.GetInvalidMessage());

            //受注箱数のチェック
            if (!m_HakosuCondition.Validate()) invalidMessage.AppendLine(m_HakosuCondition.GetInvalidMessage());

            //受注数量のチェック
            if (!m_SuryoCondition.Validate()) invalidMessage.AppendLine(m_SuryoCondition.GetInvalidMessage());

            //受注単価のチェック
            if (!m_TankaCondition.Validate()) invalidMessage.AppendLine(m_TankaCondition.GetInvalidMessage());

            //受注原価単価のチェック
            if (!m_GenTankaCondition.Validate()) invalidMessage.AppendLine(m_GenTankaCondition.GetInvalidMessage());

            //受注売単価のチェック
            if (!m_BaiTankaCondition.Validate()) invalidMessage.AppendLine(m_BaiTankaCondition.GetInvalidMessage());

            //受注金額のチェック
            if (!m_KingakuCondition.Validate()) invalidMessage.AppendLine(m_KingakuCondition.GetInvalidMessage());

            //受注原価金額のチェック
            if (!m_GenkaCondition.Validate()) invalidMessage.AppendLine(m_GenkaCondition.GetInvalidMessage());

            //受注売価金額のチェック
            if (!m_BaikaKingakuCondition.Validate()) invalidMessage.AppendLine(m_BaikaKingakuCondition.GetInvalidMessage());

            //受注商品項目１のチェック
            if (!m_SyohinKomoku1Condition.Validate()) invalidMessage.AppendLine(m_SyohinKomoku1Condition.GetInvalidMessage());

            //受注商品項目２のチェック
            if (!m_SyohinKomoku2Condition.Validate()) invalidMessage.AppendLine(m_SyohinKomoku2Condition.GetInvalidMessage());

            //受注商品項目３のチェック
            if (!m_SyohinKomoku3Condition.Validate()) invalidMessage.AppendLine(m_SyohinKomoku3Condition.GetInvalidMessage());

            //受注売上／仕入項目１のチェック
            if (!m_UriageKomoku1Condition.Validate()) invalidMessage.AppendLine(m_UriageKomoku1Condition.GetInvalidMessage());

            //受注売上／仕入項目２のチェック
            if (!m_UriageKomoku2Condition.Validate()) invalidMessage.AppendLine(m_UriageKomoku2Condition.GetInvalidMessage());

            //受注売上／仕入項目３のチェック
            if (!m_UriageKomoku3Condition.Validate()) invalidMessage.AppendLine(m_UriageKomoku3Condition.GetInvalidMessage());

            //受注出荷済フラグのチェック
            try { ShortCondition.ValidateShort(SyukazumiFlag, true, SyukazumiFlag, 0, 2, "出荷済フラグ"); }
            catch (TormetoBEException ex) { invalidMessage.AppendLine(ex.Message); }

            //受注税率のチェック
            if (!m_ZeiRitsuCondition.Validate()) invalidMessage.AppendLine(m_ZeiRitsuCondition.GetInvalidMessage());


            //受注単位区分フラグのチェック
            // Enum 型なので他には無し。

            //受注ロットNo．のチェック
            if (!m_LotNoCondition.Validate()) invalidMessage.AppendLine(m_LotNoCondition.GetInvalidMessage());

            //エラーお知らせ処理
            if (0 < invalidMessage.Length)
            {
                // Stores the combined text, ending with the line break from the last AppendLine,
                // for GetInvalidMessage to return.
                m_InvalidMessage = invalidMessage.ToString();
                // Returns false whenever at least one check failed. The caller then reads the
                // details through GetInvalidMessage.
                return false;
            }

            // Reaching here means no check appended text, so m_InvalidMessage stays empty from the
            // reset at the start.
            return true;
        }
        #endregion
    }
}
