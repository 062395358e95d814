/*
 * Holds a set of search criteria, each of which can be left unset, set to a single value or set to
 * a from/to range. Range-style criteria are each backed by a condition object that the constructor
 * creates. Their public Single, From and To properties only read and write that object, and
 * internal getters hand the same object to code elsewhere in the assembly. Free-text, enum and
 * user criteria are stored directly on this class, and their first assignment also picks a
 * comparison operator in a companion internal field. Callers set properties first, then call
 * Validate, then read GetInvalidMessage when it returns false.
 */
using static TORMETO.Pelrinix.BusinessEntity.BEInputCondition;
using TORMETO.Pelrinix.Tools;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 仕入伝票 抽出条件
    /// </summary>
    [Serializable]
    public class BEInputKNSCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region "入力項目"
        #region "管理項目"
        /// <summary>
        /// Constructed with 1, int.MaxValue and the label ID. Id, IdFrom and IdTo all write to this
        /// one object, so setting Id and then IdFrom stores both values on it; how DenIdCondition
        /// combines them is up to that class. No code in this class reassigns the field after the
        /// constructor, so the accessors below can dereference it without a null check.
        /// </summary>
        private DenIdCondition m_IdCondition;
        /// <summary>
        /// IDCondition
        /// </summary>
        [XmlIgnore]
        internal DenIdCondition IdCondition { get { return m_IdCondition; } }
        /// <summary>
        /// 転送時ＩＤ
        /// </summary>
        public int Id
        {
            // Reads straight through with no conversion. A value written to Id is the value read
            // back from Id only as far as DenIdCondition.Single keeps what it is given.
            get { return m_IdCondition.Single; }
            set { m_IdCondition.Single = value; }
        }
        /// <summary>
        /// 転送時ＩＤ(from)
        /// </summary>
        public int IdFrom
        {
            get { return m_IdCondition.From; }
            set { m_IdCondition.From = value; }
        }
        /// <summary>
        /// 転送時ＩＤ(to)
        /// </summary>
        public int IdTo
        {
            get { return m_IdCondition.To; }
            set { m_IdCondition.To = value; }
        }

        /// <summary>
        /// Starts at the enum's default value. It only changes through the private DenkuEnum
        /// setter, which is reached from the public Denku property, so every stored value has
        /// already passed the IsDefined check there.
        /// </summary>
        private Denku m_DenkuEnum;
        /// <summary>
        /// 伝区 値直接指定用
        /// </summary>
        [XmlIgnore]
        internal Denku DenkuEnum
        {
            get { return m_DenkuEnum; }
            // The setter is private, so code outside the class cannot bypass the Denku check. It
            // still sees the value through the internal getter, along with DenkuOperator.
            private set
            {
                m_DenkuEnum = value;
                // Only a None operator is replaced. The first assignment therefore switches this
                // criterion on with Equal, and a later assignment keeps whatever operator internal
                // code chose in between, for example one set after the first Denku assignment.
                if (DenkuOperator == WhereQueryOperator.None)
                {
                    DenkuOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 伝区
        /// </summary>
        public short Denku
        {
            // Casts the enum back to short, so an accepted value such as 2 reads back as 2. Before
            // any assignment it returns the enum's default value converted to short, with no check
            // applied on the read path.
            get { return (short)DenkuEnum; }
            set
            {
                // The short value is widened to int before Enum.IsDefined. An undefined number
                // throws TormetoIntegratedException, naming the value and 伝区, and leaves the
                // stored value unchanged.
                if (Enum.IsDefined(typeof(Denku), (int)value))
                {
                    // The cast cannot fail once IsDefined has passed. Assigning through DenkuEnum
                    // rather than m_DenkuEnum is what gives the criterion its Equal operator;
                    // writing the field directly would skip that step.
                    DenkuEnum = (Denku)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "伝区"));
                }
            }
        }
        /// <summary>
        /// <![CDATA[DenkuEnum演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator DenkuOperator;

        /// <summary>
        /// A date criterion handled entirely in int form through Single_Int, From_Int and To_Int.
        /// It is labelled 仕入日 in the constructor, and the same IntDateCondition type also backs 精算日
        /// and 回収（支払）予定日.
        /// </summary>
        private IntDateCondition m_ShirebiCondition;
        /// <summary>
        /// 仕入日Condition
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition ShirebiCondition { get { return m_ShirebiCondition; } }
        /// <summary>
        /// 仕入日
        /// </summary>
        public int Shirebi
        {
            // Forwards to the int-typed member of the condition. This class does no conversion
            // between int and date, so any interpretation of the number belongs to
            // IntDateCondition.
            get { return m_ShirebiCondition.Single_Int; }
            set { m_ShirebiCondition.Single_Int = value; }
        }
        /// <summary>
        /// 仕入日(from)
        /// </summary>
        public int ShirebiFrom
        {
            get { return m_ShirebiCondition.From_Int; }
            set { m_ShirebiCondition.From_Int = value; }
        }
        /// <summary>
        /// 仕入日(to)
        /// </summary>
        public int ShirebiTo
        {
            get { return m_ShirebiCondition.To_Int; }
            set { m_ShirebiCondition.To_Int = value; }
        }

        /// <summary>
        /// Shares the DennoCondition type with 注文No and 手配No. All three are built with a label
        /// only, unlike the ID condition, which is also given two numbers.
        /// </summary>
        private DennoCondition m_DenpyoNoCondition;
        /// <summary>
        /// 伝票NoCondition
        /// </summary>
        [XmlIgnore]
        internal DennoCondition DenpyoNoCondition { get { return m_DenpyoNoCondition; } }
        /// <summary>
        /// 伝票No
        /// </summary>
        public int DenpyoNo
        {
            get { return m_DenpyoNoCondition.Single; }
            set { m_DenpyoNoCondition.Single = value; }
        }
        /// <summary>
        /// 伝票No(from)
        /// </summary>
        public int DenpyoNoFrom
        {
            get { return m_DenpyoNoCondition.From; }
            set { m_DenpyoNoCondition.From = value; }
        }
        /// <summary>
        /// 伝票No(to)
        /// </summary>
        public int DenpyoNoTo
        {
            get { return m_DenpyoNoCondition.To; }
            set { m_DenpyoNoCondition.To = value; }
        }

        /// <summary>
        /// Built with 13 and the label 仕入先コード. The three string properties pass values through
        /// untouched, so trimming or null handling for codes is left to StringCondition. The
        /// free-text name fields further down trim in their own setters.
        /// </summary>
        private StringCondition m_ShiresakiCodeCondition;
        /// <summary>
        /// 仕入先コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiCodeCondition { get { return m_ShiresakiCodeCondition; } }
        /// <summary>
        /// 仕入先コード
        /// </summary>
        public string ShiresakiCode
        {
            // A null or untrimmed value reaches StringCondition exactly as given. Contrast
            // ShiresakiMei, whose setter normalises before storing.
            get { return m_ShiresakiCodeCondition.Single; }
            set { m_ShiresakiCodeCondition.Single = value; }
        }
        /// <summary>
        /// 仕入先コード(from)
        /// </summary>
        public string ShiresakiCodeFrom
        {
            get { return m_ShiresakiCodeCondition.From; }
            set { m_ShiresakiCodeCondition.From = value; }
        }
        /// <summary>
        /// 仕入先コード(to)
        /// </summary>
        public string ShiresakiCodeTo
        {
            get { return m_ShiresakiCodeCondition.To; }
            set { m_ShiresakiCodeCondition.To = value; }
        }

        /// <summary>
        /// Initialised to empty rather than null, so both the getter and Validate see a string
        /// before anything is assigned.
        /// </summary>
        private string m_ShiresakiMei = string.Empty;
        /// <summary>
        /// 仕入先名
        /// </summary>
        public string ShiresakiMei
        {
            // The fallback means the getter never returns null. Validate passes this value
            // straight into StringCondition.ValidateString and so never hands it null.
            get { return (m_ShiresakiMei ?? string.Empty); }
            set
            {
                // Null becomes empty and trailing white space is dropped. "ABC  " is stored as
                // "ABC" and "   " as "", while leading spaces are kept.
                m_ShiresakiMei = (value ?? string.Empty).TrimEnd();
                // Even a null or empty assignment switches the operator from None to Like.
                // Assigning "" therefore still marks the criterion as set, and clearing the text
                // later does not put the operator back to None.
                if (ShiresakiMeiOperator == WhereQueryOperator.None)
                {
                    ShiresakiMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[ShiresakiMei演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ShiresakiMeiOperator;

        /// <summary>
        /// Follows the same store pattern as ShiresakiMei: null becomes empty, trailing white space
        /// is trimmed, and Like is set on the first assignment. Validate checks it with the numeric
        /// argument 13 instead of the 16 it uses for the name fields.
        /// </summary>
        private string m_ShiresakiHojinBango = string.Empty;
        /// <summary>
        /// 仕入先法人番号
        /// </summary>
        public string ShiresakiHojinBango
        {
            get { return (m_ShiresakiHojinBango ?? string.Empty); }
            set
            {
                // Trimming happens before the value is stored, so Validate checks the trimmed
                // text; trailing spaces never count toward the number passed to ValidateString.
                m_ShiresakiHojinBango = (value ?? string.Empty).TrimEnd();
                if (ShiresakiHojinBangoOperator == WhereQueryOperator.None)
                {
                    ShiresakiHojinBangoOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[ShiresakiHojinBango演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ShiresakiHojinBangoOperator;

        /// <summary>
        /// Built with 13, the same number as the supplier and person codes. The lot number uses 20
        /// and the department, summary, category and warehouse codes use 6.
        /// </summary>
        private StringCondition m_SyohinCodeCondition;
        /// <summary>
        /// 商品コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition { get { return m_SyohinCodeCondition; } }
        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode
        {
            get { return m_SyohinCodeCondition.Single; }
            set { m_SyohinCodeCondition.Single = value; }
        }
        /// <summary>
        /// 商品コード(from)
        /// </summary>
        public string SyohinCodeFrom
        {
            get { return m_SyohinCodeCondition.From; }
            set { m_SyohinCodeCondition.From = value; }
        }
        /// <summary>
        /// 商品コード(to)
        /// </summary>
        public string SyohinCodeTo
        {
            get { return m_SyohinCodeCondition.To; }
            set { m_SyohinCodeCondition.To = value; }
        }

        /// <summary>
        /// A free-text criterion with no condition object. Its only check is the ValidateString
        /// call in Validate, made with the numeric argument 16.
        /// </summary>
        private string m_SyohinMei = string.Empty;
        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei
        {
            get { return m_SyohinMei ?? string.Empty; }
            set
            {
                // Trims the same way as the other text setters. Two assignments of "X " and "X"
                // leave identical state, apart from the operator having been set on the first one.
                m_SyohinMei = (value ?? string.Empty).TrimEnd();
                if (SyohinMeiOperator == WhereQueryOperator.None)
                {
                    SyohinMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[SyohinMei演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator;

        /// <summary>
        /// A second, independent free-text criterion with its own operator. Setting SyohinMei does
        /// not touch SyohinMei2Operator, and the reverse is also true.
        /// </summary>
        private string m_SyohinMei2 = string.Empty;
        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2
        {
            get { return m_SyohinMei2 ?? string.Empty; }
            set
            {
                m_SyohinMei2 = (value ?? string.Empty).TrimEnd();
                if (SyohinMei2Operator == WhereQueryOperator.None)
                {
                    SyohinMei2Operator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[SyohinMei2演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMei2Operator;

        /// <summary>
        /// Unlike the int-typed DenpyoNo, which goes through a DennoCondition, this one is plain
        /// text. It defaults to a Like operator and is checked in Validate with the numeric
        /// argument 16.
        /// </summary>
        private string m_DenpyoNo2 = string.Empty;
        /// <summary>
        /// 伝票No2
        /// </summary>
        public string DenpyoNo2
        {
            get { return m_DenpyoNo2 ?? string.Empty; }
            set
            {
                m_DenpyoNo2 = (value ?? string.Empty).TrimEnd();
                if (DenpyoNo2Operator == WhereQueryOperator.None)
                {
                    DenpyoNo2Operator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[DenpyoNo2演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator DenpyoNo2Operator;

        /// <summary>
        /// Built with 16, the largest number among the code conditions apart from the lot number's
        /// 20.
        /// </summary>
        private StringCondition m_ProCodeCondition;
        /// <summary>
        /// プロジェクトコードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition ProCodeCondition { get { return m_ProCodeCondition; } }
        /// <summary>
        /// プロジェクトコード
        /// </summary>
        public string ProCode
        {
            get { return m_ProCodeCondition.Single; }
            set { m_ProCodeCondition.Single = value; }
        }
        /// <summary>
        /// プロジェクトコード(from)
        /// </summary>
        public string ProCodeFrom
        {
            get { return m_ProCodeCondition.From; }
            set { m_ProCodeCondition.From = value; }
        }
        /// <summary>
        /// プロジェクトコード(to)
        /// </summary>
        public string ProCodeTo
        {
            get { return m_ProCodeCondition.To; }
            set { m_ProCodeCondition.To = value; }
        }

        /// <summary>
        /// Paired in Validate with ProCode. The code is checked through m_ProCodeCondition.Validate
        /// and the name through ValidateString with 16, one after the other.
        /// </summary>
        private string m_ProMei = string.Empty;
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProMei
        {
            get { return m_ProMei ?? string.Empty; }
            set
            {
                m_ProMei = (value ?? string.Empty).TrimEnd();
                if (ProMeiOperator == WhereQueryOperator.None)
                {
                    ProMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[ProMei演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ProMeiOperator;

        /// <summary>
        /// Stored and trimmed like the other text criteria. Validate checks it through
        /// ValidateSenpoTantosyaMei instead of StringCondition.ValidateString, and passes no number
        /// or label.
        /// </summary>
        private string m_SenpoTantosyaMei = string.Empty;
        /// <summary>
        /// 先方担当者名
        /// </summary>
        public string SenpoTantosyaMei
        {
            get { return m_SenpoTantosyaMei ?? string.Empty; }
            set
            {
                m_SenpoTantosyaMei = (value ?? string.Empty).TrimEnd();
                if (SenpoTantosyaMeiOperator == WhereQueryOperator.None)
                {
                    SenpoTantosyaMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[SenpoTantosyaMei演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SenpoTantosyaMeiOperator;

        /// <summary>
        /// Validated in Validate after the name fields, in the order person, department, summary
        /// code. Reordering those checks changes the order of lines in the combined message.
        /// </summary>
        private StringCondition m_TantosyaCodeCondition;
        /// <summary>
        /// 担当者コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition TantosyaCodeCondition { get { return m_TantosyaCodeCondition; } }
        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCode
        {
            get { return m_TantosyaCodeCondition.Single; }
            set { m_TantosyaCodeCondition.Single = value; }
        }
        /// <summary>
        /// 担当者コード(from)
        /// </summary>
        public string TantosyaCodeFrom
        {
            get { return m_TantosyaCodeCondition.From; }
            set { m_TantosyaCodeCondition.From = value; }
        }
        /// <summary>
        /// 担当者コード(to)
        /// </summary>
        public string TantosyaCodeTo
        {
            get { return m_TantosyaCodeCondition.To; }
            set { m_TantosyaCodeCondition.To = value; }
        }

        /// <summary>
        /// Built with 6, the same number used for the summary code, the five category codes and the
        /// warehouse code.
        /// </summary>
        private StringCondition m_BumonCodeCondition;
        /// <summary>
        /// 部門コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition BumonCodeCondition { get { return m_BumonCodeCondition; } }
        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode
        {
            get { return m_BumonCodeCondition.Single; }
            set { m_BumonCodeCondition.Single = value; }
        }
        /// <summary>
        /// 部門コード(from)
        /// </summary>
        public string BumonCodeFrom
        {
            get { return m_BumonCodeCondition.From; }
            set { m_BumonCodeCondition.From = value; }
        }
        /// <summary>
        /// 部門コード(to)
        /// </summary>
        public string BumonCodeTo
        {
            get { return m_BumonCodeCondition.To; }
            set { m_BumonCodeCondition.To = value; }
        }

        /// <summary>
        /// Matched by the free-text Tekiyo further down. Each has its own validation entry, so a
        /// bad code and a bad name each add a separate line.
        /// </summary>
        private StringCondition m_TekiyoCodeCondition;
        /// <summary>
        /// 摘要コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition TekiyoCodeCondition { get { return m_TekiyoCodeCondition; } }
        /// <summary>
        /// 摘要コード
        /// </summary>
        public string TekiyoCode
        {
            get { return m_TekiyoCodeCondition.Single; }
            set { m_TekiyoCodeCondition.Single = value; }
        }
        /// <summary>
        /// 摘要コード(from)
        /// </summary>
        public string TekiyoCodeFrom
        {
            get { return m_TekiyoCodeCondition.From; }
            set { m_TekiyoCodeCondition.From = value; }
        }
        /// <summary>
        /// 摘要コード(to)
        /// </summary>
        public string TekiyoCodeTo
        {
            get { return m_TekiyoCodeCondition.To; }
            set { m_TekiyoCodeCondition.To = value; }
        }

        /// <summary>
        /// Checked in Validate under the label 摘要名, which differs from the property name. The
        /// label, not the property name, is what ValidateString is given.
        /// </summary>
        private string m_Tekiyo = string.Empty;
        /// <summary>
        /// 摘要名
        /// </summary>
        public string Tekiyo
        {
            get { return m_Tekiyo ?? string.Empty; }
            set
            {
                m_Tekiyo = (value ?? string.Empty).TrimEnd();
                if (TekiyoOperator == WhereQueryOperator.None)
                {
                    TekiyoOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[Tekiyo演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TekiyoOperator;

        /// <summary>
        /// A free-text criterion checked with 16. It uses the same Like-on-first-set rule as the
        /// other names.
        /// </summary>
        private string m_KikakuKataban = string.Empty;
        /// <summary>
        /// 規格・型番
        /// </summary>
        public string KikakuKataban
        {
            get { return m_KikakuKataban ?? string.Empty; }
            set
            {
                m_KikakuKataban = (value ?? string.Empty).TrimEnd();
                if (KikakuKatabanOperator == WhereQueryOperator.None)
                {
                    KikakuKatabanOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[KikakuKataban演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KikakuKatabanOperator;

        /// <summary>
        /// Validate passes 7 for this field, the second smallest number among the free-text checks
        /// after Size.
        /// </summary>
        private string m_Color = string.Empty;
        /// <summary>
        /// 色
        /// </summary>
        public string Color
        {
            get { return m_Color ?? string.Empty; }
            set
            {
                m_Color = (value ?? string.Empty).TrimEnd();
                if (ColorOperator == WhereQueryOperator.None)
                {
                    ColorOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[Color演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ColorOperator;

        /// <summary>
        /// Validate passes 5 here, the smallest number used for any free-text criterion in this
        /// class.
        /// </summary>
        private string m_Size = string.Empty;
        /// <summary>
        /// サイズ
        /// </summary>
        public string Size
        {
            get { return m_Size ?? string.Empty; }
            set
            {
                m_Size = (value ?? string.Empty).TrimEnd();
                if (SizeOperator == WhereQueryOperator.None)
                {
                    SizeOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[Size演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SizeOperator;

        /// <summary>
        /// The last free-text field checked before the date and range conditions in Validate.
        /// </summary>
        private string m_Biko = string.Empty;
        /// <summary>
        /// 備考
        /// </summary>
        public string Biko
        {
            get { return m_Biko ?? string.Empty; }
            set
            {
                m_Biko = (value ?? string.Empty).TrimEnd();
                if (BikoOperator == WhereQueryOperator.None)
                {
                    BikoOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[Biko演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator BikoOperator;

        /// <summary>
        /// Backing field for an OnOffType selection. As with Denku, it only changes through the
        /// private setter, which turns on the Equal operator the first time.
        /// </summary>
        private OnOffType m_FusenCommentFlag;
        /// <summary>
        /// フセン伝票のみFlag 値直接指定用
        /// </summary>
        [XmlIgnore]
        internal OnOffType FusenCommentFlagEnum
        {
            get { return m_FusenCommentFlag; }
            private set
            {
                m_FusenCommentFlag = value;
                if (FusenCommentFlagOperator == WhereQueryOperator.None)
                {
                    FusenCommentFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// フセン伝票のみFlag
        /// </summary>
        public short FusenCommentFlag
        {
            get { return (short)FusenCommentFlagEnum; }
            set
            {
                // Widened to int for the IsDefined check. A short that is not a named OnOffType
                // value throws with the label フセン伝票のみ and leaves the stored flag and operator
                // unchanged.
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    FusenCommentFlagEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "フセン伝票のみ"));
                }
            }
        }
        /// <summary>
        /// <![CDATA[FusenCommentFlagEnum演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator FusenCommentFlagOperator;

        /// <summary>
        /// SearchAppType selection. It follows the same Equal-on-first-set rule as Denku, and
        /// Validate never rechecks it because the setter already rejects undefined values.
        /// </summary>
        private SearchAppType m_SyoninFlag;
        /// <summary>
        /// 出力する承認区分 値直接指定用
        /// </summary>
        [XmlIgnore]
        internal SearchAppType SyoninFlagEnum
        {
            get { return m_SyoninFlag; }
            private set
            {
                m_SyoninFlag = value;
                if (SyoninFlagOperator == WhereQueryOperator.None)
                {
                    SyoninFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 出力する承認区分
        /// </summary>
        public short SyoninFlag
        {
            // Returns the stored enum as short. A value read here can always be assigned back
            // without throwing, because only defined values are ever stored.
            get { return (short)SyoninFlagEnum; }
            set
            {
                if (Enum.IsDefined(typeof(SearchAppType), (int)value))
                {
                    SyoninFlagEnum = (SearchAppType)value;
                }
                else
                {
                    // The label in this message, 出力する承認区分の選択, is longer than the property's
                    // summary text, so error output names the selection rather than the flag.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
                }
            }
        }
        /// <summary>
        /// <![CDATA[SyoninFlagEnum演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyoninFlagOperator;

        /// <summary>
        /// A plain int criterion with no range check in the setter or in Validate. Any value,
        /// including 0 or a negative number, is stored and turns on Equal the first time.
        /// </summary>
        private int m_KosinUser;
        /// <summary>
        /// 更新担当者
        /// </summary>
        public int KosinUser
        {
            get { return m_KosinUser; }
            set
            {
                // Stores before touching the operator, so the operator is only decided after the
                // value is in place; there is no rejection path here.
                m_KosinUser = value;
                if (KosinUserOperator == WhereQueryOperator.None)
                {
                    KosinUserOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// <![CDATA[KosinUser演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KosinUserOperator;

        /// <summary>
        /// A DateTime range with only From and To exposed; there is no single-value property for
        /// this criterion. The constructor labels it 入力期間, which differs from the 更新日 wording on
        /// the properties.
        /// </summary>
        private DateTimeCondition m_KosinbiCondition;
        /// <summary>
        /// 更新日Condition
        /// </summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition { get { return m_KosinbiCondition; } }
        /// <summary>
        /// 更新日(from)
        /// </summary>
        public DateTime KosinbiFrom
        {
            // Passes the DateTime through unchanged. Whether DateTime.MinValue or a From later
            // than To is treated as unset or invalid is decided by DateTimeCondition.Validate.
            get { return m_KosinbiCondition.From; }
            set { m_KosinbiCondition.From = value; }
        }
        /// <summary>
        /// 更新日(to)
        /// </summary>
        public DateTime KosinbiTo
        {
            get { return m_KosinbiCondition.To; }
            set { m_KosinbiCondition.To = value; }
        }

        /// <summary>
        /// 表示順 値指定用
        /// </summary>
        [XmlIgnore]
        internal SearchOrderType OrderTypeEnum { get; set; }
        /// <summary>
        /// 表示順
        /// </summary>
        public short OrderType
        {
            // No companion operator field exists for ordering, and the getter simply casts back.
            // It returns DEFAULT's numeric value until a setter call succeeds, because the
            // constructor sets DEFAULT.
            get { return (short)OrderTypeEnum; }
            set
            {
                // A nullable is used so that an undefined number becomes null and falls into the
                // switch's default branch. That way one throw covers both undefined and
                // unsupported values.
                SearchOrderType? newVal = null;
                if (Enum.IsDefined(typeof(SearchOrderType), (int)value))
                {
                    newVal = (SearchOrderType)value;
                }
                // Only four members are accepted. A number that IsDefined recognises but that
                // names any other SearchOrderType member still throws, so adding an enum member
                // does not make it selectable here.
                switch (newVal)
                {
                    case SearchOrderType.DEFAULT:
                    case SearchOrderType.SHIRESAKI:
                    case SearchOrderType.SyohinCode:
                    case SearchOrderType.KEISAN:
                        // newVal cannot be null in these cases because null never matches a named
                        // case. Value is read only after one of the four members matched.
                        OrderTypeEnum = newVal.Value;
                        break;
                    default:
                        // Reached both for a null newVal and for a defined but unlisted member.
                        // The message reports the raw short that was passed in, not an enum name.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }
        /// <summary>
        /// 昇順/降順
        /// </summary>
        public bool Direction { get; set; }
        #region "明細必須項目"
        /// <summary>
        /// A date criterion in int form like 仕入日, held under the 明細必須項目 region. Validate checks it
        /// right after the update-date range.
        /// </summary>
        private IntDateCondition m_SeisanbiCondition;
        /// <summary>
        /// 精算日Condition
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition SeisanbiCondition { get { return m_SeisanbiCondition; } }
        /// <summary>
        /// 精算日
        /// </summary>
        public int Seisanbi
        {
            get { return m_SeisanbiCondition.Single_Int; }
            set { m_SeisanbiCondition.Single_Int = value; }
        }
        /// <summary>
        /// 精算日(from)
        /// </summary>
        public int SeisanbiFrom
        {
            get { return m_SeisanbiCondition.From_Int; }
            set { m_SeisanbiCondition.From_Int = value; }
        }
        /// <summary>
        /// 精算日(to)
        /// </summary>
        public int SeisanbiTo
        {
            get { return m_SeisanbiCondition.To_Int; }
            set { m_SeisanbiCondition.To_Int = value; }
        }

        /// <summary>
        /// The first of five parallel category-code conditions, each built with 6 and its own label
        /// (区分1 to 区分5). Validate checks them in number order, so their messages appear in that
        /// order.
        /// </summary>
        private StringCondition m_ShiresakiKubun1Condition;
        /// <summary>
        /// 区分1コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun1Condition { get { return m_ShiresakiKubun1Condition; } }
        /// <summary>
        /// 区分1コード
        /// </summary>
        public string ShiresakiKubun1
        {
            get { return m_ShiresakiKubun1Condition.Single; }
            set { m_ShiresakiKubun1Condition.Single = value; }
        }
        /// <summary>
        /// 区分1コード(from)
        /// </summary>
        public string ShiresakiKubun1From
        {
            get { return m_ShiresakiKubun1Condition.From; }
            set { m_ShiresakiKubun1Condition.From = value; }
        }
        /// <summary>
        /// 区分1コード(to)
        /// </summary>
        public string ShiresakiKubun1To
        {
            get { return m_ShiresakiKubun1Condition.To; }
            set { m_ShiresakiKubun1Condition.To = value; }
        }

        /// <summary>
        /// Independent of the other category conditions. Setting ShiresakiKubun2 leaves the 1, 3, 4
        /// and 5 conditions untouched.
        /// </summary>
        private StringCondition m_ShiresakiKubun2Condition;
        /// <summary>
        /// 区分2コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun2Condition { get { return m_ShiresakiKubun2Condition; } }
        /// <summary>
        /// 区分2コード
        /// </summary>
        public string ShiresakiKubun2
        {
            get { return m_ShiresakiKubun2Condition.Single; }
            set { m_ShiresakiKubun2Condition.Single = value; }
        }
        /// <summary>
        /// 区分2コード(from)
        /// </summary>
        public string ShiresakiKubun2From
        {
            get { return m_ShiresakiKubun2Condition.From; }
            set { m_ShiresakiKubun2Condition.From = value; }
        }
        /// <summary>
        /// 区分2コード(to)
        /// </summary>
        public string ShiresakiKubun2To
        {
            get { return m_ShiresakiKubun2Condition.To; }
            set { m_ShiresakiKubun2Condition.To = value; }
        }

        private StringCondition m_ShiresakiKubun3Condition;
        /// <summary>
        /// 区分3コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun3Condition { get { return m_ShiresakiKubun3Condition; } }
        /// <summary>
        /// 区分3コード
        /// </summary>
        public string ShiresakiKubun3
        {
            get { return m_ShiresakiKubun3Condition.Single; }
            set { m_ShiresakiKubun3Condition.Single = value; }
        }
        /// <summary>
        /// 区分3コード(from)
        /// </summary>
        public string ShiresakiKubun3From
        {
            get { return m_ShiresakiKubun3Condition.From; }
            set { m_ShiresakiKubun3Condition.From = value; }
        }
        /// <summary>
        /// 区分3コード(to)
        /// </summary>
        public string ShiresakiKubun3To
        {
            get { return m_ShiresakiKubun3Condition.To; }
            set { m_ShiresakiKubun3Condition.To = value; }
        }

        private StringCondition m_ShiresakiKubun4Condition;
        /// <summary>
        /// 区分4コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun4Condition { get { return m_ShiresakiKubun4Condition; } }
        /// <summary>
        /// 区分4コード
        /// </summary>
        public string ShiresakiKubun4
        {
            get { return m_ShiresakiKubun4Condition.Single; }
            set { m_ShiresakiKubun4Condition.Single = value; }
        }
        /// <summary>
        /// 区分4コード(from)
        /// </summary>
        public string ShiresakiKubun4From
        {
            get { return m_ShiresakiKubun4Condition.From; }
            set { m_ShiresakiKubun4Condition.From = value; }
        }
        /// <summary>
        /// 区分4コード(to)
        /// </summary>
        public string ShiresakiKubun4To
        {
            get { return m_ShiresakiKubun4Condition.To; }
            set { m_ShiresakiKubun4Condition.To = value; }
        }

        private StringCondition m_ShiresakiKubun5Condition;
        /// <summary>
        /// 区分5コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun5Condition { get { return m_ShiresakiKubun5Condition; } }
        /// <summary>
        /// 区分5コード
        /// </summary>
        public string ShiresakiKubun5
        {
            get { return m_ShiresakiKubun5Condition.Single; }
            set { m_ShiresakiKubun5Condition.Single = value; }
        }
        /// <summary>
        /// 区分5コード(from)
        /// </summary>
        public string ShiresakiKubun5From
        {
            get { return m_ShiresakiKubun5Condition.From; }
            set { m_ShiresakiKubun5Condition.From = value; }
        }
        /// <summary>
        /// 区分5コード(to)
        /// </summary>
        public string ShiresakiKubun5To
        {
            get { return m_ShiresakiKubun5Condition.To; }
            set { m_ShiresakiKubun5Condition.To = value; }
        }

        /// <summary>
        /// Built with 13, like the supplier code. The payee name and payee corporate number that
        /// follow are free text, checked with 16 and 13 respectively.
        /// </summary>
        private StringCondition m_ShiharaisakiCodeCondition;
        /// <summary>
        /// 支払先コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiharaisakiCodeCondition { get { return m_ShiharaisakiCodeCondition; } }
        /// <summary>
        /// 支払先コード
        /// </summary>
        public string ShiharaisakiCode
        {
            get { return m_ShiharaisakiCodeCondition.Single; }
            set { m_ShiharaisakiCodeCondition.Single = value; }
        }
        /// <summary>
        /// 支払先コード(from)
        /// </summary>
        public string ShiharaisakiCodeFrom
        {
            get { return m_ShiharaisakiCodeCondition.From; }
            set { m_ShiharaisakiCodeCondition.From = value; }
        }
        /// <summary>
        /// 支払先コード(to)
        /// </summary>
        public string ShiharaisakiCodeTo
        {
            get { return m_ShiharaisakiCodeCondition.To; }
            set { m_ShiharaisakiCodeCondition.To = value; }
        }

        /// <summary>
        /// Same normalisation as the supplier name: null becomes empty, trailing white space is
        /// trimmed, and Like is set on the first assignment.
        /// </summary>
        private string m_ShiharaisakiMei = string.Empty;
        /// <summary>
        /// 支払先名
        /// </summary>
        public string ShiharaisakiMei
        {
            get { return (m_ShiharaisakiMei ?? string.Empty); }
            set
            {
                m_ShiharaisakiMei = (value ?? string.Empty).TrimEnd();
                if (ShiharaisakiMeiOperator == WhereQueryOperator.None)
                {
                    ShiharaisakiMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[ShiharaisakiMei演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ShiharaisakiMeiOperator;

        /// <summary>
        /// The payee counterpart of ShiresakiHojinBango. It has its own operator field, so its Like
        /// default is set independently of the supplier one.
        /// </summary>
        private string m_ShiharaisakiHojinBango = string.Empty;
        /// <summary>
        /// 支払先法人番号
        /// </summary>
        public string ShiharaisakiHojinBango
        {
            get { return (m_ShiharaisakiHojinBango ?? string.Empty); }
            set
            {
                m_ShiharaisakiHojinBango = (value ?? string.Empty).TrimEnd();
                if (ShiharaisakiHojinBangoOperator == WhereQueryOperator.None)
                {
                    ShiharaisakiHojinBangoOperator = WhereQueryOperator.Like;
                }
            }
        }
        /// <summary>
        /// <![CDATA[ShiharaisakiHojinBango演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ShiharaisakiHojinBangoOperator;

        /// <summary>
        /// Integer number criterion sharing the DennoCondition type with 伝票No. It is constructed
        /// with only the 注文No label.
        /// </summary>
        private DennoCondition m_ChumonNoCondition;
        /// <summary>
        /// 注文NoCondition
        /// </summary>
        [XmlIgnore]
        internal DennoCondition ChumonNoCondition { get { return m_ChumonNoCondition; } }
        /// <summary>
        /// 注文No
        /// </summary>
        public int ChumonNo
        {
            get { return m_ChumonNoCondition.Single; }
            set { m_ChumonNoCondition.Single = value; }
        }
        /// <summary>
        /// 注文No(from)
        /// </summary>
        public int ChumonNoFrom
        {
            get { return m_ChumonNoCondition.From; }
            set { m_ChumonNoCondition.From = value; }
        }
        /// <summary>
        /// 注文No(to)
        /// </summary>
        public int ChumonNoTo
        {
            get { return m_ChumonNoCondition.To; }
            set { m_ChumonNoCondition.To = value; }
        }

        /// <summary>
        /// Built with 6. Like the other code conditions, it has no operator field; any operator is
        /// left to StringCondition itself.
        /// </summary>
        private StringCondition m_SokoCodeCondition;
        /// <summary>
        /// 倉庫コードCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition SokoCodeCondition { get { return m_SokoCodeCondition; } }
        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode
        {
            get { return m_SokoCodeCondition.Single; }
            set { m_SokoCodeCondition.Single = value; }
        }
        /// <summary>
        /// 倉庫コード(from)
        /// </summary>
        public string SokoCodeFrom
        {
            get { return m_SokoCodeCondition.From; }
            set { m_SokoCodeCondition.From = value; }
        }
        /// <summary>
        /// 倉庫コード(to)
        /// </summary>
        public string SokoCodeTo
        {
            get { return m_SokoCodeCondition.To; }
            set { m_SokoCodeCondition.To = value; }
        }

        /// <summary>
        /// The only decimal condition whose first number is zero (decimal.Zero) rather than a
        /// negative value; its neighbours take symmetric negative and positive numbers.
        /// </summary>
        private DecimalCondition m_IrisuCondition;
        /// <summary>
        /// 入数Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition IrisuCondition { get { return m_IrisuCondition; } }
        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu
        {
            // Passes decimals through without rounding. Any scale or range rule lives in
            // DecimalCondition and is applied in Validate, not here.
            get { return m_IrisuCondition.Single; }
            set { m_IrisuCondition.Single = value; }
        }
        /// <summary>
        /// 入数(from)
        /// </summary>
        public decimal IrisuFrom
        {
            get { return m_IrisuCondition.From; }
            set { m_IrisuCondition.From = value; }
        }
        /// <summary>
        /// 入数(to)
        /// </summary>
        public decimal IrisuTo
        {
            get { return m_IrisuCondition.To; }
            set { m_IrisuCondition.To = value; }
        }

        /// <summary>
        /// Constructed with -99999.9999 and 99999.9999, the same upper number as 入数 but with a
        /// negative counterpart.
        /// </summary>
        private DecimalCondition m_HakosuCondition;
        /// <summary>
        /// 箱数Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition HakosuCondition { get { return m_HakosuCondition; } }
        /// <summary>
        /// 箱数
        /// </summary>
        public decimal Hakosu
        {
            get { return m_HakosuCondition.Single; }
            set { m_HakosuCondition.Single = value; }
        }
        /// <summary>
        /// 箱数(from)
        /// </summary>
        public decimal HakosuFrom
        {
            get { return m_HakosuCondition.From; }
            set { m_HakosuCondition.From = value; }
        }
        /// <summary>
        /// 箱数(to)
        /// </summary>
        public decimal HakosuTo
        {
            get { return m_HakosuCondition.To; }
            set { m_HakosuCondition.To = value; }
        }

        /// <summary>
        /// Constructed with ±9999999.9999. Its three properties behave like those of the other
        /// decimal conditions.
        /// </summary>
        private DecimalCondition m_SuryoCondition;
        /// <summary>
        /// 数量Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SuryoCondition { get { return m_SuryoCondition; } }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo
        {
            get { return m_SuryoCondition.Single; }
            set { m_SuryoCondition.Single = value; }
        }
        /// <summary>
        /// 数量(from)
        /// </summary>
        public decimal SuryoFrom
        {
            get { return m_SuryoCondition.From; }
            set { m_SuryoCondition.From = value; }
        }
        /// <summary>
        /// 数量(to)
        /// </summary>
        public decimal SuryoTo
        {
            get { return m_SuryoCondition.To; }
            set { m_SuryoCondition.To = value; }
        }

        /// <summary>
        /// Constructed with ±999999999.9999, two digits wider on each side than 数量.
        /// </summary>
        private DecimalCondition m_TankaCondition;
        /// <summary>
        /// 単価Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition TankaCondition { get { return m_TankaCondition; } }
        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka
        {
            get { return m_TankaCondition.Single; }
            set { m_TankaCondition.Single = value; }
        }
        /// <summary>
        /// 単価(from)
        /// </summary>
        public decimal TankaFrom
        {
            get { return m_TankaCondition.From; }
            set { m_TankaCondition.From = value; }
        }
        /// <summary>
        /// 単価(to)
        /// </summary>
        public decimal TankaTo
        {
            get { return m_TankaCondition.To; }
            set { m_TankaCondition.To = value; }
        }

        /// <summary>
        /// The only decimal condition here whose constructor numbers have no fractional digits
        /// (±9999999999).
        /// </summary>
        private DecimalCondition m_KingakuCondition;
        /// <summary>
        /// 金額Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition KingakuCondition { get { return m_KingakuCondition; } }
        /// <summary>
        /// 金額
        /// </summary>
        public decimal Kingaku
        {
            get { return m_KingakuCondition.Single; }
            set { m_KingakuCondition.Single = value; }
        }
        /// <summary>
        /// 金額(from)
        /// </summary>
        public decimal KingakuFrom
        {
            get { return m_KingakuCondition.From; }
            set { m_KingakuCondition.From = value; }
        }
        /// <summary>
        /// 金額(to)
        /// </summary>
        public decimal KingakuTo
        {
            get { return m_KingakuCondition.To; }
            set { m_KingakuCondition.To = value; }
        }

        /// <summary>
        /// The first of three item conditions, each given ±9999999999.9999. The three 売上／仕入項目
        /// conditions further down are built with the same numbers.
        /// </summary>
        private DecimalCondition m_SyohinKomoku1Condition;
        /// <summary>
        /// 商品項目1Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku1Condition { get { return m_SyohinKomoku1Condition; } }
        /// <summary>
        /// 商品項目1
        /// </summary>
        public decimal SyohinKomoku1
        {
            get { return m_SyohinKomoku1Condition.Single; }
            set { m_SyohinKomoku1Condition.Single = value; }
        }
        /// <summary>
        /// 商品項目1(from)
        /// </summary>
        public decimal SyohinKomoku1From
        {
            get { return m_SyohinKomoku1Condition.From; }
            set { m_SyohinKomoku1Condition.From = value; }
        }
        /// <summary>
        /// 商品項目1(to)
        /// </summary>
        public decimal SyohinKomoku1To
        {
            get { return m_SyohinKomoku1Condition.To; }
            set { m_SyohinKomoku1Condition.To = value; }
        }

        /// <summary>
        /// Separate from SyohinKomoku1 and SyohinKomoku3. Validate checks them in 1, 2, 3 order,
        /// one message line each.
        /// </summary>
        private DecimalCondition m_SyohinKomoku2Condition;
        /// <summary>
        /// 商品項目2Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku2Condition { get { return m_SyohinKomoku2Condition; } }
        /// <summary>
        /// 商品項目2
        /// </summary>
        public decimal SyohinKomoku2
        {
            get { return m_SyohinKomoku2Condition.Single; }
            set { m_SyohinKomoku2Condition.Single = value; }
        }
        /// <summary>
        /// 商品項目2(from)
        /// </summary>
        public decimal SyohinKomoku2From
        {
            get { return m_SyohinKomoku2Condition.From; }
            set { m_SyohinKomoku2Condition.From = value; }
        }
        /// <summary>
        /// 商品項目2(to)
        /// </summary>
        public decimal SyohinKomoku2To
        {
            get { return m_SyohinKomoku2Condition.To; }
            set { m_SyohinKomoku2Condition.To = value; }
        }

        /// <summary>
        /// Last of the three item conditions. It is followed in Validate by the three 売上／仕入項目
        /// checks.
        /// </summary>
        private DecimalCondition m_SyohinKomoku3Condition;
        /// <summary>
        /// 商品項目3Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku3Condition { get { return m_SyohinKomoku3Condition; } }
        /// <summary>
        /// 商品項目3
        /// </summary>
        public decimal SyohinKomoku3
        {
            get { return m_SyohinKomoku3Condition.Single; }
            set { m_SyohinKomoku3Condition.Single = value; }
        }
        /// <summary>
        /// 商品項目3(from)
        /// </summary>
        public decimal SyohinKomoku3From
        {
            get { return m_SyohinKomoku3Condition.From; }
            set { m_SyohinKomoku3Condition.From = value; }
        }
        /// <summary>
        /// 商品項目3(to)
        /// </summary>
        public decimal SyohinKomoku3To
        {
            get { return m_SyohinKomoku3Condition.To; }
            set { m_SyohinKomoku3Condition.To = value; }
        }

        /// <summary>
        /// Shares its constructor numbers with the three 商品項目 conditions. Only the label differs,
        /// 売上／仕入項目1.
        /// </summary>
        private DecimalCondition m_ShireKomoku1Condition;
        /// <summary>
        /// 売上／仕入項目1Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ShireKomoku1Condition { get { return m_ShireKomoku1Condition; } }
        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        public decimal ShireKomoku1
        {
            get { return m_ShireKomoku1Condition.Single; }
            set { m_ShireKomoku1Condition.Single = value; }
        }
        /// <summary>
        /// 売上／仕入項目1(from)
        /// </summary>
        public decimal ShireKomoku1From
        {
            get { return m_ShireKomoku1Condition.From; }
            set { m_ShireKomoku1Condition.From = value; }
        }
        /// <summary>
        /// 売上／仕入項目1(to)
        /// </summary>
        public decimal ShireKomoku1To
        {
            get { return m_ShireKomoku1Condition.To; }
            set { m_ShireKomoku1Condition.To = value; }
        }

        /// <summary>
        /// Independent decimal condition. Its label, 売上／仕入項目2, is what distinguishes its validation
        /// message from the others.
        /// </summary>
        private DecimalCondition m_ShireKomoku2Condition;
        /// <summary>
        /// 売上／仕入項目2Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ShireKomoku2Condition { get { return m_ShireKomoku2Condition; } }
        /// <summary>
        /// 売上／仕入項目2
        /// </summary>
        public decimal ShireKomoku2
        {
            get { return m_ShireKomoku2Condition.Single; }
            set { m_ShireKomoku2Condition.Single = value; }
        }
        /// <summary>
        /// 売上／仕入項目2(from)
        /// </summary>
        public decimal ShireKomoku2From
        {
            get { return m_ShireKomoku2Condition.From; }
            set { m_ShireKomoku2Condition.From = value; }
        }
        /// <summary>
        /// 売上／仕入項目2(to)
        /// </summary>
        public decimal ShireKomoku2To
        {
            get { return m_ShireKomoku2Condition.To; }
            set { m_ShireKomoku2Condition.To = value; }
        }

        /// <summary>
        /// Last of the decimal item criteria. Validate checks it just before 回収（支払）予定日.
        /// </summary>
        private DecimalCondition m_ShireKomoku3Condition;
        /// <summary>
        /// 売上／仕入項目3Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ShireKomoku3Condition { get { return m_ShireKomoku3Condition; } }
        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        public decimal ShireKomoku3
        {
            get { return m_ShireKomoku3Condition.Single; }
            set { m_ShireKomoku3Condition.Single = value; }
        }
        /// <summary>
        /// 売上／仕入項目3(from)
        /// </summary>
        public decimal ShireKomoku3From
        {
            get { return m_ShireKomoku3Condition.From; }
            set { m_ShireKomoku3Condition.From = value; }
        }
        /// <summary>
        /// 売上／仕入項目3(to)
        /// </summary>
        public decimal ShireKomoku3To
        {
            get { return m_ShireKomoku3Condition.To; }
            set { m_ShireKomoku3Condition.To = value; }
        }

        /// <summary>
        /// SearchPaidType selection, stored and guarded like Denku. Validate does not revisit it;
        /// only the setter rejects bad values.
        /// </summary>
        private SearchPaidType m_ShiharaizumiFlagEnum;
        /// <summary>
        /// 支払済フラグ 値直接指定用
        /// </summary>
        [XmlIgnore]
        internal SearchPaidType ShiharaizumiFlagEnum
        {
            get { return m_ShiharaizumiFlagEnum; }
            private set
            {
                // Stores first, then defaults the operator to Equal only while it is still None,
                // matching the other enum-backed criteria.
                m_ShiharaizumiFlagEnum = value;
                if (ShiharaizumiFlagOperator == WhereQueryOperator.None)
                {
                    ShiharaizumiFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 支払済フラグ
        /// </summary>
        public short ShiharaizumiFlag
        {
            // Casts the stored enum to short. Before any assignment this is the enum's default
            // value, with no check on the read side.
            get { return (short)ShiharaizumiFlagEnum; }
            set
            {
                // Values outside SearchPaidType throw TormetoIntegratedException with the label
                // 支払済フラグ.
                if (Enum.IsDefined(typeof(SearchPaidType), (int)value))
                {
                    ShiharaizumiFlagEnum = (SearchPaidType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "支払済フラグ"));
                }
            }
        }
        /// <summary>
        /// <![CDATA[ShiharaizumiFlagEnum演算子]]>
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ShiharaizumiFlagOperator;

        /// <summary>
        /// The third int-form date condition, built with the label 回収（支払）予定日. Validate checks it
        /// after all the decimal item conditions.
        /// </summary>
        private IntDateCondition m_ShiharaiYoteibiCondition;
        /// <summary>
        /// 回収（支払）予定日Condition
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition ShiharaiYoteibiCondition { get { return m_ShiharaiYoteibiCondition; } }
        /// <summary>
        /// 回収（支払）予定日
        /// </summary>
        public int ShiharaiYoteibi
        {
            get { return m_ShiharaiYoteibiCondition.Single_Int; }
            set { m_ShiharaiYoteibiCondition.Single_Int = value; }
        }
        /// <summary>
        /// 回収（支払）予定日(from)
        /// </summary>
        public int ShiharaiYoteibiFrom
        {
            get { return m_ShiharaiYoteibiCondition.From_Int; }
            set { m_ShiharaiYoteibiCondition.From_Int = value; }
        }
        /// <summary>
        /// 回収（支払）予定日(to)
        /// </summary>
        public int ShiharaiYoteibiTo
        {
            get { return m_ShiharaiYoteibiCondition.To_Int; }
            set { m_ShiharaiYoteibiCondition.To_Int = value; }
        }

        /// <summary>
        /// Only a single value is exposed for this condition; it has no From or To property. Its
        /// constructor numbers are ±99.9, with one fractional digit.
        /// </summary>
        private DecimalCondition m_ZeiRitsuCondition;
        /// <summary>
        /// 税率Condition
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ZeiRitsuCondition { get { return m_ZeiRitsuCondition; } }
        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu
        {
            // Writes only the Single member. Because no From or To setter exists in this class, a
            // range on this criterion can only come from code that uses ZeiRitsuCondition
            // directly.
            get { return m_ZeiRitsuCondition.Single; }
            set { m_ZeiRitsuCondition.Single = value; }
        }

        /// <summary>
        /// Integer number criterion built with the label 手配No. Validate checks it second to last,
        /// before ロットNo.
        /// </summary>
        private DennoCondition m_TehaiNoCondition;
        /// <summary>
        /// 手配NoCondition
        /// </summary>
        [XmlIgnore]
        internal DennoCondition TehaiNoCondition { get { return m_TehaiNoCondition; } }
        /// <summary>
        /// 手配No
        /// </summary>
        public int TehaiNo
        {
            get { return m_TehaiNoCondition.Single; }
            set { m_TehaiNoCondition.Single = value; }
        }
        /// <summary>
        /// 手配No(from)
        /// </summary>
        public int TehaiNoFrom
        {
            get { return m_TehaiNoCondition.From; }
            set { m_TehaiNoCondition.From = value; }
        }
        /// <summary>
        /// 手配No(to)
        /// </summary>
        public int TehaiNoTo
        {
            get { return m_TehaiNoCondition.To; }
            set { m_TehaiNoCondition.To = value; }
        }

        /// <summary>
        /// Unlike the other enum-backed fields, this one has no operator companion. Assigning it
        /// never switches an operator on.
        /// </summary>
        private OnOffType m_TaniKubunFlag;
        /// <summary>
        /// 単位区分フラグ 値直接指定用
        /// </summary>
        [XmlIgnore]
        internal OnOffType TaniKubunFlagEnum
        {
            get { return m_TaniKubunFlag; }
            private set
            {
                // Only stores the value. Nothing here marks the criterion as in use, so how
                // TaniKubunFlag takes part in a query is up to the code that reads
                // TaniKubunFlagEnum.
                m_TaniKubunFlag = value;
            }
        }
        /// <summary>
        /// 単位区分フラグ
        /// </summary>
        public short TaniKubunFlag
        {
            get { return (short)TaniKubunFlagEnum; }
            set
            {
                // Accepts only named OnOffType values and otherwise throws with the label 単位区分フラグ,
                // leaving the constructor's Off in place.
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

        /// <summary>
        /// Built with 20, the largest number given to any StringCondition in this class. It is the
        /// last check Validate runs.
        /// </summary>
        private StringCondition m_LotNoCondition;
        /// <summary>
        /// ロットNoCondition
        /// </summary>
        [XmlIgnore]
        internal StringCondition LotNoCondition { get { return m_LotNoCondition; } }
        /// <summary>
        /// ロットNo
        /// </summary>
        public string LotNo
        {
            get { return m_LotNoCondition.Single; }
            set { m_LotNoCondition.Single = value; }
        }
        /// <summary>
        /// ロットNo(from)
        /// </summary>
        public string LotNoFrom
        {
            get { return m_LotNoCondition.From; }
            set { m_LotNoCondition.From = value; }
        }
        /// <summary>
        /// ロットNo(to)
        /// </summary>
        public string LotNoTo
        {
            get { return m_LotNoCondition.To; }
            set { m_LotNoCondition.To = value; }
        }

        /// <summary>
        /// Written only by Validate and returned by GetInvalidMessage. It is empty until Validate
        /// fails, and it is cleared at the start of every Validate call.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion
        #endregion
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputKNSCondition()
        {
            // Every condition object is created here before any property can reach it, because the
            // public accessors dereference these fields without null checks. XmlSerializer runs
            // this parameterless constructor before it assigns properties, so deserialized values
            // land on live objects.
            m_IdCondition = new DenIdCondition(1, int.MaxValue, "ID");
            // IntDateCondition receives only a label. The number-carrying constructors are the
            // ones used for the ID, string and decimal conditions.
            m_ShirebiCondition = new IntDateCondition("仕入日");
            m_DenpyoNoCondition = new DennoCondition("伝票No");
            m_ShiresakiCodeCondition = new StringCondition(13, "仕入先コード");
            m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");
            m_BumonCodeCondition = new StringCondition(6, "部門コード");
            m_TantosyaCodeCondition = new StringCondition(13, "担当者コード");
            m_TekiyoCodeCondition = new StringCondition(6, "摘要コード");
            // The DateTime condition is labelled 入力期間. That label, rather than the 更新日 wording on
            // the properties, is the one passed to the condition.
            m_KosinbiCondition = new DateTimeCondition("入力期間");
            // Sets the ordering through the internal auto-property, bypassing the OrderType
            // setter's switch. DEFAULT is one of its four accepted members anyway.
            OrderTypeEnum = SearchOrderType.DEFAULT;
            // Direction is an auto-property with no check, so the constructor's true is its only
            // default; callers may set false freely.
            Direction = true;
            m_SeisanbiCondition = new IntDateCondition("精算日");
            m_ShiresakiKubun1Condition = new StringCondition(6, "区分1コード");
            m_ShiresakiKubun2Condition = new StringCondition(6, "区分2コード");
            m_ShiresakiKubun3Condition = new StringCondition(6, "区分3コード");
            m_ShiresakiKubun4Condition = new StringCondition(6, "区分4コード");
            m_ShiresakiKubun5Condition = new StringCondition(6, "区分5コード");
            m_ShiharaisakiCodeCondition = new StringCondition(13, "支払先コード");
            m_ChumonNoCondition = new DennoCondition("注文No");
            m_SokoCodeCondition = new StringCondition(6, "倉庫コード");
            // The decimal conditions each receive two numbers and a label. 入数 starts at zero, and
            // 金額 is the only one given whole numbers.
            m_IrisuCondition = new DecimalCondition(decimal.Zero, 99999.9999m, "入数");
            m_HakosuCondition = new DecimalCondition(-99999.9999m, 99999.9999m, "箱数");
            m_SuryoCondition = new DecimalCondition(-9999999.9999m, 9999999.9999m, "数量");
            m_TankaCondition = new DecimalCondition(-999999999.9999m, 999999999.9999m, "単価");
            m_KingakuCondition = new DecimalCondition(-9999999999m, 9999999999m, "金額");
            m_SyohinKomoku1Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目1");
            m_SyohinKomoku2Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目2");
            m_SyohinKomoku3Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目3");
            m_ShireKomoku1Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目1");
            m_ShireKomoku2Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目2");
            m_ShireKomoku3Condition = new DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目3");
            m_ShiharaiYoteibiCondition = new IntDateCondition("回収（支払）予定日");
            // ZeiRitsu gets the narrowest pair, ±99.9, one fractional digit.
            m_ZeiRitsuCondition = new DecimalCondition(-99.9m, 99.9m, "税率");
            m_TehaiNoCondition = new DennoCondition("手配No");
            // Goes through the private setter. That setter touches no operator, so this assignment
            // only fixes the starting flag value at Off.
            TaniKubunFlagEnum = OnOffType.Off;
            m_LotNoCondition = new StringCondition(20, "ロットNo");
        }
        #endregion

        #region "メソッド"
        /// <summary>
        /// <![CDATA[無効となった理由を取得します。]]>
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage()
        {
            // Returns whatever the last Validate call left. Before the first call, or after a call
            // that returned true, this is an empty string.
            return m_InvalidMessage;
        }

        /// <summary>
        /// <![CDATA[抽出条件の入力チェックを行います。]]>
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Collects messages from every check instead of stopping at the first failure. A
            // caller gets one combined report listing all problems at once.
            var errorMessages = new StringBuilder();
            // Cleared first, so a successful run after a failed one does not leave the old message
            // visible through GetInvalidMessage.
            m_InvalidMessage = string.Empty;

            #region "入力チェック"
            // Each condition object validates its own values and supplies its own text. This
            // method only decides whether to append that text and in what order.
            if (!m_IdCondition.Validate())
            {
                // AppendLine adds a line break even when the condition's message is null or empty.
                // One failed check therefore always makes the builder non-empty, and the final
                // length test still reports failure.
                errorMessages.AppendLine(m_IdCondition.GetInvalidMessage());
            }
            if (!m_ShirebiCondition.Validate())
            {
                errorMessages.AppendLine(m_ShirebiCondition.GetInvalidMessage());
            }
            if (!m_DenpyoNoCondition.Validate())
            {
                errorMessages.AppendLine(m_DenpyoNoCondition.GetInvalidMessage());
            }
            if (!m_ShiresakiCodeCondition.Validate())
            {
                errorMessages.AppendLine(m_ShiresakiCodeCondition.GetInvalidMessage());
            }
            // Free-text fields have no condition object, so StringCondition.ValidateString reports
            // a failure by throwing TormetoBEException; the catch turns it into one more message
            // instead of ending the validation.
            try
            {
                // The value is passed twice along with true, 16 and the label. The same argument
                // pattern repeats for every free-text field, varying only the number and label.
                StringCondition.ValidateString(ShiresakiMei, true, ShiresakiMei, 16, "仕入先名");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            try
            {
                // Checked with 13, not 16. Changing the number here changes which inputs throw
                // without affecting the other free-text checks.
                StringCondition.ValidateString(ShiresakiHojinBango, true, ShiresakiHojinBango, 13, "仕入先法人番号");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            if (!m_SyohinCodeCondition.Validate())
            {
                errorMessages.AppendLine(m_SyohinCodeCondition.GetInvalidMessage());
            }
            try
            {
                // Each free-text check has its own try block, so a throw for 商品名 does not skip the
                // 商品名２ and 伝票No2 checks that follow.
                StringCondition.ValidateString(SyohinMei, true, SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            try
            {
                StringCondition.ValidateString(SyohinMei2, true, SyohinMei2, 16, "商品名２");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            try
            {
                // DenpyoNo2 is checked as text here. The int DenpyoNo was already checked earlier
                // through m_DenpyoNoCondition, so the two produce separate messages.
                StringCondition.ValidateString(DenpyoNo2, true, DenpyoNo2, 16, "伝票No2");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            if (!m_ProCodeCondition.Validate())
            {
                errorMessages.AppendLine(m_ProCodeCondition.GetInvalidMessage());
            }
            try
            {
                // Checked immediately after m_ProCodeCondition. A bad project code and a bad
                // project name give two consecutive lines.
                StringCondition.ValidateString(ProMei, true, ProMei, 16, "プロジェクト名");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            try
            {
                // Called unqualified with the value twice and true, but with no number or label.
                // Any message it raises comes entirely from that method.
                ValidateSenpoTantosyaMei(SenpoTantosyaMei, true, SenpoTantosyaMei);
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            if (!m_TantosyaCodeCondition.Validate())
            {
                errorMessages.AppendLine(m_TantosyaCodeCondition.GetInvalidMessage());
            }
            if (!m_BumonCodeCondition.Validate())
            {
                errorMessages.AppendLine(m_BumonCodeCondition.GetInvalidMessage());
            }
            if (!m_TekiyoCodeCondition.Validate())
            {
                errorMessages.AppendLine(m_TekiyoCodeCondition.GetInvalidMessage());
            }
            try
            {
                // Labelled 摘要名 here, separately from the 摘要コード label given to
                // m_TekiyoCodeCondition.
                StringCondition.ValidateString(Tekiyo, true, Tekiyo, 16, "摘要名");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            try
            {
                StringCondition.ValidateString(KikakuKataban, true, KikakuKataban, 16, "規格・型番");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            try
            {
                // Color gets 7 and Size gets 5, the two smallest numbers passed to ValidateString
                // in this method.
                StringCondition.ValidateString(Color, true, Color, 7, "色");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            try
            {
                StringCondition.ValidateString(Size, true, Size, 5, "サイズ");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            try
            {
                StringCondition.ValidateString(Biko, true, Biko, 16, "備考");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            // Enum-backed properties such as Denku, SyoninFlag and ShiharaizumiFlag are not
            // rechecked here, because their setters already throw on undefined values. KosinUser
            // and Direction have no check at all.
            if (!m_KosinbiCondition.Validate())
            {
                errorMessages.AppendLine(m_KosinbiCondition.GetInvalidMessage());
            }
            if (!m_SeisanbiCondition.Validate())
            {
                errorMessages.AppendLine(m_SeisanbiCondition.GetInvalidMessage());
            }
            // The five category checks run consecutively. With 区分2 and 区分4 both invalid, their
            // messages appear in that order.
            if (!m_ShiresakiKubun1Condition.Validate())
            {
                errorMessages.AppendLine(m_ShiresakiKubun1Condition.GetInvalidMessage());
            }
            if (!m_ShiresakiKubun2Condition.Validate())
            {
                errorMessages.AppendLine(m_ShiresakiKubun2Condition.GetInvalidMessage());
            }
            if (!m_ShiresakiKubun3Condition.Validate())
            {
                errorMessages.AppendLine(m_ShiresakiKubun3Condition.GetInvalidMessage());
            }
            if (!m_ShiresakiKubun4Condition.Validate())
            {
                errorMessages.AppendLine(m_ShiresakiKubun4Condition.GetInvalidMessage());
            }
            if (!m_ShiresakiKubun5Condition.Validate())
            {
                errorMessages.AppendLine(m_ShiresakiKubun5Condition.GetInvalidMessage());
            }
            if (!m_ShiharaisakiCodeCondition.Validate())
            {
                errorMessages.AppendLine(m_ShiharaisakiCodeCondition.GetInvalidMessage());
            }
            try
            {
                StringCondition.ValidateString(ShiharaisakiMei, true, ShiharaisakiMei, 16, "支払先名");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            try
            {
                StringCondition.ValidateString(ShiharaisakiHojinBango, true, ShiharaisakiHojinBango, 13, "支払先法人番号");
            }
            catch (TormetoBEException ex1)
            {
                errorMessages.AppendLine(ex1.Message);
            }
            // From here the checks follow the order of the fields under 明細必須項目: order number,
            // warehouse, then the decimal conditions.
            if (!m_ChumonNoCondition.Validate())
            {
                errorMessages.AppendLine(m_ChumonNoCondition.GetInvalidMessage());
            }
            if (!m_SokoCodeCondition.Validate())
            {
                errorMessages.AppendLine(m_SokoCodeCondition.GetInvalidMessage());
            }
            // Each decimal condition validates against the numbers given in the constructor.
            // Changing a limit means changing the constructor call, not this check.
            if (!m_IrisuCondition.Validate())
            {
                errorMessages.AppendLine(m_IrisuCondition.GetInvalidMessage());
            }
            if (!m_HakosuCondition.Validate())
            {
                errorMessages.AppendLine(m_HakosuCondition.GetInvalidMessage());
            }
            if (!m_SuryoCondition.Validate())
            {
                errorMessages.AppendLine(m_SuryoCondition.GetInvalidMessage());
            }
            if (!m_TankaCondition.Validate())
            {
                errorMessages.AppendLine(m_TankaCondition.GetInvalidMessage());
            }
            if (!m_KingakuCondition.Validate())
            {
                errorMessages.AppendLine(m_KingakuCondition.GetInvalidMessage());
            }
            if (!m_SyohinKomoku1Condition.Validate())
            {
                errorMessages.AppendLine(m_SyohinKomoku1Condition.GetInvalidMessage());
            }
            if (!m_SyohinKomoku2Condition.Validate())
            {
                errorMessages.AppendLine(m_SyohinKomoku2Condition.GetInvalidMessage());
            }
            if (!m_SyohinKomoku3Condition.Validate())
            {
                errorMessages.AppendLine(m_SyohinKomoku3Condition.GetInvalidMessage());
            }
            if (!m_ShireKomoku1Condition.Validate())
            {
                errorMessages.AppendLine(m_ShireKomoku1Condition.GetInvalidMessage());
            }
            if (!m_ShireKomoku2Condition.Validate())
            {
                errorMessages.AppendLine(m_ShireKomoku2Condition.GetInvalidMessage());
            }
            if (!m_ShireKomoku3Condition.Validate())
            {
                errorMessages.AppendLine(m_ShireKomoku3Condition.GetInvalidMessage());
            }
            if (!m_ShiharaiYoteibiCondition.Validate())
            {
                errorMessages.AppendLine(m_ShiharaiYoteibiCondition.GetInvalidMessage());
            }
            // ZeiRitsu only ever has a Single value set from this class, so any failure here comes
            // from that single value.
            if (!m_ZeiRitsuCondition.Validate())
            {
                errorMessages.AppendLine(m_ZeiRitsuCondition.GetInvalidMessage());
            }
            if (!m_TehaiNoCondition.Validate())
            {
                errorMessages.AppendLine(m_TehaiNoCondition.GetInvalidMessage());
            }
            // The last check. Anything added after it will append its message after the lot
            // number's.
            if (!m_LotNoCondition.Validate())
            {
                errorMessages.AppendLine(m_LotNoCondition.GetInvalidMessage());
            }
            #endregion

            // Length is the only success test. With two failures the result is two messages each
            // followed by a line break, and the method returns false.
            if (0 < errorMessages.Length)
            {
                // The stored text keeps its trailing line break from AppendLine. Callers that
                // display it may see an empty last line.
                m_InvalidMessage = errorMessages.ToString();
                return false;
            }
            else
            {
                // Reached only when no check appended anything. m_InvalidMessage stays empty
                // because it was cleared at the start of the call.
                return true;
            }
        }
        #endregion
    }
}
