/*
 * Collects the search conditions for the slip-approval query and checks them before use. Three
 * coded filters (照会伝票, フセン伝票のみ, 承認区分) and 入力担当者 each pair a value with a WhereQueryOperator.
 * Assigning a value switches its operator from None to Equal, so a filter counts as set only after
 * its setter has run. Range and single-value filters live in IntDateCondition, DennoCondition and
 * StringCondition objects built in the constructor, and public From/To or Single wrappers write
 * straight into them. Validate asks four of these objects to check themselves and gathers their
 * messages, which GetInvalidMessage then returns.
 */
using System;
using System.Text;
using System.Collections.Generic;
using TORMETO.Pelrinix.Tools;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Integration;
using TORMETO.Pelrinix.BusinessEntity;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 伝票承認検索条件ビジネスエンティティ
    /// </summary>
    [Serializable()]
    public class BESlipApproveCondition : BusinessEntityBase, IBusinessEntityBase
    {

    #region 前方宣言例

        /// <summary>
        /// 照会区分
        /// </summary>
        private BECK400Condition.InquiryDenpyoType m_InquiryDenpyo;
        /// <summary>
        /// 照会区分プロパティ値に対する比較方法のプロパティ
        /// </summary>
        [XmlIgnore()]
        internal WhereQueryOperator InquiryDenpyoOperator;
        /// <summary>
        /// This is the internal typed view of the inquiry kind, and XML sees only the Int16
        /// InquiryDenpyo below. Its setter is private, so only that wrapper can change it.
        /// </summary>
        [XmlIgnore()]
        internal BECK400Condition.InquiryDenpyoType InquiryDenpyoEnum
        {
            get
            {
                return this.m_InquiryDenpyo;
            }
            private set
            {
                this.m_InquiryDenpyo = value;
                // An operator chosen earlier is kept; only one still at None becomes Equal, so the
                // first assignment of any value, even 0, activates the filter. E.g. operator None,
                // InquiryDenpyo = 0 gives m_InquiryDenpyo = 売掛 and operator Equal.
                if( this.InquiryDenpyoOperator == WhereQueryOperator.None )
                {
                    this.InquiryDenpyoOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 照会伝票
        /// </summary>
        public Int16 InquiryDenpyo
        {
            get
            {
                // Each enum member maps to a fixed number through an explicit table instead of a
                // cast, so the public numbers 0 to 10 do not depend on the enum's own values; e.g.
                // 現金売上 reads back as 3.
                switch ( this.InquiryDenpyoEnum )
                {
                    case BECK400Condition.InquiryDenpyoType.売掛: return 0;
                    case BECK400Condition.InquiryDenpyoType.売上: return 1;
                    case BECK400Condition.InquiryDenpyoType.請求: return 2;
                    case BECK400Condition.InquiryDenpyoType.現金売上: return 3;
                    case BECK400Condition.InquiryDenpyoType.入金: return 4;
                    case BECK400Condition.InquiryDenpyoType.買掛: return 5;
                    case BECK400Condition.InquiryDenpyoType.仕入: return 6;
                    case BECK400Condition.InquiryDenpyoType.支払: return 7;
                    case BECK400Condition.InquiryDenpyoType.出荷: return 8;
                    case BECK400Condition.InquiryDenpyoType.入荷: return 9;
                    case BECK400Condition.InquiryDenpyoType.棚卸: return 10;
                     // Any enum value outside the eleven listed makes the getter throw, and that
                     // includes the field's starting value if it is not one of them.
                     default:
                        throw new ApplicationIntegration.TormetoIntegratedException(
                            String.Format("'{0}'は{1}として無効です。", this.InquiryDenpyoEnum, "照会伝票"));
                }
            }
            set
            {
                // The setter is the exact inverse of the getter's table, 0 to 売掛 through 10 to 棚卸,
                // so every accepted number round-trips. Any other number, e.g. 11 or -1, throws
                // before the enum or its operator is touched.
                switch ( value )
                {
                    case 0: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.売掛;
                        break;
                    case 1: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.売上;
                        break;
                    case 2: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.請求;
                        break;
                    case 3: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.現金売上;
                        break;
                    case 4: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.入金;
                        break;
                    case 5: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.買掛;
                        break;
                    case 6: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.仕入;
                        break;
                    case 7: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.支払;
                        break;
                    case 8: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.出荷;
                        break;
                    case 9: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.入荷;
                        break;
                    case 10: this.InquiryDenpyoEnum = BECK400Condition.InquiryDenpyoType.棚卸;
                        break;
                    default:
                        throw new ApplicationIntegration.TormetoIntegratedException(
                            String.Format("'{0}'は{1}として無効です。", value, "照会伝票"));                }
            }
        }

        /// <summary>
        /// フセン伝票のみ
        /// </summary>
        private OnOffType m_FusenCommentFlag;
        /// <summary>
        /// フセン伝票のみプロパティ値に対する比較方法のプロパティ
        /// </summary>
        [XmlIgnore()]
        internal WhereQueryOperator FusenCommentFlagOperator;
        /// <summary>
        /// This is the internal enum form of the フセン伝票のみ flag. It is paired with
        /// FusenCommentFlagOperator and follows the same None-to-Equal rule as 照会区分.
        /// </summary>
        [XmlIgnore()]
        internal OnOffType FusenCommentFlagEnum
        {
            get
            {
                return this.m_FusenCommentFlag;
            }
            private set
            {
                this.m_FusenCommentFlag = value;
                if( this.FusenCommentFlagOperator == WhereQueryOperator.None )
                {
                    this.FusenCommentFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// オンオフ
        /// </summary>
        public Int16 FusenCommentFlag
        {
            get
            {
                return (Int16)this.FusenCommentFlagEnum;
            }
            set
            {
                // Unlike InquiryDenpyo, this flag uses a direct cast: the number must be a defined
                // OnOffType value, and the getter returns the enum's own numeric value.
                if( Enum.IsDefined( typeof( OnOffType ), (Int32)value ) )
                {
                    this.FusenCommentFlagEnum = (OnOffType)value;
                }
                else
                {
                    throw new ApplicationIntegration.TormetoIntegratedException(
                        String.Format( "'{0}'は{1}として無効です。", value, "フセン伝票のみ" ) );
                }
            }
        }

        /// <summary>
        /// 承認区分
        /// </summary>
        private BECK400Condition.SearchAppType m_SyoninFlag;
        /// <summary>
        /// 承認区分プロパティ値に対する比較方法のプロパティ
        /// </summary>
        [XmlIgnore()]
        internal WhereQueryOperator SyoninFlagOperator;
        [XmlIgnore()]
        internal BECK400Condition.SearchAppType SyoninFlagEnum
        {
            get
            {
                return this.m_SyoninFlag;
            }
            private set
            {
                this.m_SyoninFlag = value;
                // The first value set through SyoninFlag turns a None operator into Equal; a later
                // assignment leaves whatever operator is then in place.
                if( this.SyoninFlagOperator == WhereQueryOperator.None )
                {
                    this.SyoninFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 出力する承認区分
        /// </summary>
        public Int16 SyoninFlag
        {
            get
            {
                // Three-entry table: 全件 gives 0, 未承認 gives 1, 承認済 gives 2; any other enum value
                // throws with the label 出力する承認区分の選択.
                switch ( this.SyoninFlagEnum )
                {
                    case BECK400Condition.SearchAppType.全件: return 0;
                    case BECK400Condition.SearchAppType.未承認: return 1;
                    case BECK400Condition.SearchAppType.承認済: return 2;
                     default:
                        throw new ApplicationIntegration.TormetoIntegratedException(
                            String.Format("'{0}'は{1}として無効です。", this.SyoninFlagEnum, "出力する承認区分の選択"));
                }
            }
            set
            {
                // This is the inverse of the getter. E.g. 2 selects 承認済, while 3 throws and leaves
                // SyoninFlagEnum and its operator as they were.
                switch ( value )
                {
                    case 0: this.SyoninFlagEnum = BECK400Condition.SearchAppType.全件;
                        break;
                    case 1: this.SyoninFlagEnum = BECK400Condition.SearchAppType.未承認;
                        break;
                    case 2: this.SyoninFlagEnum = BECK400Condition.SearchAppType.承認済;
                        break;
                    default:
                        throw new ApplicationIntegration.TormetoIntegratedException(
                            String.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));                }
            }
        }

        /// <summary>
        /// 伝票日付条件
        /// </summary>
        private IntDateCondition m_DenbiCondition;
        /// <summary>
        /// The slip-date range object is exposed read-only. The field is assigned only in the
        /// constructor, so callers change it through DenbiFrom and DenbiTo, not by swapping the
        /// object.
        /// </summary>
        [XmlIgnore()]
        internal IntDateCondition DenbiCondition
        {
            get
            {
                return this.m_DenbiCondition;
            }
        }
        /// <summary>
        /// 伝票日付
        /// ※伝票日付条件の日付の頭を指定します。
        /// </summary>
        public Int32 DenbiFrom
        {
            get
            {
                // DenbiFrom and DenbiTo read and write From_Int and To_Int on this one
                // IntDateCondition, so both ends live in the object that Validate checks.
                return this.m_DenbiCondition.From_Int;
            }
            set
            {
                this.m_DenbiCondition.From_Int = value;
            }
        }
        /// <summary>
        /// 伝票日付条件の後を指定します。
        /// </summary>
        public Int32 DenbiTo
        {
            get
            {
                return this.m_DenbiCondition.To_Int;
            }
            set
            {
                this.m_DenbiCondition.To_Int = value;
            }
        }

        /// <summary>
        /// 伝票Ｎｏ条件
        /// </summary>
        private DennoCondition m_DennoCondition;
        [XmlIgnore()]
        internal DennoCondition DennoCondition
        {
            get
            {
                // DennoFrom and DennoTo below set From and To on this DennoCondition directly; no
                // conversion happens in this class.
                return this.m_DennoCondition;
            }
        }
        /// <summary>
        /// 伝票Ｎｏ
        /// ※伝票Ｎｏ条件の番号の頭を指定します。
        /// </summary>
        public Int32 DennoFrom
        {
            get
            {
                return this.m_DennoCondition.From;
            }
            set
            {
                this.m_DennoCondition.From = value;
            }
        }
        /// <summary>
        /// 伝票Ｎｏ条件の後を指定します。
        /// </summary>
        public Int32 DennoTo
        {
            get
            {
                return this.m_DennoCondition.To;
            }
            set
            {
                this.m_DennoCondition.To = value;
            }
        }

        /// <summary>
        /// 対象部門条件
        /// </summary>
        private StringCondition m_SyuBumonCondition;
        [XmlIgnore()]
        internal StringCondition SyuBumonCondition
        {
            get
            {
                // This single-value string condition backs the department filter. SyuBumon reads
                // and writes its Single property, so a value set there is what Validate later
                // checks.
                return this.m_SyuBumonCondition;
            }
        }
        /// <summary>
        /// 対象部門
        /// ※対象部門条件の値として指定できます。
        /// </summary>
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

        /// <summary>
        /// 対象担当者条件
        /// </summary>
        private StringCondition m_SyutantosyaCondition;
        [XmlIgnore()]
        internal StringCondition SyutantosyaCondition
        {
            get
            {
                // The staff filter works the same way: Syutantosya passes its string straight to
                // this condition's Single property.
                return this.m_SyutantosyaCondition;
            }
        }
        /// <summary>
        /// 対象担当者
        /// ※対象担当者条件の値として指定できます。
        /// </summary>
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

        /// <summary>
        /// 入力日付条件
        /// </summary>
        private IntDateCondition m_InputCondition;
        [XmlIgnore()]
        internal IntDateCondition InputCondition
        {
            get
            {
                // InputFrom and InputTo write the ends of this input-date range in the same way
                // DenbiFrom and DenbiTo do for the slip date.
                return this.m_InputCondition;
            }
        }
        /// <summary>
        /// 入力日付
        /// ※入力日付条件の日付の頭を指定します。
        /// </summary>
        public Int32 InputFrom
        {
            get
            {
                return this.m_InputCondition.From_Int;
            }
            set
            {
                this.m_InputCondition.From_Int = value;
            }
        }
        /// <summary>
        /// 入力日付条件の後を指定します。
        /// </summary>
        public Int32 InputTo
        {
            get
            {
                return this.m_InputCondition.To_Int;
            }
            set
            {
                this.m_InputCondition.To_Int = value;
            }
        }

        /// <summary>
        /// 入力担当者
        /// </summary>
        private Int32 m_NyuryokuUser;
        /// <summary>
        /// 入力担当者プロパティ値に対する比較方法のプロパティ
        /// </summary>
        [XmlIgnore()]
        internal WhereQueryOperator NyuryokuUserOperator;
        /// <summary>
        /// 入力担当者
        /// </summary>
        public Int32 NyuryokuUser
        {
            get
            {
                return this.m_NyuryokuUser;
            }
            set
            {
                this.m_NyuryokuUser = value;
                // NyuryokuUser has no enum behind it but follows the same rule: any assignment, 0
                // included, sets the operator to Equal unless another operator was already chosen.
                if( this.NyuryokuUserOperator == WhereQueryOperator.None )
                {
                    this.NyuryokuUserOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 更新日
        /// </summary>
        public DateTime GetDataTime { get; set; }
#endregion
        
        #region データ項目
        /// <summary>
        /// 伝票承認ID
        /// </summary>
        [XmlArrayItem("SlipApproveId")]
        public  List<Int32> SlipApproveIdList  { get; set; }
        #endregion

        /// <summary>
        /// 無効メッセージ
        /// </summary>
        private String m_InvalidMessage = String.Empty;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BESlipApproveCondition()
            : base()
        {
            // These five condition objects are created here and never replaced, so the public
            // wrappers and Validate use them without null checks. Each gets a label string, and
            // the two string conditions also get a number (6 and 13). SlipApproveIdList is not
            // created here and stays null until assigned.
            m_DenbiCondition = new IntDateCondition( "伝票日付" );
            m_DennoCondition = new DennoCondition( "伝票No" );
            m_SyuBumonCondition = new StringCondition( 6, "主部門" );
            m_SyutantosyaCondition = new StringCondition( 13, "主担当者" );
            m_InputCondition = new IntDateCondition( "入力日付" );
        }
        #endregion

        /// <summary>
        ///  無効メッセージを取得します。
        /// </summary>
        /// <returns>無効メッセージ</returns>
        public String GetInvalidMessage()
        {
            // Returns the text left by the latest Validate call: empty before the first call and
            // after a passing one, otherwise one line per failed condition.
            return this.m_InvalidMessage;
        }
        /// <summary>
        /// プロパティの内容をチェックします。
        /// </summary>
        /// <returns>プロパティの内容は正しいかどうか</returns>
        public Boolean Validate()
        {
            // Messages are gathered in one builder so that every failing condition is reported,
            // not only the first.
            StringBuilder message = new StringBuilder();
            // 無効メッセージを初期化
            this.m_InvalidMessage = String.Empty;

            // 伝票日付条件を検査
            if( !this.m_DenbiCondition.Validate() )
            {
                // AppendLine adds a line break after each message; e.g. if the slip-date and
                // department conditions both fail, the text holds two lines in that order.
                message.AppendLine( this.m_DenbiCondition.GetInvalidMessage() );
            }
            // 対象部門条件を検査
            if( !this.m_SyuBumonCondition.Validate() )
            {
                message.AppendLine( this.m_SyuBumonCondition.GetInvalidMessage() );
            }
            // 対象担当者条件を検査
            if( !this.m_SyutantosyaCondition.Validate() )
            {
                message.AppendLine( this.m_SyutantosyaCondition.GetInvalidMessage() );
            }

            // 入力日付条件を検査
            if( !this.m_InputCondition.Validate() )
            {
                message.AppendLine( this.m_InputCondition.GetInvalidMessage() );
            }

            // 無効メッセージが作られていれば、プロパティの内容は正しくないとして終了
            if( 0 < message.Length )
            {
                // The stored text keeps the trailing line break from the last AppendLine.
                this.m_InvalidMessage = message.ToString();

                return false;
            }
            // Only the four conditions checked above decide this result; the coded filters were
            // already checked in their setters, which throw instead of recording a message.
            return true;
        }
    }
}
