/*
 * Holds the search criteria for the 得意先売上設定 master. Each public property stores one filter value,
 * and while its internal WhereQueryOperator is still None the setter switches it to Like,
 * LikeMatchForward or Equal, so internal code can tell which filters were given. The code,
 * category, person, department, billing-code, closing-day and update-period filters delegate to
 * StringCondition, ShortCondition and DateTimeCondition objects that the constructor must create
 * before any wrapper property is touched. The short-typed setters check each number against its
 * enum and throw TormetoIntegratedException at once, while lengths and numeric ranges are only
 * checked when Validate runs. Validate gathers every failure into one text that GetInvalidMessage
 * returns afterwards.
 */
namespace TORMETO.Pelrinix.Integration
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml.Serialization;
    using TORMETO.ApplicationIntegration;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;

    /// <summary>
    /// 得意先売上設定マスタビジネスエンティティ条件

    /// </summary>
    [Serializable]
    public class BEMasterTmsCondition : BusinessEntityBase, IBusinessEntityBase
    {

        #region メンバ変数

        /// <summary>
        /// Free-text filter values start as empty strings. Their setters turn null into empty and
        /// trim trailing whitespace, so through the shown setters these fields always hold a
        /// string.
        /// </summary>
        private string m_TokuisakiMei = String.Empty;

        private string m_KanaSakuin = String.Empty;
        private string m_YubinBango = String.Empty;
        private string m_Jyusyo = String.Empty;
        private string m_AitesakiTelNo = String.Empty;
        private string m_AitesakiFaxNo = String.Empty;
        private string m_HojinBango = String.Empty;

        /// <summary>
        /// Both rounding fields start at NoneSpecified. Their short setters accept that value only
        /// while the matching operator is still None.
        /// </summary>
        private FractionRoundType m_KingakuHasu = FractionRoundType.NoneSpecified;
        private TaxRoundType m_SyohizeiHasu = TaxRoundType.NoneSpecified;
        private string m_Comment = String.Empty;
        /// <summary>
        /// Filled by Validate with one line per failed check and returned by GetInvalidMessage. It
        /// stays empty until a Validate run finds an error.
        /// </summary>
        private String m_InvalidMessage = String.Empty;

        #endregion

        /// <summary>
        /// ビジネスエンティティのバージョン
        /// </summary>
        public int BEVersion { get; set; }

        #region 絞込項目
        /// <summary>
        /// 得意先コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiCodeCondition
        {
            // Hands the whole condition object to internal code. The public TokuisakiCode, From,
            // To and List properties below all read and write this same object, so what internal
            // code sees here is exactly what was assigned through them.
            get { return m_TokuisakiCodeCondition; }
        }
        /// <summary>
        /// Created in the constructor. Every wrapper property dereferences it without a check, so
        /// it must exist before any of them is used.
        /// </summary>
        private StringCondition m_TokuisakiCodeCondition;
        /// <summary>
        /// 得意先コード
        /// </summary>
        public String TokuisakiCode
        {
            // The single value is stored next to From, To and List in one StringCondition. How
            // these combine into a query is up to StringCondition and its consumers; this property
            // only forwards.
            set { m_TokuisakiCodeCondition.Single = value; }
            get { return m_TokuisakiCodeCondition.Single; }
        }
        /// <summary>
        /// 得意先コード(Fromの値)
        /// </summary>
        public String TokuisakiCodeFrom
        {
            set { m_TokuisakiCodeCondition.From = value; }
            get { return m_TokuisakiCodeCondition.From; }
        }
        /// <summary>
        /// 得意先コード(Toの値)
        /// </summary>
        public String TokuisakiCodeTo
        {
            set { m_TokuisakiCodeCondition.To = value; }
            get { return m_TokuisakiCodeCondition.To; }
        }
        /// <summary>
        /// 得意先コード指定リスト

        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("TokuisakiCode")]
        public List<String> TokuisakiCodeList
        {
            // XmlArrayItem makes each list entry serialize as its own TokuisakiCode element inside
            // the TokuisakiCodeList element.
            set { m_TokuisakiCodeCondition.List = value; }
            get { return m_TokuisakiCodeCondition.List; }
        }


        /// <summary>
        /// 得意先名
        /// </summary>
        public string TokuisakiMei
        {
            set
            {
                // Null becomes empty and trailing whitespace is cut, e.g. "ABC  " is stored as
                // "ABC". Even a null or empty value counts as an assignment, so it still reaches
                // the operator check below.
                m_TokuisakiMei = (value ?? String.Empty).TrimEnd();
                // The operator becomes Like only while it is still None. An operator that internal
                // code set earlier is kept when the value changes later.
                if (this.TokuisakiMeiOperator == WhereQueryOperator.None)
                {
                    this.TokuisakiMeiOperator = WhereQueryOperator.Like;
                }
            }
            get
            {
                // Returns empty rather than null, so callers and Validate can use the value
                // without a null check.
                if (m_TokuisakiMei != null)
                {
                    return m_TokuisakiMei;
                }
                else
                {
                    return String.Empty;
                }
            }
        }
        /// <summary>
        /// XmlIgnore keeps the operator out of serialized XML. After deserialization it is set
        /// again only as a side effect of the TokuisakiMei setter.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TokuisakiMeiOperator;
        /// <summary>
        /// カナ索引
        /// </summary>
        public string KanaSakuin
        {
            set
            {
                // Same null and trim handling as 得意先名, but the default operator is
                // LikeMatchForward instead of Like.
                m_KanaSakuin = (value ?? String.Empty).TrimEnd();
                if (this.KanaSakuinOperator == WhereQueryOperator.None)
                {
                    this.KanaSakuinOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
            get
            {
                if (m_KanaSakuin != null)
                {
                    return m_KanaSakuin;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Not serialized; it is only restored when the KanaSakuin setter runs.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KanaSakuinOperator;
        /// <summary>
        /// 指定区分
        /// 0:すべて
        /// 1:使用データのみ
        /// 2:未使用データのみ
        /// </summary>
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum
        {
            // Before any assignment this returns default(PermissionType), the enum's zero value,
            // and ShiyoKubunOperator is still None.
            get { return m_ShiyoKubun; }
            // The setter is private, so the operator only switches to Equal through the checked
            // ShiyoKubun property.
            private set
            {
                m_ShiyoKubun = value;
                if (this.ShiyoKubunOperator == WhereQueryOperator.None)
                {
                    this.ShiyoKubunOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// Numeric form of ShiyoKubunEnum, used by callers and by XML serialization.
        /// </summary>
        public short ShiyoKubun
        {
            set
            {
                // The short is widened to int for Enum.IsDefined. A number that no PermissionType
                // member has throws TormetoIntegratedException naming the value and 使用区分, and
                // leaves both the field and the operator unchanged.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                    this.ShiyoKubunEnum = (PermissionType)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "使用区分"));
            }
            // Casts the stored enum back to short, so a value read here can be passed to the
            // setter again without failing the check.
            get { return (short)this.ShiyoKubunEnum; }
        }
        private PermissionType m_ShiyoKubun;

        [XmlIgnore]
        internal WhereQueryOperator ShiyoKubunOperator;
        /// <summary>
        /// 郵便番号
        /// </summary>
        public string YubinBango
        {
            set
            {
                // Trimmed like the other text filters. LikeMatchForward is the default here, as it
                // is for カナ索引.
                m_YubinBango = (value ?? String.Empty).TrimEnd();
                if (this.YubinBangoOperator == WhereQueryOperator.None)
                {
                    this.YubinBangoOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
            get
            {
                if (m_YubinBango != null)
                {
                    return m_YubinBango;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        [XmlIgnore]
        internal WhereQueryOperator YubinBangoOperator;
        /// <summary>
        /// 住所
        /// </summary>
        public string Jyusyo
        {
            set
            {
                // Defaults to Like, the same operator used for 得意先名.
                m_Jyusyo = (value ?? String.Empty).TrimEnd();
                if (this.JyusyoOperator == WhereQueryOperator.None)
                {
                    this.JyusyoOperator = WhereQueryOperator.Like;
                }
            }
            get
            {
                if (m_Jyusyo != null)
                {
                    return m_Jyusyo;
                }
                else
                {
                    return String.Empty;
                }
                
            }
        }

        [XmlIgnore]
        internal WhereQueryOperator JyusyoOperator;
        /// <summary>
        /// 相手先ＴＥＬ

        /// </summary>
        public string AitesakiTelNo
        {
            set
            {
                // Trimmed and null-safe. The default operator is Like, as for 相手先ＦＡＸ and 法人番号.
                m_AitesakiTelNo = (value ?? String.Empty).TrimEnd();
                if (this.AitesakiTelNoOperator == WhereQueryOperator.None)
                {
                    this.AitesakiTelNoOperator = WhereQueryOperator.Like;
                }
            }
            get
            {
                if (m_AitesakiTelNo != null)
                {
                    return m_AitesakiTelNo;
                }
                else
                {
                    return String.Empty;
                }

            }
        }

        [XmlIgnore]
        internal WhereQueryOperator AitesakiTelNoOperator;
        /// <summary>
        /// 相手先ＦＡＸ
        /// </summary>
        public string AitesakiFaxNo
        {
            set
            {
                // Same handling as 相手先ＴＥＬ: null becomes empty, trailing whitespace is cut, and the
                // operator becomes Like if it is still None.
                m_AitesakiFaxNo = (value ?? String.Empty).TrimEnd();
                if (this.AitesakiFaxNoOperator == WhereQueryOperator.None)
                {
                    this.AitesakiFaxNoOperator = WhereQueryOperator.Like;
                }
            }
            get
            {
                if (m_AitesakiFaxNo != null)
                {
                    return m_AitesakiFaxNo;
                }
                else
                {
                    return String.Empty;
                }

            }
        }

        [XmlIgnore]
        internal WhereQueryOperator AitesakiFaxNoOperator;
        /// <summary>
        /// 法人番号

        /// </summary>
        public string HojinBango
        {
            set
            {
                // Same handling as the telephone and fax filters. The length is only checked
                // later, in Validate.
                m_HojinBango = (value ?? String.Empty).TrimEnd();
                if (this.HojinBangoOperator == WhereQueryOperator.None)
                {
                    this.HojinBangoOperator = WhereQueryOperator.Like;
                }
            }
            get
            {
                if (m_HojinBango != null)
                {
                    return m_HojinBango;
                }
                else
                {
                    return String.Empty;
                }

            }
        }

        [XmlIgnore]
        internal WhereQueryOperator HojinBangoOperator;
        /// <summary>
        /// 得意先区分１
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun1Condition
        {
            // All five category conditions follow one pattern. Each is a StringCondition built in
            // the constructor with 6 and a caption, and is wrapped by Single, From and To
            // properties but no List property.
            get { return m_TokuisakiKubun1Condition; }
        }
        private StringCondition m_TokuisakiKubun1Condition;
        /// <summary>
        /// 得意先区分１
        /// </summary>
        public String TokuisakiKubun1
        {
            // Writes straight into the condition object. These filters have no separate operator
            // field; their state lives entirely in the StringCondition.
            set { m_TokuisakiKubun1Condition.Single = value; }
            get { return m_TokuisakiKubun1Condition.Single; }
        }
        /// <summary>
        /// 得意先区分１(Fromの値)
        /// </summary>
        public String TokuisakiKubun1From
        {
            set { m_TokuisakiKubun1Condition.From = value; }
            get { return m_TokuisakiKubun1Condition.From; }
        }
        /// <summary>
        /// 得意先区分１(Toの値)
        /// </summary>
        public String TokuisakiKubun1To
        {
            set { m_TokuisakiKubun1Condition.To = value; }
            get { return m_TokuisakiKubun1Condition.To; }
        }
        /// <summary>
        /// 得意先区分２
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun2Condition
        {
            get { return m_TokuisakiKubun2Condition; }
        }
        private StringCondition m_TokuisakiKubun2Condition;
        /// <summary>
        /// 得意先区分２
        /// </summary>
        public String TokuisakiKubun2
        {
            // Forwards to the 得意先区分２ condition, in the same way as the other category filters.
            set { m_TokuisakiKubun2Condition.Single = value; }
            get { return m_TokuisakiKubun2Condition.Single; }
        }
        /// <summary>
        /// 得意先区分２(Fromの値)
        /// </summary>
        public String TokuisakiKubun2From
        {
            set { m_TokuisakiKubun2Condition.From = value; }
            get { return m_TokuisakiKubun2Condition.From; }
        }
        /// <summary>
        /// 得意先区分２(Toの値)
        /// </summary>
        public String TokuisakiKubun2To
        {
            set { m_TokuisakiKubun2Condition.To = value; }
            get { return m_TokuisakiKubun2Condition.To; }
        }
        /// <summary>
        /// 得意先区分３

        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun3Condition
        {
            get { return m_TokuisakiKubun3Condition; }
        }
        private StringCondition m_TokuisakiKubun3Condition;
        /// <summary>
        /// 得意先区分３

        /// </summary>
        public String TokuisakiKubun3
        {
            // Forwards to the 得意先区分３ condition. Its checks run only when Validate calls the
            // condition's own Validate.
            set { m_TokuisakiKubun3Condition.Single = value; }
            get { return m_TokuisakiKubun3Condition.Single; }
        }
        /// <summary>
        /// 得意先区分３(Fromの値)

        /// </summary>
        public String TokuisakiKubun3From
        {
            set { m_TokuisakiKubun3Condition.From = value; }
            get { return m_TokuisakiKubun3Condition.From; }
        }
        /// <summary>
        /// 得意先区分３(Toの値)

        /// </summary>
        public String TokuisakiKubun3To
        {
            set { m_TokuisakiKubun3Condition.To = value; }
            get { return m_TokuisakiKubun3Condition.To; }
        }
        /// <summary>
        /// 得意先区分４

        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun4Condition
        {
            get { return m_TokuisakiKubun4Condition; }
        }
        private StringCondition m_TokuisakiKubun4Condition;
        /// <summary>
        /// 得意先区分４

        /// </summary>
        public String TokuisakiKubun4
        {
            // Forwards to the 得意先区分４ condition.
            set { m_TokuisakiKubun4Condition.Single = value; }
            get { return m_TokuisakiKubun4Condition.Single; }
        }
        /// <summary>
        /// 得意先区分４(Fromの値)

        /// </summary>
        public String TokuisakiKubun4From
        {
            set { m_TokuisakiKubun4Condition.From = value; }
            get { return m_TokuisakiKubun4Condition.From; }
        }
        /// <summary>
        /// 得意先区分４(Toの値)

        /// </summary>
        public String TokuisakiKubun4To
        {
            set { m_TokuisakiKubun4Condition.To = value; }
            get { return m_TokuisakiKubun4Condition.To; }
        }
        /// <summary>
        /// 得意先区分５

        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun5Condition
        {
            get { return m_TokuisakiKubun5Condition; }
        }
        private StringCondition m_TokuisakiKubun5Condition;
        /// <summary>
        /// 得意先区分５
        /// </summary>
        public String TokuisakiKubun5
        {
            // Forwards to the 得意先区分５ condition, the last of the five category filters.
            set { m_TokuisakiKubun5Condition.Single = value; }
            get { return m_TokuisakiKubun5Condition.Single; }
        }
        /// <summary>
        /// 得意先区分５(Fromの値)
        /// </summary>
        public String TokuisakiKubun5From
        {
            set { m_TokuisakiKubun5Condition.From = value; }
            get { return m_TokuisakiKubun5Condition.From; }
        }
        /// <summary>
        /// 得意先区分５(Toの値)
        /// </summary>
        public String TokuisakiKubun5To
        {
            set { m_TokuisakiKubun5Condition.To = value; }
            get { return m_TokuisakiKubun5Condition.To; }
        }
        /// <summary>
        /// 主担当者
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyutantosyaCondition
        {
            // Built with 13 in the constructor, like 得意先コード and 請求先コード, rather than the 6 used for
            // the category and department conditions.
            get { return m_SyutantosyaCondition; }
        }
        private StringCondition m_SyutantosyaCondition;
        /// <summary>
        /// 主担当者
        /// </summary>
        public String Syutantosya
        {
            set { m_SyutantosyaCondition.Single = value; }
            get { return m_SyutantosyaCondition.Single; }
        }
        /// <summary>
        /// 主担当者(Fromの値)
        /// </summary>
        public String SyutantosyaFrom
        {
            set { m_SyutantosyaCondition.From = value; }
            get { return m_SyutantosyaCondition.From; }
        }
        /// <summary>
        /// 主担当者(Toの値)
        /// </summary>
        public String SyutantosyaTo
        {
            set { m_SyutantosyaCondition.To = value; }
            get { return m_SyutantosyaCondition.To; }
        }
        /// <summary>
        /// 主部門
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyuBumonCondition
        {
            // Department condition built with 6. The wrappers below forward Single, From and To to
            // it.
            get { return m_SyuBumonCondition; }
        }
        private StringCondition m_SyuBumonCondition;
        /// <summary>
        /// 主部門
        /// </summary>
        public String SyuBumon
        {
            set { m_SyuBumonCondition.Single = value; }
            get { return m_SyuBumonCondition.Single; }
        }
        /// <summary>
        /// 主部門(Fromの値)
        /// </summary>
        public String SyuBumonFrom
        {
            set { m_SyuBumonCondition.From = value; }
            get { return m_SyuBumonCondition.From; }
        }
        /// <summary>
        /// 主部門(Toの値)
        /// </summary>
        public String SyuBumonTo
        {
            set { m_SyuBumonCondition.To = value; }
            get { return m_SyuBumonCondition.To; }
        }
        /// <summary>
        /// 適用売価No
        /// </summary>
        [XmlIgnore]
        internal RetailNo TekiyoBaikaNoEnum
        {
            // Before any assignment this returns default(RetailNo) with TekiyoBaikaNoOperator
            // still None.
            get { return m_TekiyoBaikaNo; }
            private set
            {
                // Through the private setter, the first accepted value switches the operator to
                // Equal.
                m_TekiyoBaikaNo = value;
                if (this.TekiyoBaikaNoOperator == WhereQueryOperator.None)
                {
                    this.TekiyoBaikaNoOperator = WhereQueryOperator.Equal;
                }
            }
        }
        public short TekiyoBaikaNo
        {
            set
            {
                // Accepts only numbers that a RetailNo member has. Any other number throws with
                // 適用売価No in the message and changes nothing.
                if (Enum.IsDefined(typeof(RetailNo), (int)value))
                    this.TekiyoBaikaNoEnum = (RetailNo)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "適用売価No"));
            }
            get { return (short)this.TekiyoBaikaNoEnum; }
        }
        private RetailNo m_TekiyoBaikaNo;

        [XmlIgnore]
        internal WhereQueryOperator TekiyoBaikaNoOperator;
        /// <summary>
        /// 掛率
        /// </summary>
        public short Kakeritsu
        {
            set
            {
                // Any short is stored here, negative values included. The 0 to 9999 check happens
                // only in Validate, so an out-of-range value stays in the object until then.
                m_Kakeritsu = value;
                if (this.KakeritsuOperator == WhereQueryOperator.None)
                {
                    this.KakeritsuOperator = WhereQueryOperator.Equal;
                }
            }
            get { return m_Kakeritsu; }
        }
        private short m_Kakeritsu;

        [XmlIgnore]
        internal WhereQueryOperator KakeritsuOperator;
        /// <summary>
        /// 税換算
        /// </summary>
        [XmlIgnore]
        internal ConversionTax ZeiKansanEnum
        {
            // Before any assignment this returns default(ConversionTax) with the operator still
            // None.
            get { return m_ZeiKansan; }
            private set
            {
                m_ZeiKansan = value;
                if (this.ZeiKansanOperator == WhereQueryOperator.None)
                {
                    this.ZeiKansanOperator = WhereQueryOperator.Equal;
                }
            }
        }
        public short ZeiKansan
        {
            set
            {
                // Accepts only numbers that a ConversionTax member has; any other number throws
                // with 税換算.
                if (Enum.IsDefined(typeof(ConversionTax), (int)value))
                    this.ZeiKansanEnum = (ConversionTax)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "税換算"));
            }
            get { return (short)this.ZeiKansanEnum; }
        }
        private ConversionTax m_ZeiKansan;

        [XmlIgnore]
        internal WhereQueryOperator ZeiKansanOperator;
        /// <summary>
        /// 実績管理
        /// </summary>
        [XmlIgnore]
        internal RevOnOffType JissekiKanriEnum
        {
            // Before any assignment this returns default(RevOnOffType) with the operator still
            // None.
            get { return m_JissekiKanri; }
            private set
            {
                m_JissekiKanri = value;
                if (this.JissekiKanriOperator == WhereQueryOperator.None)
                {
                    this.JissekiKanriOperator = WhereQueryOperator.Equal;
                }
            }
        }
        public short JissekiKanri
        {
            set
            {
                // Checked against RevOnOffType, the same enum used for 売上日印字. An undefined number
                // throws with 実績管理.
                if (Enum.IsDefined(typeof(RevOnOffType), (int)value))
                    this.JissekiKanriEnum = (RevOnOffType)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "実績管理"));
            }
            get { return (short)this.JissekiKanriEnum; }
        }
        private RevOnOffType m_JissekiKanri;

        [XmlIgnore]
        internal WhereQueryOperator JissekiKanriOperator;
        /// <summary>
        /// 売上日印字
        /// </summary>
        [XmlIgnore]
        internal RevOnOffType UriagebiInjiEnum
        {
            get { return m_UriagebiInji; }
            private set
            {
                m_UriagebiInji = value;
                if (this.UriagebiInjiOperator == WhereQueryOperator.None)
                {
                    this.UriagebiInjiOperator = WhereQueryOperator.Equal;
                }
            }
        }
        public short UriagebiInji
        {
            set
            {
                // Same RevOnOffType check as 実績管理, but the error message names 売上日印字.
                if (Enum.IsDefined(typeof(RevOnOffType), (int)value))
                    this.UriagebiInjiEnum = (RevOnOffType)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "売上日印字"));
            }
            get { return (short)this.UriagebiInjiEnum; }
        }
        private RevOnOffType m_UriagebiInji;

        [XmlIgnore]
        internal WhereQueryOperator UriagebiInjiOperator;
        /// <summary>
        /// 売単価換算
        /// </summary>
        [XmlIgnore]
        internal ConversionSale UritankaKansanEnum
        {
            // Before any assignment this returns default(ConversionSale) with the operator still
            // None.
            get { return m_UritankaKansan; }
            private set
            {
                m_UritankaKansan = value;
                if (this.UritankaKansanOperator == WhereQueryOperator.None)
                {
                    this.UritankaKansanOperator = WhereQueryOperator.Equal;
                }
            }
        }
        public short UritankaKansan
        {
            set
            {
                // Accepts only numbers that a ConversionSale member has; any other number throws
                // with 売単価換算.
                if (Enum.IsDefined(typeof(ConversionSale), (int)value))
                    this.UritankaKansanEnum = (ConversionSale)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "売単価換算"));
            }
            get { return (short)this.UritankaKansanEnum; }
        }
        private ConversionSale m_UritankaKansan;

        [XmlIgnore]
        internal WhereQueryOperator UritankaKansanOperator;
        /// <summary>
        /// 請求先コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition SeikyusakiCodeCondition
        {
            // Billing-code condition built with 13. It has Single, From and To wrappers and no
            // list.
            get { return m_SeikyusakiCodeCondition; }
        }
        private StringCondition m_SeikyusakiCodeCondition;
        /// <summary>
        /// 請求先コード
        /// </summary>
        public String SeikyusakiCode
        {
            set { m_SeikyusakiCodeCondition.Single = value; }
            get { return m_SeikyusakiCodeCondition.Single; }
        }
        /// <summary>
        /// 請求先コード(Fromの値)
        /// </summary>
        public String SeikyusakiCodeFrom
        {
            set { m_SeikyusakiCodeCondition.From = value; }
            get { return m_SeikyusakiCodeCondition.From; }
        }
        /// <summary>
        /// 請求先コード(Toの値)
        /// </summary>
        public String SeikyusakiCodeTo
        {
            set { m_SeikyusakiCodeCondition.To = value; }
            get { return m_SeikyusakiCodeCondition.To; }
        }
        /// <summary>
        /// 請求締日
        /// </summary>
        [XmlIgnore]
        internal ShortCondition SeikyuShimebiCondition
        {
            // Numeric condition built with 0, 99 and its caption. The public short wrappers below
            // forward to its Single, From and To.
            get { return m_SeikyuShimebiCondition; }
        }
        private ShortCondition m_SeikyuShimebiCondition;
        /// <summary>
        /// 請求締日
        /// </summary>
        public short SeikyuShimebi
        {
            // Stores the number as given; whether it fits is decided later by the condition's own
            // Validate.
            set { m_SeikyuShimebiCondition.Single = value; }
            get { return m_SeikyuShimebiCondition.Single; }
        }
        /// <summary>
        /// 請求締日(Fromの値)
        /// </summary>
        public short SeikyuShimebiFrom
        {
            set { m_SeikyuShimebiCondition.From = value; }
            get { return m_SeikyuShimebiCondition.From; }
        }
        /// <summary>
        /// 請求締日(Toの値)
        /// </summary>
        public short SeikyuShimebiTo
        {
            set { m_SeikyuShimebiCondition.To = value; }
            get { return m_SeikyuShimebiCondition.To; }
        }
        /// <summary>
        /// 金額端数
        /// </summary>
        [XmlIgnore]
        internal FractionRoundType KingakuHasuEnum
        {
            // Starts at NoneSpecified from the field initialiser, while KingakuHasuOperator is
            // still None.
            get { return m_KingakuHasu; }
            // Private, so the only way in from outside is the checked KingakuHasu property.
            private set
            {
                m_KingakuHasu = value;
                if (this.KingakuHasuOperator == WhereQueryOperator.None)
                {
                    this.KingakuHasuOperator = WhereQueryOperator.Equal;
                }
            }
        }
        public short KingakuHasu
        {
            set
            {
                // An undefined number is first mapped to 変更しない, and 変更しない is then rejected. This
                // means one check throws both for out-of-range values and for an explicit 変更しない.
                // 変更しない stays possible only as the initial state, where KingakuHasuOperator is
                // still NotSet, and assigning it to a field never set leaves the field unset.
                if (value == (short)FractionRoundType.NoneSpecified && this.KingakuHasuOperator == WhereQueryOperator.None)
                    return;
                // Trace: on a fresh object, setting the NoneSpecified number returns above and
                // changes nothing. Setting another defined member stores it and switches the
                // operator to Equal. After that, the NoneSpecified number no longer hits the early
                // return, reaches this point, and throws, so this property cannot turn the filter
                // off again.
                FractionRoundType v = FractionRoundType.NoneSpecified;
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                    v = (FractionRoundType)value;
                if(v == FractionRoundType.NoneSpecified)
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "金額端数"));
                // Goes through the private enum setter so the operator becomes Equal on the first
                // accepted value.
                this.KingakuHasuEnum = v;
            }
            // Before any assignment this returns the NoneSpecified number, which the setter
            // accepts back while the operator is still None.
            get { return (short)this.KingakuHasuEnum; }
        }

        [XmlIgnore]
        internal WhereQueryOperator KingakuHasuOperator;
        /// <summary>
        /// 消費税端数
        /// </summary>
        [XmlIgnore]
        internal TaxRoundType SyohizeiHasuEnum
        {
            // Unlike KingakuHasuEnum, the setter here is internal. Code in the same assembly can
            // store any TaxRoundType, NoneSpecified included, and skip the checks in SyohizeiHasu.
            get { return m_SyohizeiHasu; }
            set
            {
                m_SyohizeiHasu = value;
                if (this.SyohizeiHasuOperator == WhereQueryOperator.None)
                {
                    this.SyohizeiHasuOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 消費税端数
        /// </summary>
        public short SyohizeiHasu
        {
            set
            {
                // Same rule as 金額端数: an undefined number and an explicit 変更しない both throw. The
                // field starts as 変更しない with SyohizeiHasuOperator still NotSet, and assigning
                // 変更しない to a field never set leaves it unset.
                if (value == (short)TaxRoundType.NoneSpecified && this.SyohizeiHasuOperator == WhereQueryOperator.None)
                    return;
                // Once the operator is Equal, both the NoneSpecified number and a number outside
                // TaxRoundType arrive here as NoneSpecified and throw with 消費税端数. Any other
                // defined member is stored.
                TaxRoundType v = TaxRoundType.NoneSpecified;
                if (Enum.IsDefined(typeof(TaxRoundType), (int)value))
                    v = (TaxRoundType)value;
                if (v == TaxRoundType.NoneSpecified)
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "消費税端数"));
                this.SyohizeiHasuEnum = v;
            }
            get { return (short)this.SyohizeiHasuEnum; }
        }

        [XmlIgnore]
        internal WhereQueryOperator SyohizeiHasuOperator;
        /// <summary>
        /// 消費税通知
        /// </summary>
        [XmlIgnore]
        internal CalcTaxPelrinix SyohizeiTsuchiEnum
        {
            // The internal setter lets assembly code store a CalcTaxPelrinix value without the
            // Enum.IsDefined check in SyohizeiTsuchi.
            get { return m_SyohizeiTsuchi; }
            set
            {
                m_SyohizeiTsuchi = value;
                if (this.SyohizeiTsuchiOperator == WhereQueryOperator.None)
                {
                    this.SyohizeiTsuchiOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 消費税通知
        /// </summary>
        public short SyohizeiTsuchi
        {
            set
            {
                // Accepts only numbers that a CalcTaxPelrinix member has; any other number throws
                // with 消費税通知.
                if (Enum.IsDefined(typeof(CalcTaxPelrinix), (int)value))
                    this.SyohizeiTsuchiEnum = (CalcTaxPelrinix)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "消費税通知"));
            }
            get { return (short)this.SyohizeiTsuchiEnum; }
        }
        private CalcTaxPelrinix m_SyohizeiTsuchi;

        [XmlIgnore]
        internal WhereQueryOperator SyohizeiTsuchiOperator;
        /// <summary>
        /// 回収種別１
        /// </summary>
        [XmlIgnore]
        internal PaymentType KaisyuSyubetsu1Enum
        {
            // The internal setter stores any PaymentType directly and switches the operator to
            // Equal on first use.
            get { return m_KaisyuSyubetsu1; }
            set
            {
                m_KaisyuSyubetsu1 = value;
                if (this.KaisyuSyubetsu1Operator == WhereQueryOperator.None)
                {
                    this.KaisyuSyubetsu1Operator = WhereQueryOperator.Equal;
                }
            }
        }
        public short KaisyuSyubetsu1
        {
            set
            {
                // An undefined number is not rejected. v keeps PaymentType.None, which is then
                // stored, and the operator still switches to Equal.
                PaymentType v = PaymentType.None;
                if (Enum.IsDefined(typeof(PaymentType), (int)value))
                    v = (PaymentType)value;
                // Only Cash and 振込 are refused. Every other defined member, and None standing in
                // for an undefined number, passes on to the enum setter.
                if (v == PaymentType.Cash || v == PaymentType.振込)
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "回収種別１"));
                this.KaisyuSyubetsu1Enum = v;
            }
            get { return (short)this.KaisyuSyubetsu1Enum; }
        }
        private PaymentType m_KaisyuSyubetsu1;

        [XmlIgnore]
        internal WhereQueryOperator KaisyuSyubetsu1Operator;
        /// <summary>
        /// 回収日
        /// </summary>
        public short Kaisyubi
        {
            set
            {
                // Any short is stored here. The 0 to 999 check waits for Validate.
                m_Kaisyubi = value;
                if (this.KaisyubiOperator == WhereQueryOperator.None)
                {
                    this.KaisyubiOperator = WhereQueryOperator.Equal;
                }
            }
            get { return m_Kaisyubi; }
        }
        private short m_Kaisyubi;

        [XmlIgnore]
        internal WhereQueryOperator KaisyubiOperator;
        /// <summary>
        /// 回収方法
        /// </summary>
        [XmlIgnore]
        internal PaymentMethod KaisyuHohoEnum
        {
            get { return m_KaisyuHoho; }
            // The internal setter stores any PaymentMethod without the check in KaisyuHoho.
            set
            {
                m_KaisyuHoho = value;
                if (this.KaisyuHohoOperator == WhereQueryOperator.None)
                {
                    this.KaisyuHohoOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 回収方法
        /// </summary>
        public short KaisyuHoho
        {
            set
            {
                // Accepts only numbers that a PaymentMethod member has; any other number throws
                // with 回収方法.
                if (Enum.IsDefined(typeof(PaymentMethod), (int)value))
                    this.KaisyuHohoEnum = (PaymentMethod)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "回収方法"));
            }
            get { return (short)this.KaisyuHohoEnum; }
        }
        private PaymentMethod m_KaisyuHoho;

        [XmlIgnore]
        internal WhereQueryOperator KaisyuHohoOperator;
        /// <summary>
        /// 登録変更期間
        /// </summary>
        private const String KosinbiCaption = "登録変更期間";
        /// <summary>
        /// Date-range condition whose caption comes from KosinbiCaption. It has From and To
        /// wrappers but no single-date property.
        /// </summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition
        {
            get { return m_KosinbiCondition; }
        }
        private DateTimeCondition m_KosinbiCondition;
        /// <summary>
        /// 登録変更期間
        /// </summary>
        public DateTime KosinbiFrom
        {
            // Forwards the start of the update period to the DateTimeCondition; the range is
            // checked in Validate.
            set { m_KosinbiCondition.From = value; }
            get { return m_KosinbiCondition.From; }
        }
        /// <summary>
        /// 登録変更期間
        /// </summary>
        public DateTime KosinbiTo
        {
            // Forwards the end of the update period. Its relation to From is judged by
            // DateTimeCondition.Validate.
            set { m_KosinbiCondition.To = value; }
            get { return m_KosinbiCondition.To; }
        }
        /// <summary>
        /// 表示順
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEMasterTmsCondition.LedgeOrderByType OrderTypeEnum { get; private set; }

        /// <summary>
        /// Has no operator field. The order type is always present, defaulting to OrderByCode from
        /// the constructor, and an undefined number throws with 表示順.
        /// </summary>
        public short OrderType
        {
            set
            {
                // The enum type lives in the BusinessEntity namespace's BEMasterTmsCondition, so
                // it is written out in full to avoid a clash with this class's own name.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEMasterTmsCondition.LedgeOrderByType), (int)value))
                    this.OrderTypeEnum = (TORMETO.Pelrinix.BusinessEntity.BEMasterTmsCondition.LedgeOrderByType)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "表示順"));
            }
            get { return (short)this.OrderTypeEnum; }
        }
        /// <summary>
        /// 親(請求先)のみの取得

        /// </summary>
        [XmlIgnore]
        internal OnOffType ParentFlgEnum { get; set; }

        /// <summary>
        /// Defaults to Off from the constructor. Like OrderType it has no operator, and
        /// ParentFlgEnum has an internal setter that skips this check.
        /// </summary>
        public short ParentFlg
        {
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                    this.ParentFlgEnum = (OnOffType)value;
                else
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "親(請求先)のみの取得"));
            }
            get { return (short)this.ParentFlgEnum; }
        }
        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            set
            {
                // Trimmed and null-safe like the other text filters. The default operator is Like.
                m_Comment = (value ?? String.Empty).TrimEnd();
                if (this.CommentOperator == WhereQueryOperator.None)
                {
                    this.CommentOperator = WhereQueryOperator.Like;
                }
            }
            get
            {
                if (m_Comment != null)
                {
                    return m_Comment;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        [XmlIgnore]
        internal WhereQueryOperator CommentOperator;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTmsCondition()
        {
            // Every new instance starts at version 1. During XML deserialization the constructor
            // runs first, so a BEVersion element in the XML then overwrites this.
            this.BEVersion = 1;

            // 条件項目の絞込み初期設定

            this.m_TokuisakiCodeCondition = new StringCondition(13, "得意先コード");
            // Each condition must be created here because the wrapper properties dereference them
            // directly. 13 is passed for the code-type fields and 6 for the category and
            // department ones.
            this.m_TokuisakiKubun1Condition = new StringCondition(6, "得意先区分１");
            this.m_TokuisakiKubun2Condition = new StringCondition(6, "得意先区分２");
            this.m_TokuisakiKubun3Condition = new StringCondition(6, "得意先区分３");
            this.m_TokuisakiKubun4Condition = new StringCondition(6, "得意先区分４");
            this.m_TokuisakiKubun5Condition = new StringCondition(6, "得意先区分５");
            this.m_SyutantosyaCondition = new StringCondition(13, "主担当者");
            this.m_SyuBumonCondition = new StringCondition(6, "主部門");
            this.m_SeikyusakiCodeCondition = new StringCondition(13, "請求先コード");
            // Only the closing-day filter uses a ShortCondition, built with 0 and 99.
            this.m_SeikyuShimebiCondition = new ShortCondition(0, 99, "請求締日");
            // Uses the shared caption constant instead of a literal string.
            this.m_KosinbiCondition = new DateTimeCondition(BEMasterTmsCondition.KosinbiCaption);

            // デフォルト値設定
            this.OrderTypeEnum = TORMETO.Pelrinix.BusinessEntity.BEMasterTmsCondition.LedgeOrderByType.OrderByCode;
            // OrderType and ParentFlg get explicit defaults because they have no operator to mark
            // them as unset.
            this.ParentFlgEnum = OnOffType.Off;
        }

        /// <summary>
        /// 入力値チェックで格納された不正メッセージを返します。
        /// </summary>
        public string GetInvalidMessage()
        {
            // Returns the text from the last Validate run. It is empty before the first call and
            // after a run that passed, because Validate clears it first.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 条件項目の入力値をチェックする。
        /// </summary>
        public bool Validate()
        {
            // Every check runs and failures are collected rather than stopping at the first, so
            // the caller gets one text listing every bad field.
            StringBuilder message = new StringBuilder();
            // Cleared first so that a passing run does not leave the previous run's errors behind.
            this.m_InvalidMessage = String.Empty;

            // 得意先コードのチェック

            if (!this.m_TokuisakiCodeCondition.Validate())
                message.AppendLine(this.m_TokuisakiCodeCondition.GetInvalidMessage());


            // 形式エラー入力値チェック(StringCondition)
            try
            {
                // Checks the trimmed 得意先名 with 16 and its caption. Only TormetoBEException is
                // caught, so any other exception from the check leaves Validate.
                StringCondition.ValidateString(
                    this.TokuisakiMei,
                    true,
                    this.TokuisakiMei,
                    16,
                    "得意先名");
            }
            catch (TormetoBEException e)
            {
                // AppendLine puts each failure on its own line, so the order of lines follows the
                // order of the checks.
                message.AppendLine(e.Message);
            }
            // 形式エラー入力値チェック(StringCondition)
            try
            {
                // Uses 5 and the half-width caption ｶﾅ索引, which is the text that appears in this
                // field's error message.
                StringCondition.ValidateString(
                    this.KanaSakuin,
                    true,
                    this.KanaSakuin,
                    5,
                    "ｶﾅ索引");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }
            // 形式エラー入力値チェック(StringCondition)
            try
            {
                // Postal code is checked with 8.
                StringCondition.ValidateString(
                    this.YubinBango,
                    true,
                    this.YubinBango,
                    8,
                    "郵便番号");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }
            // 形式エラー入力値チェック(StringCondition)
            try
            {
                // Address is checked with 16, the same as 得意先名 and コメント.
                StringCondition.ValidateString(
                    this.Jyusyo,
                    true,
                    this.Jyusyo,
                    16,
                    "住所");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }
            // 形式エラー入力値チェック(StringCondition)
            try
            {
                // The telephone, fax and 法人番号 checks all use 13.
                StringCondition.ValidateString(
                    this.AitesakiTelNo,
                    true,
                    this.AitesakiTelNo,
                    13,
                    "相手先ＴＥＬ");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }
            // 形式エラー入力値チェック(StringCondition)
            try
            {
                // Same check as the telephone number, with the 相手先ＦＡＸ caption.
                StringCondition.ValidateString(
                    this.AitesakiFaxNo,
                    true,
                    this.AitesakiFaxNo,
                    13,
                    "相手先ＦＡＸ");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }
            // 形式エラー入力値チェック(StringCondition)
            try
            {
                // Same pattern with the 法人番号 caption; a caught failure adds one line.
                StringCondition.ValidateString(
                    this.HojinBango,
                    true,
                    this.HojinBango,
                    13,
                    "法人番号");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }
            // Condition objects validate themselves and keep their own message, which is copied in
            // here in field order.
            if (!this.m_TokuisakiKubun1Condition.Validate())
                message.AppendLine(this.m_TokuisakiKubun1Condition.GetInvalidMessage());
            if (!this.m_TokuisakiKubun2Condition.Validate())
                message.AppendLine(this.m_TokuisakiKubun2Condition.GetInvalidMessage());
            if (!this.m_TokuisakiKubun3Condition.Validate())
                message.AppendLine(this.m_TokuisakiKubun3Condition.GetInvalidMessage());
            if (!this.m_TokuisakiKubun4Condition.Validate())
                message.AppendLine(this.m_TokuisakiKubun4Condition.GetInvalidMessage());
            if (!this.m_TokuisakiKubun5Condition.Validate())
                message.AppendLine(this.m_TokuisakiKubun5Condition.GetInvalidMessage());
            // The person and department conditions are checked in the same way as the category
            // conditions.
            if (!this.m_SyutantosyaCondition.Validate())
                message.AppendLine(this.m_SyutantosyaCondition.GetInvalidMessage());
            if (!this.m_SyuBumonCondition.Validate())
                message.AppendLine(this.m_SyuBumonCondition.GetInvalidMessage());
            // 掛率/
            try
            {
                // Kakeritsu is checked against 0 and 9999 here because its setter accepts any
                // short.
                ShortCondition.ValidateShort(
                    this.Kakeritsu,
                    true, 
                    (object)this.Kakeritsu,
                    0,
                    9999,
                    "掛率");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }
            // Billing-code condition, checked after 掛率 so its message follows in that order.
            if (!this.m_SeikyusakiCodeCondition.Validate())
                message.AppendLine(this.m_SeikyusakiCodeCondition.GetInvalidMessage());
            // The closing-day condition is checked against the 0 and 99 it was built with.
            if (!this.m_SeikyuShimebiCondition.Validate())
                message.AppendLine(this.m_SeikyuShimebiCondition.GetInvalidMessage());
            // 回収日/
            try
            {
                // Kaisyubi is checked against 0 and 999; like 掛率, the setter itself never checks
                // it.
                ShortCondition.ValidateShort(
                    this.Kaisyubi,
                    true,
                    (object)this.Kaisyubi,
                    0,
                    999,
                    "回収日");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }
            // The update-period condition validates its own From and To.
            if (!this.m_KosinbiCondition.Validate())
                message.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());

            // 書式チェック(String)
            try
            {
                // Comment is checked with 16 and its caption; a caught failure adds one line like
                // the others.
                StringCondition.ValidateString(
                    this.Comment,
                    true,
                    this.Comment,
                    16,
                    "コメント");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }
            // Any appended line makes the builder non-empty. For example, one bad 郵便番号 gives one
            // line ending in a newline, which is stored, and false is returned.
            if (0 < message.Length)
            {
                this.m_InvalidMessage = message.ToString();
                return false;
            }

            // Reached only when every check passed, with m_InvalidMessage still empty from the
            // reset above.
            return true;
        }
    }
}
