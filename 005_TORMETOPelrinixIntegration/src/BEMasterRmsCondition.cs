/*
 * Holds the search conditions for a supplier master query and checks them before use. Each public
 * property is the serialized surface, and an internal view beside it is marked XmlIgnore. Code
 * fields are kept in StringCondition, ShortCondition or DateTimeCondition objects that the
 * constructor creates and that hold single, From/To and list forms. Text and enum fields store a
 * value plus a WhereQueryOperator, which the first assignment moves off zero so that zero still
 * means "no condition". Validate runs every check, collects all failure messages into one text and
 * keeps it for GetInvalidMessage, so callers must call Validate first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 仕入先マスタ条件クラス
    /// </summary>
    [Serializable]
    public class BEMasterRmsCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// BusinessEntityのバージョンの保持
        /// </summary>
        public Int32 BEVersion { get; set; }

        #region 仕入先コード
        /// <summary>
        /// Shared state behind ShiresakiCode, ShiresakiCodeFrom, ShiresakiCodeTo and
        /// ShiresakiCodeList. The wrappers dereference it without a null check, so they only work
        /// after the constructor has created it.
        /// </summary>
        private StringCondition m_ShiresakiCodeCondition;
        /// <summary>
        /// Hidden from XML so the condition object is written only through the four public wrappers
        /// below.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition ShiresakiCodeCondition
        {
            get
            {
                return m_ShiresakiCodeCondition;
            }
        }
        public String ShiresakiCode
        {
            get
            {
                // Single-value form of the condition, passed straight through to the shared
                // object.
                return this.m_ShiresakiCodeCondition.Single;
            }
            set
            {
                this.m_ShiresakiCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// Writes the From slot of the same object, so setting ShiresakiCode, ShiresakiCodeFrom or
        /// ShiresakiCodeTo never resets the others here.
        /// </summary>
        public String ShiresakiCodeFrom
        {
            get
            {
                return this.m_ShiresakiCodeCondition.From;
            }
            set
            {
                this.m_ShiresakiCodeCondition.From = value;
            }
        }
        public String ShiresakiCodeTo
        {
            get
            {
                return this.m_ShiresakiCodeCondition.To;
            }
            set
            {
                this.m_ShiresakiCodeCondition.To = value;
            }
        }
        /// <summary>
        /// XmlArrayItem names each serialized element ShiresakiCode rather than the default element
        /// name for strings.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("ShiresakiCode")]
        public List<String> ShiresakiCodeList
        {
            get
            {
                return this.m_ShiresakiCodeCondition.List;
            }
            set
            {
                this.m_ShiresakiCodeCondition.List = value;
            }
        }
        #endregion

        #region 仕入先名
        /// <summary>
        /// Starts empty, so an instance nobody touched carries an empty supplier name.
        /// </summary>
        private String m_ShiresakiMei = String.Empty;
        /// <summary>
        /// Zero means no name condition has been requested. The setter below gives it a value only
        /// on the first assignment.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator ShiresakiMeiOperator;
        public String ShiresakiMei
        {
            get
            {
                // Guarantees callers never see null from this getter.
                if (m_ShiresakiMei == null) return String.Empty;
                return this.m_ShiresakiMei;
            }
            set
            {
                // A null value is stored as empty, and trailing blanks are removed, so "ABC  " is
                // stored as "ABC".
                this.m_ShiresakiMei = (value ?? String.Empty).TrimEnd();
                // The default operator is chosen only while the operator is still zero. An
                // operator set earlier by internal code is kept. Assigning an empty string still
                // marks the field as used.
                if (this.ShiresakiMeiOperator == 0)
                    this.ShiresakiMeiOperator = WhereQueryOperator.Like;
            }
        }
        #endregion

        #region カナ索引
        /// <summary>
        /// Same store-and-trim pattern as the supplier name.
        /// </summary>
        private String m_KanaSakuin = String.Empty;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator KanaSakuinOperator;
        public String KanaSakuin
        {
            get
            {
                if (m_KanaSakuin == null) return String.Empty;
                return this.m_KanaSakuin;
            }
            set
            {
                this.m_KanaSakuin = (value ?? String.Empty).TrimEnd();
                // Kana index and postal code default to LikeMatchForward instead of the Like used
                // by the name, address and phone fields.
                if (this.KanaSakuinOperator == 0)
                    this.KanaSakuinOperator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region 使用区分
        /// <summary>
        /// Holds the enum's default value until ShiyoKubun is assigned. The operator stays zero
        /// until then.
        /// </summary>
        private PermissionType m_ShiyoKubun;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator ShiyoKubunOperator;
        /// <summary>
        /// The setter is private, so the only way to change this value is through ShiyoKubun and
        /// its IsDefined check.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PermissionType ShiyoKubunEnum
        {
            get
            {
                return this.m_ShiyoKubun;
            }
            private set
            {
                this.m_ShiyoKubun = value;
                // Arms Equal on the first assignment, which is the same rule the string fields
                // follow.
                if (this.ShiyoKubunOperator == 0)
                    this.ShiyoKubunOperator = WhereQueryOperator.Equal;
            }
        }
        /// <summary>
        /// Int16 face of the enum for serialization and external callers. The getter casts the
        /// stored enum back to Int16.
        /// </summary>
        public Int16 ShiyoKubun
        {
            get
            {
                return (Int16)this.ShiyoKubunEnum;
            }
            set
            {
                // Only numbers that are members of PermissionType pass. Any other number throws
                // TormetoIntegratedException, with a message that names the number and the
                // caption, and leaves both the value and the operator unchanged.
                if (Enum.IsDefined(typeof(PermissionType), (Int32)value))
                {
                    this.ShiyoKubunEnum = (PermissionType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "使用区分"));
            }
        }
        #endregion

        #region 郵便番号
        /// <summary>
        /// Postal code text, trimmed and never null, like the other free-text fields.
        /// </summary>
        private String m_YubinBango = String.Empty;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator YubinBangoOperator;
        public String YubinBango
        {
            get
            {
                if (m_YubinBango == null) return String.Empty;
                return this.m_YubinBango;
            }
            set
            {
                this.m_YubinBango = (value ?? String.Empty).TrimEnd();
                if (this.YubinBangoOperator == 0)
                    this.YubinBangoOperator = WhereQueryOperator.LikeMatchForward;
            }
        }
        #endregion

        #region 住所
        /// <summary>
        /// Address text. The first assignment arms Like.
        /// </summary>
        private String m_Jyusyo = String.Empty;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator JyusyoOperator;
        public String Jyusyo
        {
            get
            {
                if (m_Jyusyo == null) return String.Empty;
                return this.m_Jyusyo;
            }
            set
            {
                this.m_Jyusyo = (value ?? String.Empty).TrimEnd();
                if (this.JyusyoOperator == 0)
                    this.JyusyoOperator = WhereQueryOperator.Like;
            }
        }
        #endregion

        #region 相手先TEL
        /// <summary>
        /// Phone number text. The first assignment arms Like.
        /// </summary>
        private String m_AitesakiTelNo = String.Empty;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator AitesakiTelNoOperator;
        public String AitesakiTelNo
        {
            get
            {
                if (m_AitesakiTelNo == null) return String.Empty;
                return this.m_AitesakiTelNo;
            }
            set
            {
                this.m_AitesakiTelNo = (value ?? String.Empty).TrimEnd();
                if (this.AitesakiTelNoOperator == 0)
                    this.AitesakiTelNoOperator = WhereQueryOperator.Like;
            }
        }
        #endregion

        #region 相手先FAX
        /// <summary>
        /// Fax number text. The first assignment arms Like.
        /// </summary>
        private String m_AitesakiFaxNo = String.Empty;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator AitesakiFaxNoOperator;
        public String AitesakiFaxNo
        {
            get
            {
                if (m_AitesakiFaxNo == null) return String.Empty;
                return this.m_AitesakiFaxNo;
            }
            set
            {
                this.m_AitesakiFaxNo = (value ?? String.Empty).TrimEnd();
                if (this.AitesakiFaxNoOperator == 0)
                    this.AitesakiFaxNoOperator = WhereQueryOperator.Like;
            }
        }
        #endregion

        #region 法人番号
        /// <summary>
        /// Corporate number text. The first assignment arms Like.
        /// </summary>
        private String m_HojinBango = String.Empty;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator HojinBangoOperator;
        public String HojinBango
        {
            get
            {
                if (m_HojinBango == null) return String.Empty;
                return this.m_HojinBango;
            }
            set
            {
                this.m_HojinBango = (value ?? String.Empty).TrimEnd();
                if (this.HojinBangoOperator == 0)
                    this.HojinBangoOperator = WhereQueryOperator.Like;
            }
        }
        #endregion

        #region 仕入先区分１
        /// <summary>
        /// Unlike the supplier code, this category condition exposes only the Single, From and To
        /// forms and has no List wrapper.
        /// </summary>
        private StringCondition m_ShiresakiKubun1Condition;
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition ShiresakiKubun1Condition
        {
            get
            {
                return m_ShiresakiKubun1Condition;
            }
        }
        public String ShiresakiKubun1
        {
            get
            {
                return this.m_ShiresakiKubun1Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun1Condition.Single = value;
            }
        }
        public String ShiresakiKubun1From
        {
            get
            {
                return this.m_ShiresakiKubun1Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun1Condition.From = value;
            }
        }
        public String ShiresakiKubun1To
        {
            get
            {
                return this.m_ShiresakiKubun1Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun1Condition.To = value;
            }
        }
        #endregion

        #region 仕入先区分２
        /// <summary>
        /// Second category, with the same single and range wrappers over its own condition object.
        /// </summary>
        private StringCondition m_ShiresakiKubun2Condition;
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition ShiresakiKubun2Condition
        {
            get
            {
                return m_ShiresakiKubun2Condition;
            }
        }
        public String ShiresakiKubun2
        {
            get
            {
                return this.m_ShiresakiKubun2Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun2Condition.Single = value;
            }
        }
        public String ShiresakiKubun2From
        {
            get
            {
                return this.m_ShiresakiKubun2Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun2Condition.From = value;
            }
        }
        public String ShiresakiKubun2To
        {
            get
            {
                return this.m_ShiresakiKubun2Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun2Condition.To = value;
            }
        }
        #endregion

        #region 仕入先区分３
        /// <summary>
        /// Third category condition. It is created in the constructor like the others.
        /// </summary>
        private StringCondition m_ShiresakiKubun3Condition;
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition ShiresakiKubun3Condition
        {
            get
            {
                return m_ShiresakiKubun3Condition;
            }
        }
        public String ShiresakiKubun3
        {
            get
            {
                return this.m_ShiresakiKubun3Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun3Condition.Single = value;
            }
        }
        public String ShiresakiKubun3From
        {
            get
            {
                return this.m_ShiresakiKubun3Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun3Condition.From = value;
            }
        }
        public String ShiresakiKubun3To
        {
            get
            {
                return this.m_ShiresakiKubun3Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun3Condition.To = value;
            }
        }
        #endregion

        #region 仕入先区分４
        /// <summary>
        /// Fourth category condition.
        /// </summary>
        private StringCondition m_ShiresakiKubun4Condition;
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition ShiresakiKubun4Condition
        {
            get
            {
                return m_ShiresakiKubun4Condition;
            }
        }
        public String ShiresakiKubun4
        {
            get
            {
                return this.m_ShiresakiKubun4Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun4Condition.Single = value;
            }
        }
        public String ShiresakiKubun4From
        {
            get
            {
                return this.m_ShiresakiKubun4Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun4Condition.From = value;
            }
        }
        public String ShiresakiKubun4To
        {
            get
            {
                return this.m_ShiresakiKubun4Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun4Condition.To = value;
            }
        }
        #endregion

        #region 仕入先区分５
        /// <summary>
        /// Fifth category condition.
        /// </summary>
        private StringCondition m_ShiresakiKubun5Condition;
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition ShiresakiKubun5Condition
        {
            get
            {
                return m_ShiresakiKubun5Condition;
            }
        }
        public String ShiresakiKubun5
        {
            get
            {
                return this.m_ShiresakiKubun5Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun5Condition.Single = value;
            }
        }
        public String ShiresakiKubun5From
        {
            get
            {
                return this.m_ShiresakiKubun5Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun5Condition.From = value;
            }
        }
        public String ShiresakiKubun5To
        {
            get
            {
                return this.m_ShiresakiKubun5Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun5Condition.To = value;
            }
        }
        #endregion

        #region 主担当者
        /// <summary>
        /// Main staff condition. The constructor passes 13 with its caption, the same number used
        /// for the supplier and payee codes.
        /// </summary>
        private StringCondition m_SyutantosyaCondition;
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition SyutantosyaCondition
        {
            get
            {
                return m_SyutantosyaCondition;
            }
        }
        public String Syutantosya
        {
            get
            {
                return this.m_SyutantosyaCondition.Single;
            }
            set
            {
                this.m_SyutantosyaCondition.Single = value;
            }
        }
        public String SyutantosyaFrom
        {
            get
            {
                return this.m_SyutantosyaCondition.From;
            }
            set
            {
                this.m_SyutantosyaCondition.From = value;
            }
        }
        public String SyutantosyaTo
        {
            get
            {
                return this.m_SyutantosyaCondition.To;
            }
            set
            {
                this.m_SyutantosyaCondition.To = value;
            }
        }
        #endregion

        #region 主部門
        /// <summary>
        /// Main department condition, constructed with 6 like the category conditions.
        /// </summary>
        private StringCondition m_SyuBumonCondition;
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition SyuBumonCondition
        {
            get
            {
                return m_SyuBumonCondition;
            }
        }
        public String SyuBumon
        {
            get
            {
                return this.m_SyuBumonCondition.Single;
            }
            set
            {
                this.m_SyuBumonCondition.Single = value;
            }
        }
        public String SyuBumonFrom
        {
            get
            {
                return this.m_SyuBumonCondition.From;
            }
            set
            {
                this.m_SyuBumonCondition.From = value;
            }
        }
        public String SyuBumonTo
        {
            get
            {
                return this.m_SyuBumonCondition.To;
            }
            set
            {
                this.m_SyuBumonCondition.To = value;
            }
        }
        #endregion

        #region 税換算
        /// <summary>
        /// Tax conversion value and operator. They follow the same Int16-to-enum pattern as
        /// ShiyoKubun.
        /// </summary>
        private ConversionTax m_ZeiKansan;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator ZeiKansanOperator;
        [System.Xml.Serialization.XmlIgnore]
        internal ConversionTax ZeiKansanEnum
        {
            get
            {
                return this.m_ZeiKansan;
            }
            private set
            {
                this.m_ZeiKansan = value;
                if (this.ZeiKansanOperator == 0)
                    this.ZeiKansanOperator = WhereQueryOperator.Equal;
            }
        }
        public Int16 ZeiKansan
        {
            get
            {
                return (Int16)this.ZeiKansanEnum;
            }
            set
            {
                // An undefined number throws, and neither the stored value nor the operator
                // changes.
                if (Enum.IsDefined(typeof(ConversionTax), (Int32)value))
                {
                    this.ZeiKansanEnum = (ConversionTax)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "税換算"));
            }
        }
        #endregion

        #region 実績管理
        /// <summary>
        /// Result management flag, stored as a RevOnOffType.
        /// </summary>
        private RevOnOffType m_JissekiKanri;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator JissekiKanriOperator;
        [System.Xml.Serialization.XmlIgnore]
        internal RevOnOffType JissekiKanriEnum
        {
            get
            {
                return this.m_JissekiKanri;
            }
            private set
            {
                this.m_JissekiKanri = value;
                if (this.JissekiKanriOperator == 0)
                    this.JissekiKanriOperator = WhereQueryOperator.Equal;
            }
        }
        public Int16 JissekiKanri
        {
            get
            {
                return (Int16)this.JissekiKanriEnum;
            }
            set
            {
                // Same IsDefined gate as the other enum-backed Int16 properties.
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.JissekiKanriEnum = (RevOnOffType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "実績管理"));
            }
        }
        #endregion

        #region 支払先コード
        /// <summary>
        /// Payee code condition, with single and range wrappers and no list.
        /// </summary>
        private StringCondition m_ShiharaisakiCodeCondition;
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition ShiharaisakiCodeCondition
        {
            get
            {
                return m_ShiharaisakiCodeCondition;
            }
        }
        public String ShiharaisakiCode
        {
            get
            {
                return this.m_ShiharaisakiCodeCondition.Single;
            }
            set
            {
                this.m_ShiharaisakiCodeCondition.Single = value;
            }
        }
        public String ShiharaisakiCodeFrom
        {
            get
            {
                return this.m_ShiharaisakiCodeCondition.From;
            }
            set
            {
                this.m_ShiharaisakiCodeCondition.From = value;
            }
        }
        public String ShiharaisakiCodeTo
        {
            get
            {
                return this.m_ShiharaisakiCodeCondition.To;
            }
            set
            {
                this.m_ShiharaisakiCodeCondition.To = value;
            }
        }
        #endregion

        #region 支払締日
        /// <summary>
        /// Closing-day condition held as Int16. The constructor builds it with 0, 99 and its
        /// caption.
        /// </summary>
        private ShortCondition m_ShiharaiShimebiCondition;
        [System.Xml.Serialization.XmlIgnore]
        internal ShortCondition ShiharaiShimebiCondition
        {
            get
            {
                return m_ShiharaiShimebiCondition;
            }
        }
        /// <summary>
        /// Numeric wrappers read and write the same ShortCondition, so From, To and Single share
        /// one state.
        /// </summary>
        public Int16 ShiharaiShimebi
        {
            get
            {
                return this.m_ShiharaiShimebiCondition.Single;
            }
            set
            {
                this.m_ShiharaiShimebiCondition.Single = value;
            }
        }
        public Int16 ShiharaiShimebiFrom
        {
            get
            {
                return this.m_ShiharaiShimebiCondition.From;
            }
            set
            {
                this.m_ShiharaiShimebiCondition.From = value;
            }
        }
        public Int16 ShiharaiShimebiTo
        {
            get
            {
                return this.m_ShiharaiShimebiCondition.To;
            }
            set
            {
                this.m_ShiharaiShimebiCondition.To = value;
            }
        }
        #endregion

        #region 金額端数
        /// <summary>
        /// Explicitly starts at NoneSpecified, which the setter below treats as "not requested".
        /// </summary>
        private FractionRoundType m_KingakuHasu = FractionRoundType.NoneSpecified;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator KingakuHasuOperator;
        [System.Xml.Serialization.XmlIgnore]
        internal FractionRoundType KingakuHasuEnum
        {
            get
            {
                return this.m_KingakuHasu;
            }
            private set
            {
                this.m_KingakuHasu = value;
                if (this.KingakuHasuOperator == 0)
                    this.KingakuHasuOperator = WhereQueryOperator.Equal;
            }
        }
        public Int16 KingakuHasu
        {
            get
            {
                return (Int16)this.KingakuHasuEnum;
            }
            set
            {
                // Undefined numbers fall back to the sentinel, which is then rejected together
                // with an explicit sentinel value, so one message covers both cases. The sentinel
                // on a field never set leaves it unset.
                if (value == (Int16)FractionRoundType.NoneSpecified && this.KingakuHasuOperator == 0)
                    return;
                // Worked case: a number that is not a FractionRoundType member leaves newtarget at
                // NoneSpecified and lands in the throw, and the message shows the number as it was
                // passed.
                FractionRoundType newtarget = FractionRoundType.NoneSpecified;
                if (Enum.IsDefined(typeof(FractionRoundType), (Int32)value))
                {
                    newtarget = (FractionRoundType)value;
                }
                if (newtarget == FractionRoundType.NoneSpecified)
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "金額端数"));
                }
                // Going through the private enum setter is what arms Equal the first time.
                this.KingakuHasuEnum = newtarget;
            }
        }
        #endregion

        #region 消費税端数
        /// <summary>
        /// Also starts at NoneSpecified, the value the SyohizeiHasu setter uses as its "unset"
        /// marker.
        /// </summary>
        private TaxRoundType m_SyohizeiHasu = TaxRoundType.NoneSpecified;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator SyohizeiHasuOperator;
        [System.Xml.Serialization.XmlIgnore]
        internal TaxRoundType SyohizeiHasuEnum
        {
            get
            {
                return this.m_SyohizeiHasu;
            }
            // This setter has no access modifier, so other code in the assembly can assign the
            // enum directly. That skips the NoneSpecified rejection in SyohizeiHasu but still arms
            // Equal.
            set
            {
                this.m_SyohizeiHasu = value;
                if (this.SyohizeiHasuOperator == 0)
                    this.SyohizeiHasuOperator = WhereQueryOperator.Equal;
            }
        }
        public Int16 SyohizeiHasu
        {
            get
            {
                return (Int16)this.SyohizeiHasuEnum;
            }
            set
            {
                // An undefined number and an explicit "none" end up in the same rejection below,
                // except that "none" on a field never set leaves it unset.
                if (value == (Int16)TaxRoundType.NoneSpecified && this.SyohizeiHasuOperator == 0)
                    return;
                // Worked case: if the operator is already set, passing NoneSpecified skips the
                // early return, keeps newTarget at NoneSpecified and throws.
                TaxRoundType newTarget = TaxRoundType.NoneSpecified;
                if (Enum.IsDefined(typeof(TaxRoundType), (Int32)value))
                {
                    newTarget = (TaxRoundType)value;
                }
                if (newTarget == TaxRoundType.NoneSpecified)
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "消費税端数"));
                }
                // Only a defined value other than NoneSpecified reaches this assignment.
                this.SyohizeiHasuEnum = newTarget;
            }
        }
        #endregion

        #region 消費税計算
        /// <summary>
        /// Tax calculation method value and operator.
        /// </summary>
        private CalcTaxKan m_SyohizeiKeisan;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator SyohizeiKeisanOperator;
        [System.Xml.Serialization.XmlIgnore]
        internal CalcTaxKan SyohizeiKeisanEnum
        {
            get
            {
                return this.m_SyohizeiKeisan;
            }
            // Internal setter, so code in the assembly may bypass the IsDefined check in
            // SyohizeiKeisan.
            set
            {
                this.m_SyohizeiKeisan = value;
                if (this.SyohizeiKeisanOperator == 0)
                    this.SyohizeiKeisanOperator = WhereQueryOperator.Equal;
            }
        }
        public Int16 SyohizeiKeisan
        {
            get
            {
                return (Int16)this.SyohizeiKeisanEnum;
            }
            set
            {
                // Any CalcTaxKan member is accepted here, including whatever its default member
                // is.
                if (Enum.IsDefined(typeof(CalcTaxKan), (Int32)value))
                {
                    this.SyohizeiKeisanEnum = (CalcTaxKan)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "消費税計算"));
            }
        }
        #endregion

        #region 支払種別１
        /// <summary>
        /// Payment type 1 value. It starts at the enum default until assigned.
        /// </summary>
        private PaymentType m_ShiharaiSyubetsu1;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator ShiharaiSyubetsu1Operator;
        [System.Xml.Serialization.XmlIgnore]
        internal PaymentType ShiharaiSyubetsu1Enum
        {
            get
            {
                return this.m_ShiharaiSyubetsu1;
            }
            // Internal setter, so direct assignment here can store None or OTHER, which the public
            // setter refuses.
            set
            {
                this.m_ShiharaiSyubetsu1 = value;
                if (this.ShiharaiSyubetsu1Operator == 0)
                    this.ShiharaiSyubetsu1Operator = WhereQueryOperator.Equal;
            }
        }
        public Int16 ShiharaiSyubetsu1
        {
            get
            {
                return (Int16)this.ShiharaiSyubetsu1Enum;
            }
            set
            {
                // Undefined numbers become NONE. Both NONE and OTHER are refused here even though
                // OTHER is a defined value, so neither can be used as a search value through this
                // property. NONE on a field never set leaves it unset.
                if (value == (Int16)PaymentType.None && this.ShiharaiSyubetsu1Operator == 0)
                    return;
                // Worked case: with the operator already armed, passing None falls through to the
                // throw, and a number not defined in PaymentType also becomes None and throws.
                PaymentType newtarget = PaymentType.None;
                if (Enum.IsDefined(typeof(PaymentType), (Int32)value))
                {
                    newtarget = (PaymentType)value;
                }
                if (newtarget == PaymentType.OTHER || newtarget == PaymentType.None)
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払種別１"));
                }
                // The value reaching here is a defined PaymentType other than None and OTHER.
                this.ShiharaiSyubetsu1Enum = newtarget;
            }
        }
        #endregion

        #region 支払日
        /// <summary>
        /// Plain Int16 with no enum behind it. The setter accepts any number, and the range is
        /// checked only by Validate.
        /// </summary>
        private Int16 m_Shiharaibi;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator ShiharaibiOperator;
        public Int16 Shiharaibi
        {
            get
            {
                return m_Shiharaibi;
            }
            set
            {
                this.m_Shiharaibi = value;
                // Arms Equal on the first assignment, even for zero.
                if (this.ShiharaibiOperator == 0)
                    this.ShiharaibiOperator = WhereQueryOperator.Equal;
            }
        }
        #endregion

        #region 支払方法
        /// <summary>
        /// Payment method value and operator.
        /// </summary>
        private PaymentMethod m_ShiharaiHoho;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator ShiharaiHohoOperator;
        [System.Xml.Serialization.XmlIgnore]
        internal PaymentMethod ShiharaiHohoEnum
        {
            get
            {
                return this.m_ShiharaiHoho;
            }
            // Internal setter that allows direct assignment from within the assembly.
            set
            {
                this.m_ShiharaiHoho = value;
                if (this.ShiharaiHohoOperator == 0)
                    this.ShiharaiHohoOperator = WhereQueryOperator.Equal;
            }
        }
        public Int16 ShiharaiHoho
        {
            get
            {
                return (Int16)this.ShiharaiHohoEnum;
            }
            set
            {
                // Any defined PaymentMethod member is accepted. Others throw without changing
                // state.
                if (Enum.IsDefined(typeof(PaymentMethod), (Int32)value))
                {
                    this.ShiharaiHohoEnum = (PaymentMethod)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払方法"));
            }
        }
        #endregion

        #region 金融機関コード
        /// <summary>
        /// Bank code text. Unlike the name and address fields, it defaults to Equal for an exact
        /// match.
        /// </summary>
        private String m_KinyuKikanCode = String.Empty;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator KinyuKikanCodeOperator;
        public String KinyuKikanCode
        {
            get
            {
                if (m_KinyuKikanCode == null) return String.Empty;
                return this.m_KinyuKikanCode;
            }
            set
            {
                this.m_KinyuKikanCode = (value ?? String.Empty).TrimEnd();
                // Trimmed first, so the Equal comparison sees "0001" even when "0001 " was passed.
                if (this.KinyuKikanCodeOperator == 0)
                    this.KinyuKikanCodeOperator = WhereQueryOperator.Equal;
            }
        }
        #endregion

        #region 店番号
        /// <summary>
        /// Branch number text, also defaulting to Equal.
        /// </summary>
        private String m_MiseBango = String.Empty;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator MiseBangoOperator;
        public String MiseBango
        {
            get
            {
                if (m_MiseBango == null) return String.Empty;
                return this.m_MiseBango;
            }
            set
            {
                this.m_MiseBango = (value ?? String.Empty).TrimEnd();
                if (this.MiseBangoOperator == 0)
                    this.MiseBangoOperator = WhereQueryOperator.Equal;
            }
        }
        #endregion

        #region 手数料負担
        /// <summary>
        /// Fee bearer value and operator, set only through TesuryoFutan.
        /// </summary>
        private FeePaidType m_TesuryoFutan;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator TesuryoFutanOperator;
        [System.Xml.Serialization.XmlIgnore]
        internal FeePaidType TesuryoFutanEnum
        {
            get
            {
                return this.m_TesuryoFutan;
            }
            private set
            {
                this.m_TesuryoFutan = value;
                if (this.TesuryoFutanOperator == 0)
                    this.TesuryoFutanOperator = WhereQueryOperator.Equal;
            }
        }
        public Int16 TesuryoFutan
        {
            get
            {
                return (Int16)this.TesuryoFutanEnum;
            }
            set
            {
                // Unlike the rounding properties, there is no early return here. LegendValueNone,
                // or any undefined number, always throws, even when the field was never set.
                FeePaidType newtarget = FeePaidType.LegendValueNone;
                if (Enum.IsDefined(typeof(FeePaidType), (Int32)value))
                {
                    newtarget = (FeePaidType)value;
                }
                if (newtarget == FeePaidType.LegendValueNone)
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "手数料負担"));
                }
                this.TesuryoFutanEnum = newtarget;
            }
        }
        #endregion

        #region 手数料区分
        /// <summary>
        /// Fee classification value and operator.
        /// </summary>
        private ClassificationFees m_TesuryoKubun;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator TesuryoKubunOperator;
        [System.Xml.Serialization.XmlIgnore]
        internal ClassificationFees TesuryoKubunEnum
        {
            get
            {
                return this.m_TesuryoKubun;
            }
            private set
            {
                this.m_TesuryoKubun = value;
                if (this.TesuryoKubunOperator == 0)
                    this.TesuryoKubunOperator = WhereQueryOperator.Equal;
            }
        }
        public Int16 TesuryoKubun
        {
            get
            {
                return (Int16)this.TesuryoKubunEnum;
            }
            set
            {
                // Any defined ClassificationFees member passes. Other numbers throw and leave the
                // state unchanged.
                if (Enum.IsDefined(typeof(ClassificationFees), (Int32)value))
                {
                    this.TesuryoKubunEnum = (ClassificationFees)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "手数料区分"));
            }
        }
        #endregion

        #region 登録変更期間
        /// <summary>
        /// Caption handed to the DateTimeCondition and used in its messages.
        /// </summary>
        private const String KosinbiCaption = "登録変更期間";
        /// <summary>
        /// Date range condition. It exposes only From and To, and no single value.
        /// </summary>
        private DateTimeCondition m_KosinbiCondition;
        [System.Xml.Serialization.XmlIgnore]
        internal DateTimeCondition KosinbiCondition
        {
            get
            {
                return this.m_KosinbiCondition;
            }
        }
        /// <summary>
        /// Reads and writes the From slot of the shared date condition.
        /// </summary>
        public DateTime KosinbiFrom
        {
            get
            {
                return this.m_KosinbiCondition.From;
            }
            set
            {
                this.m_KosinbiCondition.From = value;
            }
        }
        /// <summary>
        /// Reads and writes the To slot of the same object.
        /// </summary>
        public DateTime KosinbiTo
        {
            get
            {
                return this.m_KosinbiCondition.To;
            }
            set
            {
                this.m_KosinbiCondition.To = value;
            }
        }
        #endregion


        #region 表示順
        /// <summary>
        /// 表示順
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEMasterRmsCondition.LedgeOrderByType OrderTypeEnum { get; private set; }
        /// <summary>
        /// 表示順
        /// </summary>
        public Int16 OrderType
        {
            get
            {
                return (Int16)OrderTypeEnum;
            }
            set
            {
                // Sort order has no WhereQueryOperator. It selects ordering rather than a filter,
                // and an undefined number throws.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEMasterRmsCondition.LedgeOrderByType), (Int32)value))
                {
                    this.OrderTypeEnum = (TORMETO.Pelrinix.BusinessEntity.BEMasterRmsCondition.LedgeOrderByType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "表示順"));
            }
        }
        #endregion

        #region 親(支払先)のみの取得
        /// <summary>
        /// Auto-property with an internal setter. The constructor initializes it to Off.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal OnOffType ParentFlgEnum { get; set; }
        public Int16 ParentFlg
        {
            get
            {
                return (Int16)ParentFlgEnum;
            }
            set
            {
                // Only OnOffType members are accepted here. Other numbers throw with the caption
                // shown in the message.
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ParentFlgEnum = (OnOffType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "親(支払先)のみの取得"));
            }
        }
        #endregion

        #region コメント
        /// <summary>
        /// Comment text. The first assignment arms Like.
        /// </summary>
        private String m_Comment = String.Empty;
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator CommentOperator;
        public String Comment
        {
            get
            {
                if (m_Comment == null) return String.Empty;
                return this.m_Comment;
            }
            set
            {
                this.m_Comment = (value ?? String.Empty).TrimEnd();
                if (this.CommentOperator == 0)
                    this.CommentOperator = WhereQueryOperator.Like;
            }
        }
        #endregion

        #region メッセージ判定
        /// <summary>
        /// Text of the latest Validate run. It is empty before any run and after a run that finds
        /// no problems.
        /// </summary>
        private String m_InvalidMessage = String.Empty;
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterRmsCondition()
        {
            // Version stamp written with the entity. It is fixed at 1 for every new instance.
            this.BEVersion = 1;

            // Every condition object must exist before any public wrapper is used, because the
            // wrappers dereference these fields directly. Each one gets a number and the caption
            // used in its messages.
            this.m_ShiresakiCodeCondition = new StringCondition(13, "仕入先コード");
            this.m_ShiresakiKubun1Condition = new StringCondition(6, "仕入先区分１");
            this.m_ShiresakiKubun2Condition = new StringCondition(6, "仕入先区分２");
            this.m_ShiresakiKubun3Condition = new StringCondition(6, "仕入先区分３");
            this.m_ShiresakiKubun4Condition = new StringCondition(6, "仕入先区分４");
            this.m_ShiresakiKubun5Condition = new StringCondition(6, "仕入先区分５");
            this.m_SyutantosyaCondition = new StringCondition(13, "主担当者");
            this.m_SyuBumonCondition = new StringCondition(6, "主部門");
            this.m_ShiharaisakiCodeCondition = new StringCondition(13, "支払先コード");
            // The closing-day condition is given 0 and 99. The separate Shiharaibi check in
            // Validate uses 0 and 999.
            this.m_ShiharaiShimebiCondition = new ShortCondition(0, 99, "支払締日");
            this.m_KosinbiCondition = new DateTimeCondition(KosinbiCaption);

            // Sets the sort order and parent flag defaults directly through the enum properties,
            // bypassing the Int16 validation. No operator is involved.
            this.OrderTypeEnum = TORMETO.Pelrinix.BusinessEntity.BEMasterRmsCondition.LedgeOrderByType.TorihikisakiCode;
            this.ParentFlgEnum = OnOffType.Off;
        }

        /// <summary>
        /// メッセージ判定
        /// </summary>
        public string GetInvalidMessage()
        {
            // Returns only what the last Validate stored, so calling this before Validate yields
            // an empty string.
            return m_InvalidMessage;
        }

        /// <summary>
        /// 指定されたパラメータの整合性のチェック
        /// </summary>
        public Boolean Validate()
        {
            // Collects one line per failure. Condition objects report through Validate and
            // GetInvalidMessage, while plain fields go through static ValidateString or
            // ValidateShort calls whose TormetoBEException is caught and its message appended.
            // Other exception types propagate. Checks run whether or not a field's operator was
            // armed.
            var sb = new System.Text.StringBuilder();
            // Clears any earlier result so that a passing run does not leave an old message
            // behind.
            m_InvalidMessage = String.Empty;

            // 仕入先コード
            if (!this.m_ShiresakiCodeCondition.Validate())
            {
                // A failure does not stop the run. Later checks still execute, so all problems are
                // reported together.
                sb.AppendLine(m_ShiresakiCodeCondition.GetInvalidMessage());
            }

            // 仕入先名
            try { StringCondition.ValidateString(this.ShiresakiMei, true, this.ShiresakiMei, 16, "仕入先名"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // カナ索引
            try { StringCondition.ValidateString(this.KanaSakuin, true, this.KanaSakuin, 5, "ｶﾅ索引"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // 郵便番号
            try { StringCondition.ValidateString(this.YubinBango, true, this.YubinBango, 8, "郵便番号"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // 住所
            try { StringCondition.ValidateString(this.Jyusyo, true, this.Jyusyo, 16, "住所"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // 相手先TEL
            try { StringCondition.ValidateString(this.AitesakiTelNo, true, this.AitesakiTelNo, 13, "相手先ＴＥＬ"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // 相手先FAX
            try { StringCondition.ValidateString(this.AitesakiFaxNo, true, this.AitesakiFaxNo, 13, "相手先ＦＡＸ"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // 法人番号
            try { StringCondition.ValidateString(this.HojinBango, true, this.HojinBango, 13, "法人番号"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // 仕入先区分1
            if (!this.m_ShiresakiKubun1Condition.Validate())
            {
                // Category conditions are checked in order 1 to 5, so their messages appear in
                // that order.
                sb.AppendLine(m_ShiresakiKubun1Condition.GetInvalidMessage());
            }

            // 仕入先区分2
            if (!this.m_ShiresakiKubun2Condition.Validate())
            {
                sb.AppendLine(m_ShiresakiKubun2Condition.GetInvalidMessage());
            }

            // 仕入先区分3
            if (!this.m_ShiresakiKubun3Condition.Validate())
            {
                sb.AppendLine(m_ShiresakiKubun3Condition.GetInvalidMessage());
            }

            // 仕入先区分4
            if (!this.m_ShiresakiKubun4Condition.Validate())
            {
                sb.AppendLine(m_ShiresakiKubun4Condition.GetInvalidMessage());
            }

            // 仕入先区分5
            if (!this.m_ShiresakiKubun5Condition.Validate())
            {
                sb.AppendLine(m_ShiresakiKubun5Condition.GetInvalidMessage());
            }

            // 主担当者
            if (!this.m_SyutantosyaCondition.Validate())
            {
                // Main staff condition check. A failure appends its message and continues.
                sb.AppendLine(m_SyutantosyaCondition.GetInvalidMessage());
            }

            // 主部門
            if (!this.m_SyuBumonCondition.Validate())
            {
                sb.AppendLine(m_SyuBumonCondition.GetInvalidMessage());
            }

            // 支払先コード
            if (!this.m_ShiharaisakiCodeCondition.Validate())
            {
                // Payee code condition check.
                sb.AppendLine(m_ShiharaisakiCodeCondition.GetInvalidMessage());
            }

            // 支払締日
            if (!this.m_ShiharaiShimebiCondition.Validate())
            {
                // Checks the closing-day condition that the constructor built with 0 and 99.
                sb.AppendLine(m_ShiharaiShimebiCondition.GetInvalidMessage());
            }

            // 支払日
            try { ShortCondition.ValidateShort(this.Shiharaibi, true, this.Shiharaibi, 0, 999, "支払日"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // 金融機関コード
            try { StringCondition.ValidateString(this.KinyuKikanCode, true, this.KinyuKikanCode, 4, "金融機関コード"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // 店番号
            try { StringCondition.ValidateString(this.MiseBango, true, this.MiseBango, 3, "店番号"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }

            // 登録変更期間
            if (!this.m_KosinbiCondition.Validate())
            {
                // The date range condition reports through its own message under the
                // registration/change period caption.
                sb.AppendLine(m_KosinbiCondition.GetInvalidMessage());
            }

            // コメント
            try { StringCondition.ValidateString(this.Comment, true, this.Comment, 16, "コメント"); }
            catch (TormetoBEException ex) { sb.AppendLine(ex.Message); }


            // Any appended text means at least one check failed. For example, two failures give
            // two newline-terminated lines.
            if (0 < sb.Length)
            {
                // Stores the combined text for GetInvalidMessage before reporting failure.
                m_InvalidMessage = sb.ToString();
                return false;
            }

            // Reached only when every check passed, with m_InvalidMessage left empty by the reset
            // above.
            return true;
        }
    }
}
