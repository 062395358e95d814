/*
 * Gathers search criteria for order-entry records and checks them before they are used. Code, date
 * and number fields each keep a single value and a From/To range inside a condition object that
 * the constructor creates. Free-text fields keep a trimmed string and an internal
 * WhereQueryOperator, which turns into Like on the first assignment. Flag fields accept a short,
 * test it against an enum and throw TormetoIntegratedException when it is not allowed. Validate
 * runs every check, gathers all failures into one text and returns false if there are any, and
 * GetInvalidMessage returns that text. Validate resets the text on each run, so it is current only
 * after a Validate call.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using BusinessDatas = TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 発注入力クラス
    /// <para>発注入力データの条件検索に使用します。</para>
    /// </summary>
    [Serializable]
    public class BEInputHACCondition : BusinessEntityBase, IBusinessEntityBase
    {

        #region 発注入力条件

        #region ID

        /// <summary>
        /// Gives other code in the assembly the DenIdCondition that Id, IdFrom and IdTo read and
        /// write. Like every internal member marked XmlIgnore here, it is left out when
        /// XmlSerializer writes the object, so XML holds only the public values and never these
        /// accessors.
        /// </summary>
        [XmlIgnore]
        internal DenIdCondition IdCondition
        {
            get { return m_IdCondition; }
        }
        /// <summary>
        /// ＩＤ
        /// </summary>
        public int Id
        {
            // Only forwards to the Single slot of m_IdCondition. Any link between Single and the
            // From/To range, such as one clearing the other, is handled inside DenIdCondition and
            // not in this class.
            get { return m_IdCondition.Single; }
            set { m_IdCondition.Single = value; }
        }
        /// <summary>
        /// ＩＤ(範囲指定:以上)
        /// </summary>
        public int IdFrom
        {
            // Lower end of the ID range. It is stored in the same condition object as Id and IdTo,
            // so all three are checked together when Validate calls m_IdCondition.Validate.
            get { return m_IdCondition.From; }
            set { m_IdCondition.From = value; }
        }
        /// <summary>
        /// ＩＤ(範囲指定:以下)
        /// </summary>
        public int IdTo
        {
            get { return m_IdCondition.To; }
            set { m_IdCondition.To = value; }
        }
        /// <summary>
        /// Assigned only in the constructor, and never replaced afterwards. Every forwarding
        /// property of the ID group assumes it is already set.
        /// </summary>
        private DenIdCondition m_IdCondition;

        #endregion

        #region 発注日

        /// <summary>
        /// The order date is kept in an IntDateCondition, so it passes through Single_Int, From_Int
        /// and To_Int as an int and not as a DateTime. KosinbiCondition below is the DateTime-based
        /// one.
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition HachubiCondition
        {
            get { return m_HachubiCondition; }
        }
        /// <summary>
        /// 発注日
        /// </summary>
        public int Hachubi
        {
            // Reads and writes Single_Int. The conversion between the int value and a date, if
            // there is one, belongs to IntDateCondition.
            get { return m_HachubiCondition.Single_Int; }
            set { m_HachubiCondition.Single_Int = value; }
        }
        /// <summary>
        /// 発注日(範囲指定:以上)
        /// </summary>
        public int HachubiFrom
        {
            get { return m_HachubiCondition.From_Int; }
            set { m_HachubiCondition.From_Int = value; }
        }
        /// <summary>
        /// 発注日(範囲指定:以下)
        /// </summary>
        public int HachubiTo
        {
            get { return m_HachubiCondition.To_Int; }
            set { m_HachubiCondition.To_Int = value; }
        }
        /// <summary>
        /// Created with only the text "発注日"; unlike the ID and code conditions, no other
        /// constructor arguments are given.
        /// </summary>
        private IntDateCondition m_HachubiCondition;

        #endregion

        #region 注文No

        /// <summary>
        /// Int-valued order-number condition. ChumonNo2 further down is a separate free-text string
        /// with its own operator, and neither one writes to the other.
        /// </summary>
        [XmlIgnore]
        internal DennoCondition ChumonNoCondition
        {
            get { return m_ChumonNoCondition; }
        }
        /// <summary>
        /// 注文No
        /// </summary>
        public int ChumonNo
        {
            // Forwards to DennoCondition.Single. Validate reports this group through
            // m_ChumonNoCondition.GetInvalidMessage when its Validate returns false.
            get { return m_ChumonNoCondition.Single; }
            set { m_ChumonNoCondition.Single = value; }
        }
        /// <summary>
        /// 注文No(範囲指定:以上)
        /// </summary>
        public int ChumonNoFrom
        {
            get { return m_ChumonNoCondition.From; }
            set { m_ChumonNoCondition.From = value; }
        }
        /// <summary>
        /// 注文No(範囲指定:以下)
        /// </summary>
        public int ChumonNoTo
        {
            get { return m_ChumonNoCondition.To; }
            set { m_ChumonNoCondition.To = value; }
        }
        private DennoCondition m_ChumonNoCondition;

        #endregion

        #region 発注先

        /// <summary>
        /// Code condition for the supplier. The constructor passes 13 to this StringCondition. The
        /// supplier name and corporate number next to it are plain strings checked in Validate by
        /// StringCondition.ValidateString and not by a condition object.
        /// </summary>
        [XmlIgnore]
        internal StringCondition HachusakiCodeCondition
        {
            get { return m_HachusakiCodeCondition; }
        }
        /// <summary>
        /// 発注先コード
        /// </summary>
        public string HachusakiCode
        {
            // Forwards to StringCondition.Single with no trimming or null handling here, unlike
            // the free-text setters in this class; any such handling sits in StringCondition.
            get { return m_HachusakiCodeCondition.Single; }
            set { m_HachusakiCodeCondition.Single = value; }
        }
        /// <summary>
        /// 発注先コード(範囲指定:以上)
        /// </summary>
        public string HachusakiCodeFrom
        {
            get { return m_HachusakiCodeCondition.From; }
            set { m_HachusakiCodeCondition.From = value; }
        }
        /// <summary>
        /// 発注先コード(範囲指定:以下)
        /// </summary>
        public string HachusakiCodeTo
        {
            get { return m_HachusakiCodeCondition.To; }
            set { m_HachusakiCodeCondition.To = value; }
        }
        /// <summary>
        /// The correlation rule at the end of Validate does not read this condition; it reads only
        /// the two direct-ship code conditions.
        /// </summary>
        private StringCondition m_HachusakiCodeCondition;
        /// <summary>
        /// 発注先名
        /// </summary>
        public string HachusakiMei
        {
            // Never returns null: a null backing field is read as string.Empty. The ValidateString
            // call in Validate therefore always receives a string.
            get { return this.m_HachusakiMei ?? string.Empty; }
            set
            {
                // Null becomes empty, and only trailing whitespace is removed. Example: " ABC  "
                // is stored as " ABC". A value of only spaces becomes "", so checks that test for
                // an empty string treat it as not given.
                m_HachusakiMei = (value ?? string.Empty).TrimEnd();
                // Moves the operator to Like only while it is still None. If other code in the
                // assembly has already chosen an operator, later assignments keep it. Assigning ""
                // still moves None to Like, so the operator alone does not show that text was
                // given.
                if (HachusakiMeiOperator == WhereQueryOperator.None) { HachusakiMeiOperator = WhereQueryOperator.Like; }
            }
        }
        /// <summary>
        /// None is the starting value and marks the field as not yet assigned. The field is
        /// internal, so other code in the assembly can set it directly.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator HachusakiMeiOperator = WhereQueryOperator.None;
        /// <summary>
        /// Starts as empty, which matches what the getter returns for an unset value.
        /// </summary>
        private string m_HachusakiMei = string.Empty;
        /// <summary>
        /// 発注先法人番号
        /// </summary>
        public string HachusakiHojinBango
        {
            // The corporate number is handled like the names: a trimmed string with a Like
            // default. Validate passes 13 for it, not the 16 used for names.
            get { return this.m_HachusakiHojinBango ?? string.Empty; }
            set
            {
                m_HachusakiHojinBango = (value ?? string.Empty).TrimEnd();
                // The same None-to-Like rule as the supplier name, but with its own operator
                // field, so the name and the number can carry different operators.
                if (HachusakiHojinBangoOperator == WhereQueryOperator.None) { HachusakiHojinBangoOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator HachusakiHojinBangoOperator = WhereQueryOperator.None;
        private string m_HachusakiHojinBango = string.Empty;

        #endregion

        #region 商品

        /// <summary>
        /// Product code condition. The constructor passes 13, the same figure as the supplier,
        /// person-in-charge and direct-ship code conditions.
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            get { return m_SyohinCodeCondition; }
        }
        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode
        {
            // Forwards to the condition's Single value; SyohinCodeFrom and SyohinCodeTo below fill
            // the range slots of the same object.
            get { return m_SyohinCodeCondition.Single; }
            set { m_SyohinCodeCondition.Single = value; }
        }
        /// <summary>
        /// 商品コード(範囲指定:以上)
        /// </summary>
        public string SyohinCodeFrom
        {
            get { return m_SyohinCodeCondition.From; }
            set { m_SyohinCodeCondition.From = value; }
        }
        /// <summary>
        /// 商品コード(範囲指定:以下)
        /// </summary>
        public string SyohinCodeTo
        {
            get { return m_SyohinCodeCondition.To; }
            set { m_SyohinCodeCondition.To = value; }
        }
        private StringCondition m_SyohinCodeCondition;
        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei
        {
            // Written with a conditional instead of ??, but the result is the same: a null field
            // reads as string.Empty.
            get { return (this.m_SyohinMei != null) ? this.m_SyohinMei : string.Empty; }
            set
            {
                // The same trim rule as the other text fields: a value with only trailing spaces
                // ends up shorter before ValidateString sees it in Validate.
                m_SyohinMei = (value ?? string.Empty).TrimEnd();
                if (SyohinMeiOperator == WhereQueryOperator.None) { SyohinMeiOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator = WhereQueryOperator.None;
        /// <summary>
        /// Product-name backing field. Only the setter above writes it after construction.
        /// </summary>
        private string m_SyohinMei = string.Empty;
        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2
        {
            // Second product-name filter, with its own value and its own operator. Setting
            // SyohinMei never touches SyohinMei2, so the two can be used together or apart.
            get { return (this.m_SyohinMei2 != null) ? this.m_SyohinMei2 : string.Empty; }
            set
            {
                m_SyohinMei2 = (value ?? string.Empty).TrimEnd();
                // Has its own operator, so a first assignment here moves only SyohinMei2Operator
                // off None.
                if (SyohinMei2Operator == WhereQueryOperator.None) { SyohinMei2Operator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator SyohinMei2Operator = WhereQueryOperator.None;
        private string m_SyohinMei2 = string.Empty;
        /// <summary>
        /// 注文No2
        /// </summary>
        public string ChumonNo2
        {
            // A string order-number filter that is separate from the int ChumonNo condition. It is
            // trimmed and defaults to Like like the name fields, and Validate checks it with 16
            // and the label "注文No2".
            get { return (this.m_ChumonNo2 != null) ? this.m_ChumonNo2 : string.Empty; }
            set
            {
                m_ChumonNo2 = (value ?? string.Empty).TrimEnd();
                // The Like default is what separates this field from ChumonNo, whose operator is
                // managed inside DennoCondition.
                if (ChumonNo2Operator == WhereQueryOperator.None) { ChumonNo2Operator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator ChumonNo2Operator = WhereQueryOperator.None;
        private string m_ChumonNo2 = string.Empty;

        #endregion

        #region プロジェクト

        /// <summary>
        /// Project code condition, built with 16, a larger figure than the other code conditions,
        /// which use 13 or 6.
        /// </summary>
        [XmlIgnore]
        internal StringCondition ProCodeCondition
        {
            get { return m_ProCodeCondition; }
        }
        /// <summary>
        /// プロジェクトコード
        /// </summary>
        public string ProCode
        {
            // Forwards to the project code condition, which Validate checks through
            // m_ProCodeCondition.Validate.
            get { return m_ProCodeCondition.Single; }
            set { m_ProCodeCondition.Single = value; }
        }
        /// <summary>
        /// プロジェクトコード(範囲指定:以上)
        /// </summary>
        public string ProCodeFrom
        {
            get { return m_ProCodeCondition.From; }
            set { m_ProCodeCondition.From = value; }
        }
        /// <summary>
        /// プロジェクトコード(範囲指定:以下)
        /// </summary>
        public string ProCodeTo
        {
            get { return m_ProCodeCondition.To; }
            set { m_ProCodeCondition.To = value; }
        }
        private StringCondition m_ProCodeCondition;
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProMei
        {
            // Project name; it is read through this getter in Validate, so a null field still
            // reaches ValidateString as "".
            get { return (this.m_ProMei != null) ? this.m_ProMei : string.Empty; }
            set
            {
                // The trailing-space trim and the None-to-Like default apply here in the same way
                // as for the other name fields.
                m_ProMei = (value ?? string.Empty).TrimEnd();
                if (ProMeiOperator == WhereQueryOperator.None) { ProMeiOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator ProMeiOperator = WhereQueryOperator.None;
        private string m_ProMei = string.Empty;

        #endregion

        #region 担当者

        /// <summary>
        /// 先方担当者名
        /// </summary>
        public string SenpoTantosyaMei
        {
            // Counterparty contact name. Unlike the other text fields, Validate checks it with
            // BEInputCondition.ValidateSenpoTantosyaMei and gives no figure here, so the limit
            // lives in that method.
            get { return (this.m_SenpoTantosyaMei != null) ? this.m_SenpoTantosyaMei : string.Empty; }
            set
            {
                m_SenpoTantosyaMei = (value ?? string.Empty).TrimEnd();
                // The operator default is the same as for the other names; only the validation
                // path is different.
                if (SenpoTantosyaMeiOperator == WhereQueryOperator.None) { SenpoTantosyaMeiOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator SenpoTantosyaMeiOperator = WhereQueryOperator.None;
        private string m_SenpoTantosyaMei = string.Empty;
        /// <summary>
        /// Person-in-charge code condition, built with 13. It sits in the same region as the
        /// counterparty contact name but shares no state with it.
        /// </summary>
        [XmlIgnore]
        internal StringCondition TantosyaCodeCondition
        {
            get { return m_TantosyaCodeCondition; }
        }
        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCode
        {
            // Forwards to the person-in-charge condition's Single value.
            get { return m_TantosyaCodeCondition.Single; }
            set { m_TantosyaCodeCondition.Single = value; }
        }
        /// <summary>
        /// 担当者コード(範囲指定:以上)
        /// </summary>
        public string TantosyaCodeFrom
        {
            get { return m_TantosyaCodeCondition.From; }
            set { m_TantosyaCodeCondition.From = value; }
        }
        /// <summary>
        /// 担当者コード(範囲指定:以下)
        /// </summary>
        public string TantosyaCodeTo
        {
            get { return m_TantosyaCodeCondition.To; }
            set { m_TantosyaCodeCondition.To = value; }
        }
        private StringCondition m_TantosyaCodeCondition;

        #endregion

        #region 摘要

        /// <summary>
        /// 部門コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition BumonCodeCondition
        {
            // Department code condition, built with 6. It lives in the 摘要 region but is validated
            // on its own, just before the summary code.
            get { return m_BumonCodeCondition; }
        }
        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode
        {
            get { return m_BumonCodeCondition.Single; }
            // Forwards to the department condition's Single value; BumonCodeFrom and BumonCodeTo
            // below set its range.
            set { m_BumonCodeCondition.Single = value; }
        }
        /// <summary>
        /// 部門コード(範囲指定:以上)
        /// </summary>
        public string BumonCodeFrom
        {
            get { return m_BumonCodeCondition.From; }
            set { m_BumonCodeCondition.From = value; }
        }
        /// <summary>
        /// 部門コード(範囲指定:以下)
        /// </summary>
        public string BumonCodeTo
        {
            get { return m_BumonCodeCondition.To; }
            set { m_BumonCodeCondition.To = value; }
        }
        private StringCondition m_BumonCodeCondition;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TekiyoCodeCondition
        {
            // Summary code condition, built with 6. The summary text Tekiyo below is a separate
            // free-text field with its own operator.
            get { return m_TekiyoCodeCondition; }
        }
        /// <summary>
        /// 摘要コード
        /// </summary>
        public string TekiyoCode
        {
            get { return m_TekiyoCodeCondition.Single; }
            // Forwards to the summary code condition's Single value.
            set { m_TekiyoCodeCondition.Single = value; }
        }
        /// <summary>
        /// 摘要コード(範囲指定:以上)
        /// </summary>
        public string TekiyoCodeFrom
        {
            get { return m_TekiyoCodeCondition.From; }
            set { m_TekiyoCodeCondition.From = value; }
        }
        /// <summary>
        /// 摘要コード(範囲指定:以下)
        /// </summary>
        public string TekiyoCodeTo
        {
            get { return m_TekiyoCodeCondition.To; }
            set { m_TekiyoCodeCondition.To = value; }
        }
        private StringCondition m_TekiyoCodeCondition;
        /// <summary>
        /// 摘要名
        /// </summary>
        public string Tekiyo
        {
            // Summary text. Validate checks it with 16 and the label "摘要名".
            get { return (this.m_Tekiyo != null) ? this.m_Tekiyo : string.Empty; }
            set
            {
                m_Tekiyo = (value ?? string.Empty).TrimEnd();
                // Each free-text field keeps its own operator, so setting Tekiyo leaves
                // TekiyoCodeCondition unchanged.
                if (TekiyoOperator == WhereQueryOperator.None) { TekiyoOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator TekiyoOperator = WhereQueryOperator.None;
        private string m_Tekiyo = string.Empty;

        /// <summary>
        /// 規格・型番
        /// </summary>
        public string KikakuKataban
        {
            // Spec or model-number text, checked in Validate with 16.
            get { return m_KikakuKataban ?? string.Empty; }
            set
            {
                m_KikakuKataban = (value ?? string.Empty).TrimEnd();
                // The same None-to-Like default as the other free-text fields.
                if (KikakuKatabanOperator == WhereQueryOperator.None) { KikakuKatabanOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator KikakuKatabanOperator = WhereQueryOperator.None;
        private string m_KikakuKataban = string.Empty;
        /// <summary>
        /// 色
        /// </summary>
        public string Color
        {
            // Color text. Validate passes 7 here rather than 16, so this field is checked against
            // a smaller figure than the names.
            get { return m_Color ?? string.Empty; }
            set
            {
                m_Color = (value ?? string.Empty).TrimEnd();
                if (ColorOperator == WhereQueryOperator.None) { ColorOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator ColorOperator = WhereQueryOperator.None;
        private string m_Color = string.Empty;
        /// <summary>
        /// サイズ
        /// </summary>
        public string Size
        {
            // Size text. Validate passes 5, the smallest figure given for any free-text field.
            get { return m_Size ?? string.Empty; }
            set
            {
                m_Size = (value ?? string.Empty).TrimEnd();
                if (SizeOperator == WhereQueryOperator.None) { SizeOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator SizeOperator = WhereQueryOperator.None;
        private string m_Size = string.Empty;
        /// <summary>
        /// 備考
        /// </summary>
        public string Biko
        {
            // Remarks text, checked with 16 like the name fields.
            get { return m_Biko ?? string.Empty; }
            set
            {
                m_Biko = (value ?? string.Empty).TrimEnd();
                // Its own operator; the remarks filter does not affect the summary or spec
                // operators.
                if (BikoOperator == WhereQueryOperator.None) { BikoOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator BikoOperator = WhereQueryOperator.None;
        private string m_Biko = string.Empty;

        #endregion

        /// <summary>
        /// フセン伝票のみ
        /// </summary>
        [XmlIgnore]
        internal BusinessDatas.OnOffType FusenCommentFlagEnum
        {
            // Internal enum view of the sticky-note flag. Its setter is private, so from outside
            // the class the value changes only through the short property below, which checks it
            // first.
            get { return m_FusenCommentFlag; }
            private set
            {
                m_FusenCommentFlag = value;
                // Unlike the text fields, flags move from None to Equal. Until a value is assigned
                // the operator stays None, even though the getter already reports the enum's zero
                // value.
                if (FusenCommentFlagOperator == WhereQueryOperator.None) { FusenCommentFlagOperator = WhereQueryOperator.Equal; }
            }
        }
        /// <summary>
        /// フセン伝票のみ
        /// </summary>
        public short FusenCommentFlag
        {
            // Returns the enum cast to short. The constructor never assigns m_FusenCommentFlag, so
            // before any assignment this reads as 0.
            get { return (short)FusenCommentFlagEnum; }
            set
            {
                // The value is widened to int because Enum.IsDefined checks against the enum's
                // declared values. Undefined numbers throw TormetoIntegratedException, and the
                // stored flag and its operator stay unchanged.
                if (Enum.IsDefined(typeof(BusinessDatas.OnOffType), (int)value))
                {
                    FusenCommentFlagEnum = (BusinessDatas.OnOffType)value;
                    return;
                }
                // The message fills '{0}' with the rejected short and {1} with the label, the same
                // format the other flag setters and OrderType use.
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "フセン伝票のみ"));
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator FusenCommentFlagOperator = WhereQueryOperator.None;
        /// <summary>
        /// Not set in the constructor; it holds the default value of OnOffType until the public
        /// setter is used.
        /// </summary>
        private BusinessDatas.OnOffType m_FusenCommentFlag;

        /// <summary>
        /// 出力する承認区分の選択
        /// </summary>
        [XmlIgnore]
        internal BEInputCondition.SearchAppType SyoninFlagEnum
        {
            // Approval-type filter that uses the SearchAppType enum declared on BEInputCondition,
            // so the allowed values come from that type, not from this class.
            get { return m_SyoninFlag; }
            private set
            {
                m_SyoninFlag = value;
                // The Equal default is applied once, by the first accepted value; later values
                // leave the operator as it is.
                if (SyoninFlagOperator == WhereQueryOperator.None) { SyoninFlagOperator = WhereQueryOperator.Equal; }
            }
        }
        /// <summary>
        /// 出力する承認区分の選択
        /// </summary>
        public short SyoninFlag
        {
            get { return (short)SyoninFlagEnum; }
            set
            {
                // Same defined-value check as FusenCommentFlag. XmlSerializer writes and reads the
                // public short, so an undefined number in the XML makes this setter throw while
                // the object is being read.
                if (Enum.IsDefined(typeof(BEInputCondition.SearchAppType), (int)value))
                {
                    SyoninFlagEnum = (BEInputCondition.SearchAppType)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator SyoninFlagOperator = WhereQueryOperator.None;
        /// <summary>
        /// Default SearchAppType value until the public setter accepts a value.
        /// </summary>
        private BEInputCondition.SearchAppType m_SyoninFlag;

        /// <summary>
        /// 更新者ID
        /// </summary>
        public int KosinUser
        {
            // Updater ID filter. Any int is accepted, zero included, and Validate has no check for
            // this field; the first assignment moves the operator to Equal.
            get { return m_KosinUser; }
            set
            {
                m_KosinUser = value;
                // The Equal default is applied even when the assigned value is 0, so setting 0
                // explicitly differs from never setting it.
                if (KosinUserOperator == WhereQueryOperator.None) { KosinUserOperator = WhereQueryOperator.Equal; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator KosinUserOperator = WhereQueryOperator.None;
        private int m_KosinUser;
        /// <summary>
        /// Input-period condition based on DateTime. Only From and To are public here; no
        /// single-value property exists for this field.
        /// </summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition
        {
            get { return m_KosinbiCondition; }
        }
        /// <summary>
        /// 入力期間(以上)
        /// </summary>
        public DateTime KosinbiFrom
        {
            // Forwards to DateTimeCondition.From. The pair is checked together by
            // m_KosinbiCondition.Validate, which Validate calls under the label 入力期間.
            get { return m_KosinbiCondition.From; }
            set { m_KosinbiCondition.From = value; }
        }
        /// <summary>
        /// 入力期間(以下)
        /// </summary>
        public DateTime KosinbiTo
        {
            get { return m_KosinbiCondition.To; }
            set { m_KosinbiCondition.To = value; }
        }
        private DateTimeCondition m_KosinbiCondition;

        /// <summary>
        /// 表示順
        /// </summary>
        [XmlIgnore]
        internal BEInputCondition.SearchOrderType OrderTypeEnum
        {
            // Auto-property with an internal setter. Code in the assembly can assign any
            // SearchOrderType member here directly; only the public OrderType setter applies the
            // four-member check. The constructor starts it at DenpyoDate.
            get; set;
        }
        /// <summary>
        /// 表示順
        /// </summary>
        public short OrderType
        {
            // Returns the number of the current order type, which is DenpyoDate's value until
            // OrderType is set.
            get { return (short)OrderTypeEnum; }
            set
            {
                // The short is cast before it is checked, so any value converts. Only the four
                // listed members are accepted. Other members of SearchOrderType, and values that
                // name no member, throw TormetoIntegratedException, and OrderTypeEnum keeps its
                // previous value.
                var searchOrderType = (BEInputCondition.SearchOrderType)value;
                switch (searchOrderType)
                {
                    case BEInputCondition.SearchOrderType.DenpyoDate:
                    case BEInputCondition.SearchOrderType.ChokusosakiCode:
                    case BEInputCondition.SearchOrderType.HachLastDate:
                    case BEInputCondition.SearchOrderType.SyoriDate:
                        OrderTypeEnum = searchOrderType;
                        break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }
        /// <summary>
        /// 昇順指定フラグ
        /// </summary>
        public bool Direction { get; set; } = true;

        /// <summary>
        /// 納期
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition NokiCondition
        {
            // Delivery-date condition; like HachubiCondition it is an IntDateCondition, so it is
            // used through the _Int accessors.
            get { return m_NokiCondition; }
        }
        /// <summary>
        /// 納期
        /// </summary>
        public int Noki
        {
            get { return m_NokiCondition.Single_Int; }
            // Forwards to Single_Int of the delivery-date condition.
            set { m_NokiCondition.Single_Int = value; }
        }
        /// <summary>
        /// 納期(範囲指定:以上)
        /// </summary>
        public int NokiFrom
        {
            get { return m_NokiCondition.From_Int; }
            set { m_NokiCondition.From_Int = value; }
        }
        /// <summary>
        /// 納期(範囲指定:以下)
        /// </summary>
        public int NokiTo
        {
            get { return m_NokiCondition.To_Int; }
            set { m_NokiCondition.To_Int = value; }
        }
        private IntDateCondition m_NokiCondition;
        /// <summary>
        /// 区分1コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun1Condition
        {
            // First of five classification-code conditions. Each is its own StringCondition built
            // with 6, and Validate checks them in order 1 to 5, so their errors come out in that
            // order.
            get { return m_ShiresakiKubun1Condition; }
        }
        /// <summary>
        /// 区分1コード
        /// </summary>
        public string ShiresakiKubun1
        {
            get { return m_ShiresakiKubun1Condition.Single; }
            set { m_ShiresakiKubun1Condition.Single = value; }
        }
        /// <summary>
        /// 区分1コード(範囲指定:以上)
        /// </summary>
        public string ShiresakiKubun1From
        {
            get { return m_ShiresakiKubun1Condition.From; }
            set { m_ShiresakiKubun1Condition.From = value; }
        }
        /// <summary>
        /// 区分1コード(範囲指定:以下)
        /// </summary>
        public string ShiresakiKubun1To
        {
            get { return m_ShiresakiKubun1Condition.To; }
            set { m_ShiresakiKubun1Condition.To = value; }
        }
        private StringCondition m_ShiresakiKubun1Condition;
        /// <summary>
        /// 区分2コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun2Condition
        {
            // Second classification code, with no state shared with the first; a range on Kubun2
            // does not narrow Kubun1.
            get { return m_ShiresakiKubun2Condition; }
        }
        /// <summary>
        /// 区分2コード
        /// </summary>
        public string ShiresakiKubun2
        {
            get { return m_ShiresakiKubun2Condition.Single; }
            set { m_ShiresakiKubun2Condition.Single = value; }
        }
        /// <summary>
        /// 区分2コード(範囲指定:以上)
        /// </summary>
        public string ShiresakiKubun2From
        {
            get { return m_ShiresakiKubun2Condition.From; }
            set { m_ShiresakiKubun2Condition.From = value; }
        }
        /// <summary>
        /// 区分2コード(範囲指定:以下)
        /// </summary>
        public string ShiresakiKubun2To
        {
            get { return m_ShiresakiKubun2Condition.To; }
            set { m_ShiresakiKubun2Condition.To = value; }
        }
        private StringCondition m_ShiresakiKubun2Condition;
        /// <summary>
        /// 区分3コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun3Condition
        {
            // Third classification code, built and checked in the same way as the others in the
            // series.
            get { return m_ShiresakiKubun3Condition; }
        }
        /// <summary>
        /// 区分3コード
        /// </summary>
        public string ShiresakiKubun3
        {
            get { return m_ShiresakiKubun3Condition.Single; }
            set { m_ShiresakiKubun3Condition.Single = value; }
        }
        /// <summary>
        /// 区分3コード(範囲指定:以上)
        /// </summary>
        public string ShiresakiKubun3From
        {
            get { return m_ShiresakiKubun3Condition.From; }
            set { m_ShiresakiKubun3Condition.From = value; }
        }
        /// <summary>
        /// 区分3コード(範囲指定:以下)
        /// </summary>
        public string ShiresakiKubun3To
        {
            get { return m_ShiresakiKubun3Condition.To; }
            set { m_ShiresakiKubun3Condition.To = value; }
        }
        private StringCondition m_ShiresakiKubun3Condition;
        /// <summary>
        /// 区分4コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun4Condition
        {
            // Fourth classification code.
            get { return m_ShiresakiKubun4Condition; }
        }
        /// <summary>
        /// 区分4コード
        /// </summary>
        public string ShiresakiKubun4
        {
            get { return m_ShiresakiKubun4Condition.Single; }
            set { m_ShiresakiKubun4Condition.Single = value; }
        }
        /// <summary>
        /// 区分4コード(範囲指定:以上)
        /// </summary>
        public string ShiresakiKubun4From
        {
            get { return m_ShiresakiKubun4Condition.From; }
            set { m_ShiresakiKubun4Condition.From = value; }
        }
        /// <summary>
        /// 区分4コード(範囲指定:以下)
        /// </summary>
        public string ShiresakiKubun4To
        {
            get { return m_ShiresakiKubun4Condition.To; }
            set { m_ShiresakiKubun4Condition.To = value; }
        }
        private StringCondition m_ShiresakiKubun4Condition;
        /// <summary>
        /// 区分5コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubun5Condition
        {
            // Fifth classification code, the last one that Validate checks before the direct-ship
            // fields.
            get { return m_ShiresakiKubun5Condition; }
        }
        /// <summary>
        /// 区分5コード
        /// </summary>
        public string ShiresakiKubun5
        {
            get { return m_ShiresakiKubun5Condition.Single; }
            set { m_ShiresakiKubun5Condition.Single = value; }
        }
        /// <summary>
        /// 区分5コード(範囲指定:以上)
        /// </summary>
        public string ShiresakiKubun5From
        {
            get { return m_ShiresakiKubun5Condition.From; }
            set { m_ShiresakiKubun5Condition.From = value; }
        }
        /// <summary>
        /// 区分5コード(範囲指定:以下)
        /// </summary>
        public string ShiresakiKubun5To
        {
            get { return m_ShiresakiKubun5Condition.To; }
            set { m_ShiresakiKubun5Condition.To = value; }
        }
        private StringCondition m_ShiresakiKubun5Condition;
        /// <summary>
        /// 直送先
        /// </summary>
        [XmlIgnore]
        internal StringCondition ChokusosakiCodeCondition
        {
            // Direct-ship code condition. Its Operator counts toward the direct-ship group in the
            // correlation rule at the end of Validate: any operator other than None marks the
            // group as given.
            get { return m_ChokusosakiCodeCondition; }
        }
        /// <summary>
        /// 直送先コード
        /// </summary>
        public string ChokusosakiCode
        {
            get { return m_ChokusosakiCodeCondition.Single; }
            set { m_ChokusosakiCodeCondition.Single = value; }
        }
        /// <summary>
        /// 直送先コード(範囲指定:以上)
        /// </summary>
        public string ChokusosakiCodeFrom
        {
            get { return m_ChokusosakiCodeCondition.From; }
            set { m_ChokusosakiCodeCondition.From = value; }
        }
        /// <summary>
        /// 直送先コード(範囲指定:以下)
        /// </summary>
        public string ChokusosakiCodeTo
        {
            get { return m_ChokusosakiCodeCondition.To; }
            set { m_ChokusosakiCodeCondition.To = value; }
        }
        private StringCondition m_ChokusosakiCodeCondition;
        /// <summary>
        /// 直送先名
        /// </summary>
        public string ChokusosakiMei
        {
            get { return this.m_ChokusosakiMei ?? string.Empty; }
            set
            {
                // Trimming matters for the correlation rule: a value of only spaces becomes "",
                // and Validate's IsNullOrEmpty test then does not count the name as given,
                // although the operator has moved to Like.
                m_ChokusosakiMei = (value ?? string.Empty).TrimEnd();
                if (ChokusosakiMeiOperator == WhereQueryOperator.None) { ChokusosakiMeiOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator ChokusosakiMeiOperator = WhereQueryOperator.None;
        private string m_ChokusosakiMei = string.Empty;
        /// <summary>
        /// 直送先法人番号
        /// </summary>
        public string ChokusosakiHojinBango
        {
            // Direct-ship corporate number. It is one of the three inputs that make up the
            // direct-ship group in the correlation rule.
            get { return this.m_ChokusosakiHojinBango ?? string.Empty; }
            set
            {
                m_ChokusosakiHojinBango = (value ?? string.Empty).TrimEnd();
                if (ChokusosakiHojinBangoOperator == WhereQueryOperator.None) { ChokusosakiHojinBangoOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator ChokusosakiHojinBangoOperator = WhereQueryOperator.None;
        private string m_ChokusosakiHojinBango = string.Empty;
        /// <summary>
        /// 直送得意先
        /// </summary>
        [XmlIgnore]
        internal StringCondition ChokusoTokuisakiCodeCondition
        {
            // Direct-ship customer code condition. Its Operator, the customer name and the
            // customer corporate number form the second group that may not be combined with the
            // direct-ship group.
            get { return m_ChokusoTokuisakiCodeCondition; }
        }
        /// <summary>
        /// 直送得意先コード
        /// </summary>
        public string ChokusoTokuisakiCode
        {
            get { return m_ChokusoTokuisakiCodeCondition.Single; }
            set { m_ChokusoTokuisakiCodeCondition.Single = value; }
        }
        /// <summary>
        /// 直送得意先コード(範囲指定:以上)
        /// </summary>
        public string ChokusoTokuisakiCodeFrom
        {
            get { return m_ChokusoTokuisakiCodeCondition.From; }
            set { m_ChokusoTokuisakiCodeCondition.From = value; }
        }
        /// <summary>
        /// 直送得意先コード(範囲指定:以下)
        /// </summary>
        public string ChokusoTokuisakiCodeTo
        {
            get { return m_ChokusoTokuisakiCodeCondition.To; }
            set { m_ChokusoTokuisakiCodeCondition.To = value; }
        }
        private StringCondition m_ChokusoTokuisakiCodeCondition;
        /// <summary>
        /// 直送得意先名
        /// </summary>
        public string ChokusoTokuisakiMei
        {
            get { return this.m_ChokusoTokuisakiMei ?? string.Empty; }
            set
            {
                // Same trim and Like default; after trimming, an empty result does not count
                // toward the direct-ship customer group.
                m_ChokusoTokuisakiMei = (value ?? string.Empty).TrimEnd();
                if (ChokusoTokuisakiMeiOperator == WhereQueryOperator.None) { ChokusoTokuisakiMeiOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator ChokusoTokuisakiMeiOperator = WhereQueryOperator.None;
        private string m_ChokusoTokuisakiMei = string.Empty;
        /// <summary>
        /// 直送得意先法人番号
        /// </summary>
        public string ChokusoTokuisakiHojinBango
        {
            get { return this.m_ChokusoTokuisakiHojinBango ?? string.Empty; }
            set
            {
                // Direct-ship customer corporate number, checked with 13 and also used by the
                // correlation rule.
                m_ChokusoTokuisakiHojinBango = (value ?? string.Empty).TrimEnd();
                if (ChokusoTokuisakiHojinBangoOperator == WhereQueryOperator.None) { ChokusoTokuisakiHojinBangoOperator = WhereQueryOperator.Like; }
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator ChokusoTokuisakiHojinBangoOperator = WhereQueryOperator.None;
        private string m_ChokusoTokuisakiHojinBango = string.Empty;
        /// <summary>
        /// 倉庫コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition SokoCodeCondition
        {
            // Warehouse code condition, built with 6.
            get { return m_SokoCodeCondition; }
        }
        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode
        {
            get { return m_SokoCodeCondition.Single; }
            set { m_SokoCodeCondition.Single = value; }
        }
        /// <summary>
        /// 倉庫コード(範囲指定:以上)
        /// </summary>
        public string SokoCodeFrom
        {
            get { return m_SokoCodeCondition.From; }
            set { m_SokoCodeCondition.From = value; }
        }
        /// <summary>
        /// 倉庫コード(範囲指定:以下)
        /// </summary>
        public string SokoCodeTo
        {
            get { return m_SokoCodeCondition.To; }
            set { m_SokoCodeCondition.To = value; }
        }
        private StringCondition m_SokoCodeCondition;
        /// <summary>
        /// 入数
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition IrisuCondition
        {
            // Quantity-per-box condition. Its first constructor argument is 0, not a negative
            // value like Hakosu or Suryo.
            get { return m_IrisuCondition; }
        }
        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu
        {
            get { return m_IrisuCondition.Single; }
            // Forwards to DecimalCondition.Single with no rounding here; any handling of decimal
            // places is done by DecimalCondition.
            set { m_IrisuCondition.Single = value; }
        }
        /// <summary>
        /// 入数(範囲指定:以上)
        /// </summary>
        public decimal IrisuFrom
        {
            get { return m_IrisuCondition.From; }
            set { m_IrisuCondition.From = value; }
        }
        /// <summary>
        /// 入数(範囲指定:以下)
        /// </summary>
        public decimal IrisuTo
        {
            get { return m_IrisuCondition.To; }
            set { m_IrisuCondition.To = value; }
        }
        private DecimalCondition m_IrisuCondition;
        /// <summary>
        /// 箱数
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition HakosuCondition
        {
            // Box-count condition; its constructor arguments mirror each other, -99999.9999 and
            // 99999.9999.
            get { return m_HakosuCondition; }
        }
        /// <summary>
        /// 箱数
        /// </summary>
        public decimal Hakosu
        {
            get { return m_HakosuCondition.Single; }
            set { m_HakosuCondition.Single = value; }
        }
        /// <summary>
        /// 箱数(範囲指定:以上)
        /// </summary>
        public decimal HakosuFrom
        {
            get { return m_HakosuCondition.From; }
            set { m_HakosuCondition.From = value; }
        }
        /// <summary>
        /// 箱数(範囲指定:以下)
        /// </summary>
        public decimal HakosuTo
        {
            get { return m_HakosuCondition.To; }
            set { m_HakosuCondition.To = value; }
        }
        private DecimalCondition m_HakosuCondition;
        /// <summary>
        /// 数量
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SuryoCondition
        {
            // Quantity condition; its arguments are -9999999.9999 and 9999999.9999.
            get { return m_SuryoCondition; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo
        {
            get { return m_SuryoCondition.Single; }
            set { m_SuryoCondition.Single = value; }
        }
        /// <summary>
        /// 数量(範囲指定:以上)
        /// </summary>
        public decimal SuryoFrom
        {
            get { return m_SuryoCondition.From; }
            set { m_SuryoCondition.From = value; }
        }
        /// <summary>
        /// 数量(範囲指定:以下)
        /// </summary>
        public decimal SuryoTo
        {
            get { return m_SuryoCondition.To; }
            set { m_SuryoCondition.To = value; }
        }
        private DecimalCondition m_SuryoCondition;
        /// <summary>
        /// 単価
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition TankaCondition
        {
            // Unit-price condition; like Irisu it starts at 0.0000, with 999999999.9999 as the
            // second argument.
            get { return m_TankaCondition; }
        }
        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka
        {
            get { return m_TankaCondition.Single; }
            set { m_TankaCondition.Single = value; }
        }
        /// <summary>
        /// 単価(範囲指定:以上)
        /// </summary>
        public decimal TankaFrom
        {
            get { return m_TankaCondition.From; }
            set { m_TankaCondition.From = value; }
        }
        /// <summary>
        /// 単価(範囲指定:以下)
        /// </summary>
        public decimal TankaTo
        {
            get { return m_TankaCondition.To; }
            set { m_TankaCondition.To = value; }
        }
        private DecimalCondition m_TankaCondition;
        /// <summary>
        /// 金額
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition KingakuCondition
        {
            // Amount condition; its arguments -9999999999 and 9999999999 have no fractional
            // digits, unlike the other decimal fields.
            get { return m_KingakuCondition; }
        }
        /// <summary>
        /// 金額
        /// </summary>
        public decimal Kingaku
        {
            get { return m_KingakuCondition.Single; }
            set { m_KingakuCondition.Single = value; }
        }
        /// <summary>
        /// 金額(範囲指定:以上)
        /// </summary>
        public decimal KingakuFrom
        {
            get { return m_KingakuCondition.From; }
            set { m_KingakuCondition.From = value; }
        }
        /// <summary>
        /// 金額(範囲指定:以下)
        /// </summary>
        public decimal KingakuTo
        {
            get { return m_KingakuCondition.To; }
            set { m_KingakuCondition.To = value; }
        }
        private DecimalCondition m_KingakuCondition;
        /// <summary>
        /// 商品項目1
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku1Condition
        {
            // First of three product-item conditions; all three use -9999999999.9999 and
            // 9999999999.9999.
            get { return m_SyohinKomoku1Condition; }
        }
        /// <summary>
        /// 商品項目1
        /// </summary>
        public decimal SyohinKomoku1
        {
            get { return m_SyohinKomoku1Condition.Single; }
            set { m_SyohinKomoku1Condition.Single = value; }
        }
        /// <summary>
        /// 商品項目1(範囲指定:以上)
        /// </summary>
        public decimal SyohinKomoku1From
        {
            get { return m_SyohinKomoku1Condition.From; }
            set { m_SyohinKomoku1Condition.From = value; }
        }
        /// <summary>
        /// 商品項目1(範囲指定:以下)
        /// </summary>
        public decimal SyohinKomoku1To
        {
            get { return m_SyohinKomoku1Condition.To; }
            set { m_SyohinKomoku1Condition.To = value; }
        }
        private DecimalCondition m_SyohinKomoku1Condition;
        /// <summary>
        /// 商品項目2
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku2Condition
        {
            // Second product-item condition, which keeps its own values and range.
            get { return m_SyohinKomoku2Condition; }
        }
        /// <summary>
        /// 商品項目2
        /// </summary>
        public decimal SyohinKomoku2
        {
            get { return m_SyohinKomoku2Condition.Single; }
            set { m_SyohinKomoku2Condition.Single = value; }
        }
        /// <summary>
        /// 商品項目2(範囲指定:以上)
        /// </summary>
        public decimal SyohinKomoku2From
        {
            get { return m_SyohinKomoku2Condition.From; }
            set { m_SyohinKomoku2Condition.From = value; }
        }
        /// <summary>
        /// 商品項目2(範囲指定:以下)
        /// </summary>
        public decimal SyohinKomoku2To
        {
            get { return m_SyohinKomoku2Condition.To; }
            set { m_SyohinKomoku2Condition.To = value; }
        }
        private DecimalCondition m_SyohinKomoku2Condition;
        /// <summary>
        /// 商品項目3
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku3Condition
        {
            // Third product-item condition.
            get { return m_SyohinKomoku3Condition; }
        }
        /// <summary>
        /// 商品項目3
        /// </summary>
        public decimal SyohinKomoku3
        {
            get { return m_SyohinKomoku3Condition.Single; }
            set { m_SyohinKomoku3Condition.Single = value; }
        }
        /// <summary>
        /// 商品項目3(範囲指定:以上)
        /// </summary>
        public decimal SyohinKomoku3From
        {
            get { return m_SyohinKomoku3Condition.From; }
            set { m_SyohinKomoku3Condition.From = value; }
        }
        /// <summary>
        /// 商品項目3(範囲指定:以下)
        /// </summary>
        public decimal SyohinKomoku3To
        {
            get { return m_SyohinKomoku3Condition.To; }
            set { m_SyohinKomoku3Condition.To = value; }
        }
        private DecimalCondition m_SyohinKomoku3Condition;
        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ShireKomoku1Condition
        {
            // First of three sales/purchase item conditions, with the same arguments as the
            // product items.
            get { return m_ShireKomoku1Condition; }
        }
        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        public decimal ShireKomoku1
        {
            get { return m_ShireKomoku1Condition.Single; }
            set { m_ShireKomoku1Condition.Single = value; }
        }
        /// <summary>
        /// 売上／仕入項目1(範囲指定:以上)
        /// </summary>
        public decimal ShireKomoku1From
        {
            get { return m_ShireKomoku1Condition.From; }
            set { m_ShireKomoku1Condition.From = value; }
        }
        /// <summary>
        /// 売上／仕入項目1(範囲指定:以下)
        /// </summary>
        public decimal ShireKomoku1To
        {
            get { return m_ShireKomoku1Condition.To; }
            set { m_ShireKomoku1Condition.To = value; }
        }
        private DecimalCondition m_ShireKomoku1Condition;
        /// <summary>
        /// 売上／仕入項目2
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ShireKomoku2Condition
        {
            // Second sales/purchase item condition.
            get { return m_ShireKomoku2Condition; }
        }
        /// <summary>
        /// 売上／仕入項目2
        /// </summary>
        public decimal ShireKomoku2
        {
            get { return m_ShireKomoku2Condition.Single; }
            set { m_ShireKomoku2Condition.Single = value; }
        }
        /// <summary>
        /// 売上／仕入項目2(範囲指定:以上)
        /// </summary>
        public decimal ShireKomoku2From
        {
            get { return m_ShireKomoku2Condition.From; }
            set { m_ShireKomoku2Condition.From = value; }
        }
        /// <summary>
        /// 売上／仕入項目2(範囲指定:以下)
        /// </summary>
        public decimal ShireKomoku2To
        {
            get { return m_ShireKomoku2Condition.To; }
            set { m_ShireKomoku2Condition.To = value; }
        }
        private DecimalCondition m_ShireKomoku2Condition;
        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ShireKomoku3Condition
        {
            // Third sales/purchase item condition, the last decimal range that Validate checks
            // before the received flag.
            get { return m_ShireKomoku3Condition; }
        }
        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        public decimal ShireKomoku3
        {
            get { return m_ShireKomoku3Condition.Single; }
            set { m_ShireKomoku3Condition.Single = value; }
        }
        /// <summary>
        /// 売上／仕入項目3(範囲指定:以上)
        /// </summary>
        public decimal ShireKomoku3From
        {
            get { return m_ShireKomoku3Condition.From; }
            set { m_ShireKomoku3Condition.From = value; }
        }
        /// <summary>
        /// 売上／仕入項目3(範囲指定:以下)
        /// </summary>
        public decimal ShireKomoku3To
        {
            get { return m_ShireKomoku3Condition.To; }
            set { m_ShireKomoku3Condition.To = value; }
        }
        private DecimalCondition m_ShireKomoku3Condition;
        /// <summary>
        /// 入荷済フラグ
        /// </summary>
        [XmlIgnore]
        internal APISearchArrivedType NyukazumiFlagEnum
        {
            // Received-flag enum view, typed APISearchArrivedType. The private setter applies the
            // same None-to-Equal default as the other flags.
            get { return this.m_NyukazumiFlag; }
            private set
            {
                this.m_NyukazumiFlag = value;
                if (this.NyukazumiFlagOperator == WhereQueryOperator.None)
                {
                    this.NyukazumiFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 入荷済フラグ
        /// </summary>
        public short NyukazumiFlag
        {
            // NyukazumiFlag is checked twice: the setter rejects numbers that are not defined in
            // APISearchArrivedType, and Validate then passes the current value to
            // ShortCondition.ValidateShort with 0 and 2.
            get { return (short)this.NyukazumiFlagEnum; }
            set
            {
                if (Enum.IsDefined(typeof(APISearchArrivedType), (int)value))
                {
                    // The cast happens only after IsDefined has succeeded, so an undefined number
                    // never reaches the stored field.
                    this.NyukazumiFlagEnum = (APISearchArrivedType)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入荷済フラグ"));
            }
        }
        [XmlIgnore]
        internal WhereQueryOperator NyukazumiFlagOperator = WhereQueryOperator.None;
        /// <summary>
        /// Default APISearchArrivedType value until the setter accepts a number; Validate still
        /// checks this default.
        /// </summary>
        private APISearchArrivedType m_NyukazumiFlag;

        /// <summary>
        /// 税率
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ZeiRitsuCondition
        {
            // Tax-rate condition. Only the single value is public here; no From or To property
            // exists, so any range state stays at whatever DecimalCondition starts with.
            get { return m_ZeiRitsuCondition; }
        }
        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu
        {
            get { return m_ZeiRitsuCondition.Single; }
            // Forwards to Single; the constructor builds the condition with -99.9 and 99.9.
            set { m_ZeiRitsuCondition.Single = value; }
        }
        private DecimalCondition m_ZeiRitsuCondition;
        /// <summary>
        /// 単位区分フラグ
        /// </summary>
        [XmlIgnore]
        internal BusinessDatas.OnOffType TaniKubunFlagEnum
        {
            // Unit-type flag. Unlike the other flags, it has no operator field and its setter
            // applies no default.
            get { return m_TaniKubunFlag; }
            private set
            {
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
                // Undefined values throw TormetoIntegratedException, and the previous flag value
                // is kept.
                if (Enum.IsDefined(typeof(BusinessDatas.OnOffType), (int)value))
                {
                    TaniKubunFlagEnum = (BusinessDatas.OnOffType)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分フラグ"));
            }
        }
        /// <summary>
        /// Set to OnOffType.Off by the constructor and not checked in Validate.
        /// </summary>
        private BusinessDatas.OnOffType m_TaniKubunFlag;
        #endregion

        /// <summary>
        /// Holds the text of the last failed Validate; it is empty before the first call and after
        /// a call that passes.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 発注入力チェック条件クラスの初期化処理
        /// </summary>
        public BEInputHACCondition()
        {
            // Every condition object is created here before any property can forward to it, so the
            // constructor must run before the public setters; XmlSerializer also uses this
            // parameterless constructor when it reads an object. The ID condition gets 1 and
            // Int32.MaxValue.
            m_IdCondition = new DenIdCondition(1, Int32.MaxValue, "ID");
            m_HachubiCondition = new IntDateCondition("発注日");
            m_ChumonNoCondition = new DennoCondition("注文No");
            m_HachusakiCodeCondition = new StringCondition(13, "発注先コード");
            m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");
            m_BumonCodeCondition = new StringCondition(6, "部門コード");
            m_TantosyaCodeCondition = new StringCondition(13, "担当者コード");
            m_TekiyoCodeCondition = new StringCondition(6, "摘要コード");
            m_KosinbiCondition = new DateTimeCondition("入力期間");
            // Sets the starting sort order through the auto-property directly, skipping the
            // OrderType switch; DenpyoDate is one of the four values that the switch accepts
            // anyway.
            this.OrderTypeEnum = BEInputCondition.SearchOrderType.DenpyoDate;
            m_NokiCondition = new IntDateCondition("納期");
            m_ShiresakiKubun1Condition = new StringCondition(6, "区分1コード");
            m_ShiresakiKubun2Condition = new StringCondition(6, "区分2コード");
            m_ShiresakiKubun3Condition = new StringCondition(6, "区分3コード");
            m_ShiresakiKubun4Condition = new StringCondition(6, "区分4コード");
            m_ShiresakiKubun5Condition = new StringCondition(6, "区分5コード");
            m_ChokusosakiCodeCondition = new StringCondition(13, "直送先コード");
            m_ChokusoTokuisakiCodeCondition = new StringCondition(13, "直送得意先コード");
            m_SokoCodeCondition = new StringCondition(6, "倉庫コード");
            // Decimal conditions each get a pair of bounds and a label, as the literal arguments
            // show.
            m_IrisuCondition = new DecimalCondition(0, 99999.9999M, "入数");
            m_HakosuCondition = new DecimalCondition(-99999.9999M, 99999.9999M, "箱数");
            m_SuryoCondition = new DecimalCondition(-9999999.9999M, 9999999.9999M, "数量");
            m_TankaCondition = new DecimalCondition(0.0000M, 999999999.9999M, "単価");
            m_KingakuCondition = new DecimalCondition(-9999999999M, 9999999999M, "金額");
            m_SyohinKomoku1Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "商品項目1");
            m_SyohinKomoku2Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "商品項目2");
            m_SyohinKomoku3Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "商品項目3");
            m_ShireKomoku1Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "売上／仕入項目1");
            m_ShireKomoku2Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "売上／仕入項目2");
            m_ShireKomoku3Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "売上／仕入項目3");
            // The tax rate uses a narrower pair than the other decimals, -99.9 and 99.9.
            m_ZeiRitsuCondition = new DecimalCondition(-99.9M, 99.9M, "税率");
            // Sets the unit-type flag directly. The other flags and KosinUser are not touched, and
            // their operators stay None.
            this.TaniKubunFlagEnum = BusinessDatas.OnOffType.Off;
        }

        /// <summary>
        /// エラーメッセージを取得します。
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the text stored by the last Validate. Each line in it ends with a newline
            // because Validate builds it with AppendLine.
            return m_InvalidMessage;
        }
        /// <summary>
        /// 検索条件クラスの内容が正常かどうか検証します。
        /// </summary>
        /// <returns>検証OKならtrue、NGならfalseを返します。</returns>
        public bool Validate()
        {
            // All checks run even after one fails, so every problem is reported at once. Condition
            // objects report through Validate and GetInvalidMessage. The static string and short
            // checks report by throwing TormetoBEException, which each step catches and turns
            // into a line here.
            StringBuilder invalidMessage = new StringBuilder();

            // Clears the previous result first, so a passing run after a failing one leaves no
            // stale text.
            m_InvalidMessage = string.Empty;
            //-----文字列長とnullチェック-----

            //ID
            if (!m_IdCondition.Validate())
            {
                // A failing condition contributes one AppendLine with its own message. The order
                // of these checks decides the order of lines in the final text.
                invalidMessage.AppendLine(m_IdCondition.GetInvalidMessage());
            }

            //発注日
            if (!m_HachubiCondition.Validate())
            {
                invalidMessage.AppendLine(m_HachubiCondition.GetInvalidMessage());
            }

            //注文No.
            if (!m_ChumonNoCondition.Validate())
            {
                invalidMessage.AppendLine(m_ChumonNoCondition.GetInvalidMessage());
            }

            //発注先コード
            if (!m_HachusakiCodeCondition.Validate())
            {
                invalidMessage.AppendLine(m_HachusakiCodeCondition.GetInvalidMessage());
            }

            //発注先名
            try
            {
                // The value is passed in both value positions of ValidateString, along with 16 and
                // the label. A failure arrives as TormetoBEException and becomes one line, and the
                // checks continue.
                StringCondition.ValidateString(this.HachusakiMei, true, this.HachusakiMei,
                    16, "発注先名");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //発注先法人番号
            try
            {
                StringCondition.ValidateString(this.HachusakiHojinBango, true, this.HachusakiHojinBango,
                    13, "発注先法人番号");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //商品コード
            if (!m_SyohinCodeCondition.Validate())
            {
                invalidMessage.AppendLine(m_SyohinCodeCondition.GetInvalidMessage());
            }

            //商品名
            try
            {
                // Reads the property rather than the field, so ValidateString sees "" instead of
                // null.
                StringCondition.ValidateString(this.SyohinMei, true, this.SyohinMei
                    , 16, "商品名");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //商品名２
            try
            {
                StringCondition.ValidateString(this.SyohinMei2, true, this.SyohinMei2
                    , 16, "商品名２");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //注文No.2
            try
            {
                StringCondition.ValidateString(this.ChumonNo2, true, this.ChumonNo2
                    , 16, "注文No2");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //プロジェクトコード
            if (!m_ProCodeCondition.Validate())
            {
                invalidMessage.AppendLine(m_ProCodeCondition.GetInvalidMessage());
            }

            //プロジェクト名
            try
            {
                StringCondition.ValidateString(this.ProMei, true, this.ProMei
                    , 16, "プロジェクト名");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //先方担当者名
            try
            {
                // The counterparty contact name uses BEInputCondition's shared check, so whatever
                // limit it applies is the same there and here.
                BEInputCondition.ValidateSenpoTantosyaMei(this.SenpoTantosyaMei, true, this.SenpoTantosyaMei);
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //担当者コード
            if (!m_TantosyaCodeCondition.Validate())
            {
                invalidMessage.AppendLine(m_TantosyaCodeCondition.GetInvalidMessage());
            }

            //部門コード
            if (!m_BumonCodeCondition.Validate())
            {
                invalidMessage.AppendLine(m_BumonCodeCondition.GetInvalidMessage());
            }

            //摘要コード
            if (!m_TekiyoCodeCondition.Validate())
            {
                invalidMessage.AppendLine(m_TekiyoCodeCondition.GetInvalidMessage());
            }

            //摘要名
            try
            {
                StringCondition.ValidateString(this.Tekiyo, true, this.Tekiyo
                    , 16, "摘要名");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //規格・型番
            try
            {
                StringCondition.ValidateString(this.KikakuKataban, true, this.KikakuKataban
                    , 16, "規格・型番");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //色
            try
            {
                // The only free-text check that passes 7. If both Color and Size fail, Color's
                // line comes first.
                StringCondition.ValidateString(this.Color, true, this.Color
                    , 7, "色");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //サイズ
            try
            {
                StringCondition.ValidateString(this.Size, true, this.Size
                    , 5, "サイズ");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //備考
            try
            {
                StringCondition.ValidateString(this.Biko, true, this.Biko
                    , 16, "備考");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //入力期間
            if (!m_KosinbiCondition.Validate())
            {
                // The input-period pair is checked by its own condition object; From and To are
                // not compared in this class.
                invalidMessage.AppendLine(m_KosinbiCondition.GetInvalidMessage());
            }

            //納期
            if (!m_NokiCondition.Validate())
            {
                invalidMessage.AppendLine(m_NokiCondition.GetInvalidMessage());
            }

            //区分1コード
            if (!m_ShiresakiKubun1Condition.Validate())
            {
                invalidMessage.AppendLine(m_ShiresakiKubun1Condition.GetInvalidMessage());
            }

            //区分2コード
            if (!m_ShiresakiKubun2Condition.Validate())
            {
                invalidMessage.AppendLine(m_ShiresakiKubun2Condition.GetInvalidMessage());
            }

            //区分3コード
            if (!m_ShiresakiKubun3Condition.Validate())
            {
                invalidMessage.AppendLine(m_ShiresakiKubun3Condition.GetInvalidMessage());
            }

            //区分4コード
            if (!m_ShiresakiKubun4Condition.Validate())
            {
                invalidMessage.AppendLine(m_ShiresakiKubun4Condition.GetInvalidMessage());
            }

            //区分5コード
            if (!m_ShiresakiKubun5Condition.Validate())
            {
                invalidMessage.AppendLine(m_ShiresakiKubun5Condition.GetInvalidMessage());
            }

            //直送先コード
            if (!m_ChokusosakiCodeCondition.Validate())
            {
                invalidMessage.AppendLine(m_ChokusosakiCodeCondition.GetInvalidMessage());
            }

            //直送先名
            try
            {
                StringCondition.ValidateString(this.ChokusosakiMei, true, this.ChokusosakiMei,
                    16, "直送先名");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //直送先法人番号
            try
            {
                StringCondition.ValidateString(this.ChokusosakiHojinBango, true, this.ChokusosakiHojinBango,
                    13, "直送先法人番号");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //直送得意先コード
            if (!m_ChokusoTokuisakiCodeCondition.Validate())
            {
                invalidMessage.AppendLine(m_ChokusoTokuisakiCodeCondition.GetInvalidMessage());
            }

            //直送得意先名
            try
            {
                StringCondition.ValidateString(this.ChokusoTokuisakiMei, true, this.ChokusoTokuisakiMei,
                    16, "直送得意先名");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //直送得意先法人番号
            try
            {
                StringCondition.ValidateString(this.ChokusoTokuisakiHojinBango, true, this.ChokusoTokuisakiHojinBango,
                    13, "直送得意先法人番号");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //倉庫コード
            if (!m_SokoCodeCondition.Validate())
            {
                invalidMessage.AppendLine(m_SokoCodeCondition.GetInvalidMessage());
            }

            //入数
            if (!m_IrisuCondition.Validate())
            {
                invalidMessage.AppendLine(m_IrisuCondition.GetInvalidMessage());
            }

            //箱数
            if (!m_HakosuCondition.Validate())
            {
                invalidMessage.AppendLine(m_HakosuCondition.GetInvalidMessage());
            }

            //数量
            if (!m_SuryoCondition.Validate())
            {
                invalidMessage.AppendLine(m_SuryoCondition.GetInvalidMessage());
            }

            //単価
            if (!m_TankaCondition.Validate())
            {
                invalidMessage.AppendLine(m_TankaCondition.GetInvalidMessage());
            }

            //金額
            if (!m_KingakuCondition.Validate())
            {
                invalidMessage.AppendLine(m_KingakuCondition.GetInvalidMessage());
            }

            //商品項目1
            if (!m_SyohinKomoku1Condition.Validate())
            {
                invalidMessage.AppendLine(m_SyohinKomoku1Condition.GetInvalidMessage());
            }

            //商品項目2
            if (!m_SyohinKomoku2Condition.Validate())
            {
                invalidMessage.AppendLine(m_SyohinKomoku2Condition.GetInvalidMessage());
            }

            //商品項目3
            if (!m_SyohinKomoku3Condition.Validate())
            {
                invalidMessage.AppendLine(m_SyohinKomoku3Condition.GetInvalidMessage());
            }

            //売上仕入項目1
            if (!m_ShireKomoku1Condition.Validate())
            {
                invalidMessage.AppendLine(m_ShireKomoku1Condition.GetInvalidMessage());
            }

            //売上仕入項目2
            if (!m_ShireKomoku2Condition.Validate())
            {
                invalidMessage.AppendLine(m_ShireKomoku2Condition.GetInvalidMessage());
            }

            //売上仕入項目3
            if (!m_ShireKomoku3Condition.Validate())
            {
                invalidMessage.AppendLine(m_ShireKomoku3Condition.GetInvalidMessage());
            }

            //入荷済フラグ
            try
            {
                // Runs even though the setter has already checked the value, because NyukazumiFlag
                // always holds some value, including the default that no setter has touched.
                ShortCondition.ValidateShort(this.NyukazumiFlag, true, this.NyukazumiFlag, 0, 2
                    , "入荷済フラグ");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            //税率
            if (!m_ZeiRitsuCondition.Validate())
            {
                // Tax rate is the last per-field check; the correlation rule below runs whether or
                // not any earlier check has failed.
                invalidMessage.AppendLine(m_ZeiRitsuCondition.GetInvalidMessage());
            }

            //-----必須チェックなど日本語エラーメッセージを作るための-----
            //-----データの相関などのチェック-----


            //直送先とその法人番号、直送得意先とその法人番号は同時に指定できません。
            if (m_ChokusosakiCodeCondition.Operator != WhereQueryOperator.None ||
                !String.IsNullOrEmpty(m_ChokusosakiMei) ||
                !String.IsNullOrEmpty(m_ChokusosakiHojinBango))
            {
                // Runs only when the direct-ship group is given. Example: ChokusosakiMei "A" and
                // ChokusoTokuisakiMei "B" are both non-empty, so one line is added; with
                // ChokusoTokuisakiMei set to "   ", the trim leaves "" and nothing is added unless
                // the customer code condition's operator is not None.
                if (m_ChokusoTokuisakiCodeCondition.Operator != WhereQueryOperator.None ||
                    !String.IsNullOrEmpty(m_ChokusoTokuisakiMei) ||
                    !String.IsNullOrEmpty(m_ChokusoTokuisakiHojinBango))
                {
                    // Adds a single line naming the two groups, no matter how many fields in each
                    // group are set.
                    invalidMessage.AppendLine(string.Format("'{0}' と '{1}' は同時に指定できません。",
                        "直送先系",
                            "直送得意先系"));
                }
            }

            //フセン伝票のみはチェック不要です。

            if (invalidMessage.Length > 0)
            {
                // The text is stored only on failure; callers read it through GetInvalidMessage.
                m_InvalidMessage = invalidMessage.ToString();
                return false;
            }
            // True means that no check added any text.
            return true;
        }
    }
}
