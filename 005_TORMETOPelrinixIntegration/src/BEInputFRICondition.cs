/*
 * Holds the search criteria for stock transfer slips and checks them in one pass before they are
 * used. Each criterion that can be a single value or a range lives in a condition object created
 * in the constructor, and the public Single, From and To properties only forward to that object.
 * XmlSerializer therefore carries plain values, while code in the assembly reaches the objects
 * through the internal getters marked XmlIgnore. The free-text criteria are stored trimmed and set
 * their paired operator to LikeMatchForward on first assignment, and the approval flag and the
 * updater ID set theirs to Equal. Validate checks every criterion in a fixed order and keeps all
 * failure messages, which GetInvalidMessage then returns.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using static TORMETO.Pelrinix.BusinessEntity.BEInputCondition;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>在庫振替伝票の検索条件を扱うビジネスエンティティです。</summary>
    [Serializable]
    public class BEInputFRICondition : BusinessEntityBase, IBusinessEntityBase
    {
        // ビジネスエンティティ コンディションプロパティ

        #region 共通コンディションプロパティ

        /// <summary>ID</summary>
        private DenIdCondition m_IdCondition;

        /// <summary>ID</summary>
        [XmlIgnore]
        internal DenIdCondition IdCondition { get { return m_IdCondition; } }

        /// <summary>ID です。</summary>
        public int Id
        {
            // Reads the Single slot of m_IdCondition, which is separate from the From and To slots
            // that IdFrom and IdTo use on the same object.
            get { return m_IdCondition.Single; }
            // Nothing in this class checks the value at this point; Validate later asks
            // m_IdCondition to judge it, so a bad ID only shows up as a message from that call.
            set { m_IdCondition.Single = value; }
        }
        /// <summary>ID(始点)です。</summary>
        public int IdFrom
        {
            // Range start, stored on the same condition object as Id and IdTo, so all three are
            // validated together by one m_IdCondition.Validate() call.
            get { return m_IdCondition.From; }
            set { m_IdCondition.From = value; }
        }
        /// <summary>ID(終点)です。</summary>
        public int IdTo
        {
            // Range end of the same ID condition, written straight into the object without a local
            // check.
            get { return m_IdCondition.To; }
            set { m_IdCondition.To = value; }
        }

        /// <summary>倉庫コード（出荷）</summary>
        private StringCondition m_SyukaSokoCodeCondition;

        /// <summary>倉庫コード（出荷）</summary>
        [XmlIgnore]
        internal StringCondition SyukaSokoCodeCondition { get { return m_SyukaSokoCodeCondition; } }

        /// <summary>倉庫コード（出荷） です。</summary>
        public string SyukaSokoCode
        {
            // Forwards to the shipping warehouse condition built with 6 and its label in the
            // constructor; the value is judged only when Validate runs.
            get { return m_SyukaSokoCodeCondition.Single; }
            set { m_SyukaSokoCodeCondition.Single = value; }
        }
        /// <summary>倉庫コード（出荷）(始点)です。</summary>
        public string SyukaSokoCodeFrom
        {
            // Range start for the shipping warehouse code, held in the same StringCondition as the
            // single value.
            get { return m_SyukaSokoCodeCondition.From; }
            set { m_SyukaSokoCodeCondition.From = value; }
        }
        /// <summary>倉庫コード（出荷）(終点)です。</summary>
        public string SyukaSokoCodeTo
        {
            // Range end for the shipping warehouse code, held in the same StringCondition as the
            // single value.
            get { return m_SyukaSokoCodeCondition.To; }
            set { m_SyukaSokoCodeCondition.To = value; }
        }

        /// <summary>倉庫コード（入荷）</summary>
        private StringCondition m_NyukaSokoCodeCondition;

        /// <summary>倉庫コード（入荷）</summary>
        [XmlIgnore]
        internal StringCondition NyukaSokoCodeCondition { get { return m_NyukaSokoCodeCondition; } }

        /// <summary>倉庫コード（入荷） です。</summary>
        public string NyukaSokoCode
        {
            // Receiving warehouse code, forwarded to its own StringCondition in the same way as
            // the shipping code, with no shared state between the two.
            get { return m_NyukaSokoCodeCondition.Single; }
            set { m_NyukaSokoCodeCondition.Single = value; }
        }
        /// <summary>倉庫コード（入荷）(始点)です。</summary>
        public string NyukaSokoCodeFrom
        {
            // Range start for the receiving warehouse code, forwarded to the same condition
            // object.
            get { return m_NyukaSokoCodeCondition.From; }
            set { m_NyukaSokoCodeCondition.From = value; }
        }
        /// <summary>倉庫コード（入荷）(終点)です。</summary>
        public string NyukaSokoCodeTo
        {
            // Range end for the receiving warehouse code, forwarded to the same condition object.
            get { return m_NyukaSokoCodeCondition.To; }
            set { m_NyukaSokoCodeCondition.To = value; }
        }


        /// <summary>振替日</summary>
        private IntDateCondition m_FurikaebiCondition;

        /// <summary>振替日</summary>
        [XmlIgnore]
        internal IntDateCondition FurikaebiCondition { get { return m_FurikaebiCondition; } }

        /// <summary>振替日 です。</summary>
        public int Furikaebi
        {
            // IntDateCondition exposes the transfer date through its _Int members, so the date
            // travels here as an int rather than a DateTime; how that int is read is left to
            // IntDateCondition.
            get { return m_FurikaebiCondition.Single_Int; }
            set { m_FurikaebiCondition.Single_Int = value; }
        }
        /// <summary>振替日(始点)です。</summary>
        public int FurikaebiFrom
        {
            // Range start of the transfer date, also as an int through From_Int.
            get { return m_FurikaebiCondition.From_Int; }
            set { m_FurikaebiCondition.From_Int = value; }
        }
        /// <summary>振替日(終点)です。</summary>
        public int FurikaebiTo
        {
            get { return m_FurikaebiCondition.To_Int; }
            // Range end of the transfer date, written through To_Int.
            set { m_FurikaebiCondition.To_Int = value; }
        }

        /// <summary>伝票No</summary>
        private DennoCondition m_DenpyoNoCondition;

        /// <summary>伝票No</summary>
        [XmlIgnore]
        internal DennoCondition DenpyoNoCondition { get { return m_DenpyoNoCondition; } }

        /// <summary>伝票No です。</summary>
        public int DenpyoNo
        {
            // Slip number forwarded to the DennoCondition created in the constructor with only a
            // label.
            get { return m_DenpyoNoCondition.Single; }
            set { m_DenpyoNoCondition.Single = value; }
        }

        /// <summary>伝票No(始点)です。</summary>
        public int DenpyoNoFrom
        {
            // Range start of the slip number, forwarded to the same DennoCondition.
            get { return m_DenpyoNoCondition.From; }
            set { m_DenpyoNoCondition.From = value; }
        }

        /// <summary>伝票No(終点)です。</summary>
        public int DenpyoNoTo
        {
            // Range end of the slip number, forwarded to the same DennoCondition.
            get { return m_DenpyoNoCondition.To; }
            set { m_DenpyoNoCondition.To = value; }
        }

        /// <summary>商品コードコンディション</summary>
        private StringCondition m_SyohinCodeCondition;

        /// <summary>商品コードコンディション</summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition { get { return m_SyohinCodeCondition; } }

        /// <summary>商品コード</summary>
        public string SyohinCode
        {
            // Product code forwarded to a StringCondition built with 13 and its label; Validate
            // asks that object for its verdict.
            get { return m_SyohinCodeCondition.Single; }
            set { m_SyohinCodeCondition.Single = value; }
        }
        /// <summary>商品コード(始点)</summary>
        public string SyohinCodeFrom
        {
            // Range start of the product code, forwarded to the same StringCondition.
            get { return m_SyohinCodeCondition.From; }
            set { m_SyohinCodeCondition.From = value; }
        }
        /// <summary>商品コード(終点)</summary>
        public string SyohinCodeTo
        {
            // Range end of the product code, forwarded to the same StringCondition.
            get { return m_SyohinCodeCondition.To; }
            set { m_SyohinCodeCondition.To = value; }
        }

        /// <summary>品名の値を保持します</summary>
        private string m_SyohinMei = string.Empty;
        /// <summary>品名。指定した値で部分一致検索します</summary>
        public string SyohinMei
        {
            get
            {
                // Falls back to an empty string instead of null, so callers can use string methods
                // on the result without their own null check.
                if (this.m_SyohinMei != null)
                {
                    return this.m_SyohinMei;
                }
                return string.Empty;
            }
            set
            {
                // Null becomes empty and only trailing whitespace is removed, so "ABC  " is stored
                // as "ABC" while leading spaces stay.
                this.m_SyohinMei = (value ?? string.Empty).TrimEnd();
                // The operator is chosen only while it is still None, so an operator set earlier
                // by code in this assembly is kept; assigning an empty string still moves it off
                // None.
                if (this.SyohinMeiOperator == WhereQueryOperator.None)
                {
                    this.SyohinMeiOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>際の検索オペレーター</summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator;

        /// <summary>品名の値を保持します</summary>
        private string m_SyohinMei2 = string.Empty;
        /// <summary>品名。指定した値で部分一致検索します</summary>
        public string SyohinMei2
        {
            get
            {
                // Same null fallback as SyohinMei, kept separately for the second product name.
                if (this.m_SyohinMei2 != null)
                {
                    return this.m_SyohinMei2;
                }
                return string.Empty;
            }
            set
            {
                // Same normalisation as SyohinMei: null becomes empty and trailing whitespace is
                // trimmed before storing.
                this.m_SyohinMei2 = (value ?? string.Empty).TrimEnd();
                // Has its own operator, so setting SyohinMei2 does not affect the operator of
                // SyohinMei.
                if (this.SyohinMei2Operator == WhereQueryOperator.None)
                {
                    this.SyohinMei2Operator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>際の検索オペレーター</summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMei2Operator;

        /// <summary>規格・型番の値を保持します</summary>
        private string m_KikakuKataban = string.Empty;
        /// <summary>規格・型番。指定した値で部分一致検索します</summary>
        public string KikakuKataban
        {
            // The ?? form gives the same empty-string fallback as the longer getters above.
            get { return this.m_KikakuKataban ?? string.Empty; }
            set
            {
                // Trimmed like the product names; SyohinMei's example applies here too.
                this.m_KikakuKataban = (value ?? string.Empty).TrimEnd();
                // Assigning any value, even an empty one, sets KikakuKatabanOperator to
                // LikeMatchForward if it is still None.
                if (this.KikakuKatabanOperator == WhereQueryOperator.None)
                {
                    this.KikakuKatabanOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>際の検索オペレーター</summary>
        [XmlIgnore]
        internal WhereQueryOperator KikakuKatabanOperator;

        /// <summary>色の値を保持します</summary>
        private string m_Color = string.Empty;
        /// <summary>色。指定した値で部分一致検索します</summary>
        public string Color
        {
            // Empty-string fallback, as for the other text criteria.
            get { return this.m_Color ?? string.Empty; }
            set
            {
                // Stored trimmed; Validate later checks this value with a limit of 7.
                this.m_Color = (value ?? string.Empty).TrimEnd();
                // Sets ColorOperator only while it is None, following the same rule as the other
                // text criteria.
                if (this.ColorOperator == WhereQueryOperator.None)
                {
                    this.ColorOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>際の検索オペレーター</summary>
        [XmlIgnore]
        internal WhereQueryOperator ColorOperator;

        /// <summary>サイズの値を保持します</summary>
        private string m_Size = string.Empty;
        /// <summary>サイズ。指定した値で部分一致検索します</summary>
        public string Size
        {
            get { return this.m_Size ?? string.Empty; }
            set
            {
                // Stored trimmed; Validate later checks this value with a limit of 5, the smallest
                // among the text criteria.
                this.m_Size = (value ?? string.Empty).TrimEnd();
                // Sets SizeOperator only while it is None.
                if (this.SizeOperator == WhereQueryOperator.None)
                {
                    this.SizeOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>際の検索オペレーター</summary>
        [XmlIgnore]
        internal WhereQueryOperator SizeOperator;

        /// <summary>備考の値を保持します</summary>
        private string m_Biko = string.Empty;
        /// <summary>備考。指定した値で部分一致検索します</summary>
        public string Biko
        {
            get { return this.m_Biko ?? string.Empty; }
            set
            {
                // Stored trimmed, with null turned into an empty string.
                this.m_Biko = (value ?? string.Empty).TrimEnd();
                // Sets BikoOperator only while it is None.
                if (this.BikoOperator == WhereQueryOperator.None)
                {
                    this.BikoOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>際の検索オペレーター</summary>
        [XmlIgnore]
        internal WhereQueryOperator BikoOperator;

        /// <summary>承認フラグ</summary>
        private SearchAppType m_SyoninFlag;

        /// <summary>承認フラグ</summary>
        [XmlIgnore]
        internal SearchAppType SyoninFlagEnum
        {
            get { return m_SyoninFlag; }
            private set
            {
                // The value is stored first, then the operator becomes Equal only if no operator
                // was set before.
                m_SyoninFlag = value;
                if (SyoninFlagOperator == WhereQueryOperator.None)
                {
                    SyoninFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>出力する承認区分の選択 です。</summary>
        public short SyoninFlag
        {
            // The serialized form is the enum cast to short; SyoninFlagEnum holds the actual
            // value.
            get { return (short)SyoninFlagEnum; }
            set
            {
                // Only numbers that name a SearchAppType member pass; any other short throws
                // before anything is stored, so neither the flag nor SyoninFlagOperator changes.
                if (Enum.IsDefined(typeof(SearchAppType), (int)value))
                {
                    SyoninFlagEnum = (SearchAppType)value;
                }
                else
                {
                    // Rejection is raised at assignment time rather than collected by Validate, so
                    // a bad approval flag never reaches GetInvalidMessage.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
                }
            }
        }

        /// <summary>際の検索オペレーター</summary>
        [XmlIgnore]
        internal WhereQueryOperator SyoninFlagOperator;

        /// <summary>ログインの際に適用ユーザIDの値を保持します</summary>
        private int m_KosinUser;
        /// <summary>ログインの際に適用ユーザID</summary>
        public int KosinUser
        {
            get { return this.m_KosinUser; }
            set
            {
                // The operator depends on the assignment, not the value, so writing 0 still turns
                // KosinUser into an Equal criterion.
                this.m_KosinUser = value;
                if (this.KosinUserOperator == WhereQueryOperator.None)
                {
                    this.KosinUserOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>際の検索オペレーター</summary>
        [XmlIgnore]
        internal WhereQueryOperator KosinUserOperator;

        /// <summary>入力日のコンディションです。</summary>
        private DateTimeCondition m_KosinbiCondition;

        /// <summary>入力日のコンディションです。</summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition
        {
            get { return m_KosinbiCondition; }
        }

        /// <summary>入力日(始点)の値を保持します</summary>
        public DateTime KosinbiFrom
        {
            // The input date has only a From and To pair on its DateTimeCondition; there is no
            // single-value property for it.
            get { return this.m_KosinbiCondition.From; }
            set { this.m_KosinbiCondition.From = value; }
        }
        /// <summary>入力日(終点)の値を保持します</summary>
        public DateTime KosinbiTo
        {
            // Range end of the input date, written straight into the DateTimeCondition.
            get { return this.m_KosinbiCondition.To; }
            set { this.m_KosinbiCondition.To = value; }
        }

        /// <summary>表示順(振替先の伝票から優先的に表示する／出荷倉庫の伝票から優先的に表示する／入荷倉庫の伝票から優先的に表示する)の値を保持します</summary>
        [XmlIgnore]
        internal SearchOrderType OrderTypeEnum { get; set; }

        /// <summary>表示順(振替先の伝票から優先的に表示する／出荷倉庫の伝票から優先的に表示する／入荷倉庫の伝票から優先的に表示する) です。</summary>
        public short OrderType
        {
            // Serialized as the enum cast to short; the default from the constructor is
            // FURIKAE_ASC.
            get { return (short)OrderTypeEnum; }
            set
            {
                // Starting from Undefined lets a number outside the enum fall into the same
                // rejection as a defined but unsupported member.
                SearchOrderType tmpEnum = SearchOrderType.Undefined;
                if (Enum.IsDefined(typeof(SearchOrderType), (int)value))
                {
                    tmpEnum = (SearchOrderType)value;
                }
                // Only these three orderings are accepted, so a value that names another
                // SearchOrderType member, Undefined included, passes IsDefined but still fails
                // here.
                if (tmpEnum == SearchOrderType.FURIKAE_ASC || tmpEnum == SearchOrderType.SYUKANYUKA_ASC || tmpEnum == SearchOrderType.NYUKASYUKA_ASC)
                {
                    OrderTypeEnum = tmpEnum;
                }
                else
                {
                    // Throws before assignment, so OrderTypeEnum keeps its previous ordering.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }

        /// <summary>表示順方向 昇順=True 降順=False</summary>
        public bool Direction { get; set; }

        /// <summary>入数</summary>
        private DecimalCondition m_IrisuCondition;

        /// <summary>入数</summary>
        [XmlIgnore]
        internal DecimalCondition IrisuCondition { get { return m_IrisuCondition; } }

        /// <summary>入数 です。</summary>
        public Decimal Irisu
        {
            // Quantity per case, forwarded to the DecimalCondition built in the constructor with
            // 0m and 99999.9999m.
            get { return m_IrisuCondition.Single; }
            set { m_IrisuCondition.Single = value; }
        }

        /// <summary>入数(始点)です。</summary>
        public Decimal IrisuFrom
        {
            // Range start of the quantity per case, forwarded to the same DecimalCondition.
            get { return m_IrisuCondition.From; }
            set { m_IrisuCondition.From = value; }
        }

        /// <summary>入数(終点)です。</summary>
        public Decimal IrisuTo
        {
            // Range end of the quantity per case, forwarded to the same DecimalCondition.
            get { return m_IrisuCondition.To; }
            set { m_IrisuCondition.To = value; }
        }

        /// <summary>箱数</summary>
        private DecimalCondition m_HakosuCondition;

        /// <summary>箱数</summary>
        [XmlIgnore]
        internal DecimalCondition HakosuCondition { get { return m_HakosuCondition; } }

        /// <summary>箱数 です。</summary>
        public Decimal Hakosu
        {
            // Case count, forwarded to its DecimalCondition; unlike Irisu, its first constructor
            // argument is negative.
            get { return m_HakosuCondition.Single; }
            set { m_HakosuCondition.Single = value; }
        }

        /// <summary>箱数(始点)です。</summary>
        public Decimal HakosuFrom
        {
            // Range start of the case count, forwarded to the same DecimalCondition.
            get { return m_HakosuCondition.From; }
            set { m_HakosuCondition.From = value; }
        }

        /// <summary>箱数(終点)です。</summary>
        public Decimal HakosuTo
        {
            // Range end of the case count, forwarded to the same DecimalCondition.
            get { return m_HakosuCondition.To; }
            set { m_HakosuCondition.To = value; }
        }

        /// <summary>数量</summary>
        private DecimalCondition m_SuryoCondition;

        /// <summary>数量</summary>
        [XmlIgnore]
        internal DecimalCondition SuryoCondition { get { return m_SuryoCondition; } }

        /// <summary>数量 です。</summary>
        public Decimal Suryo
        {
            // Quantity, forwarded to its DecimalCondition with the single value and the range
            // sharing one object.
            get { return m_SuryoCondition.Single; }
            set { m_SuryoCondition.Single = value; }
        }

        /// <summary>数量(始点)です。</summary>
        public Decimal SuryoFrom
        {
            // Range start of the quantity, forwarded to the same DecimalCondition.
            get { return m_SuryoCondition.From; }
            set { m_SuryoCondition.From = value; }
        }

        /// <summary>数量(終点)です。</summary>
        public Decimal SuryoTo
        {
            // Range end of the quantity, forwarded to the same DecimalCondition.
            get { return m_SuryoCondition.To; }
            set { m_SuryoCondition.To = value; }
        }

        /// <summary>単価</summary>
        private DecimalCondition m_TankaCondition;

        /// <summary>単価</summary>
        [XmlIgnore]
        internal DecimalCondition TankaCondition { get { return m_TankaCondition; } }

        /// <summary>単価 です。</summary>
        public Decimal Tanka
        {
            // Unit price, forwarded to a DecimalCondition whose first constructor argument is 0m.
            get { return m_TankaCondition.Single; }
            set { m_TankaCondition.Single = value; }
        }

        /// <summary>単価(始点)です。</summary>
        public Decimal TankaFrom
        {
            // Range start of the unit price, forwarded to the same DecimalCondition.
            get { return m_TankaCondition.From; }
            set { m_TankaCondition.From = value; }
        }

        /// <summary>単価(終点)です。</summary>
        public Decimal TankaTo
        {
            // Range end of the unit price, forwarded to the same DecimalCondition.
            get { return m_TankaCondition.To; }
            set { m_TankaCondition.To = value; }
        }

        /// <summary>金額</summary>
        private DecimalCondition m_KingakuCondition;

        /// <summary>金額</summary>
        [XmlIgnore]
        internal DecimalCondition KingakuCondition { get { return m_KingakuCondition; } }

        /// <summary>金額 です。</summary>
        public Decimal Kingaku
        {
            // Amount, forwarded to a DecimalCondition built with whole-number arguments.
            get { return m_KingakuCondition.Single; }
            set { m_KingakuCondition.Single = value; }
        }

        /// <summary>金額(始点)です。</summary>
        public Decimal KingakuFrom
        {
            // Range start of the amount, forwarded to the same DecimalCondition.
            get { return m_KingakuCondition.From; }
            set { m_KingakuCondition.From = value; }
        }

        /// <summary>金額(終点)です。</summary>
        public Decimal KingakuTo
        {
            // Range end of the amount, forwarded to the same DecimalCondition.
            get { return m_KingakuCondition.To; }
            set { m_KingakuCondition.To = value; }
        }

        /// <summary>ロットNo</summary>
        private StringCondition m_LotNoCondition;

        /// <summary>ロットNo</summary>
        [XmlIgnore]
        internal StringCondition LotNoCondition { get { return m_LotNoCondition; } }

        /// <summary>ロットNo です。</summary>
        public string LotNo
        {
            // Lot number, forwarded to a StringCondition built with 20, the largest of the code
            // conditions.
            get { return m_LotNoCondition.Single; }
            set { m_LotNoCondition.Single = value; }
        }

        /// <summary>ロットNo(始点)です。</summary>
        public string LotNoFrom
        {
            // Range start of the lot number, forwarded to the same StringCondition.
            get { return m_LotNoCondition.From; }
            set { m_LotNoCondition.From = value; }
        }

        /// <summary>ロットNo(終点)です。</summary>
        public string LotNoTo
        {
            // Range end of the lot number, forwarded to the same StringCondition.
            get { return m_LotNoCondition.To; }
            set { m_LotNoCondition.To = value; }
        }
        #endregion

        /// <summary>BEInputFRIConditionクラスの新しいインスタンスを初期化します。</summary>
        public BEInputFRICondition()
        {
            //---- ここから在庫振替特有の変数を初期化 ----
            m_IdCondition = new DenIdCondition(1, int.MaxValue, "ID");
            // Every condition object is created here before any property is touched, because the
            // forwarding properties dereference these fields; XmlSerializer also runs this
            // parameterless constructor before it assigns properties.
            m_SyukaSokoCodeCondition = new StringCondition(6, "出荷倉庫コード");
            m_NyukaSokoCodeCondition = new StringCondition(6, "入荷倉庫コード");
            // The date and slip conditions take only a label, unlike the code conditions, which
            // also take a number.
            m_FurikaebiCondition = new IntDateCondition("振替日");
            m_DenpyoNoCondition = new DennoCondition("伝票No");
            m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            m_KosinbiCondition = new DateTimeCondition("入力期間");
            // The default ordering is written to OrderTypeEnum directly, bypassing the check in
            // OrderType; Direction true means ascending, according to its summary.
            OrderTypeEnum = SearchOrderType.FURIKAE_ASC;
            Direction = true;
            // Irisu and Tanka get 0m as their first argument, while Hakosu, Suryo and Kingaku get
            // a negative first argument that mirrors the second, for example -99999.9999m and
            // 99999.9999m for Hakosu.
            m_IrisuCondition = new DecimalCondition(0m, 99999.9999m, "入数");
            m_HakosuCondition = new DecimalCondition(-99999.9999m, 99999.9999m, "箱数");
            m_SuryoCondition = new DecimalCondition(-9999999.9999m, 9999999.9999m, "数量");
            m_TankaCondition = new DecimalCondition(0m, 999999999.9999m, "単価");
            // Amount is the only decimal condition given whole numbers with no fractional digits.
            m_KingakuCondition = new DecimalCondition(-9999999999m, 9999999999m, "金額");
            m_LotNoCondition = new StringCondition(20, "ロットNo");
        }

        /// <summary>
        /// Holds the messages from the most recent Validate run; it stays empty until a run fails.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        /// <summary>入力値チェックエラーメッセージを改行区切りで返します。</summary>
        /// <returns>入力値チェックエラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Reflects only the latest Validate call: empty before any run or after a run that
            // passes, otherwise one message per line ending in a line break.
            return m_InvalidMessage;
        }

        /// <summary>
        /// プロパティの値が正しいか判定します
        /// </summary>
        /// <returns>true: OK／false: NG</returns>
        public bool Validate()
        {
            System.Text.StringBuilder invalidMessageBuilder = new System.Text.StringBuilder();
            // Cleared before checking, so a message left by an earlier failing run does not
            // survive a later run that passes.
            m_InvalidMessage = string.Empty;

            // No check stops the others, so every failing criterion adds its own line; the message
            // order follows the order of these calls.
            if (!m_IdCondition.Validate()) { invalidMessageBuilder.AppendLine(m_IdCondition.GetInvalidMessage()); }
            // The warehouse codes are checked right after the ID, in shipping-then-receiving
            // order.
            if (!m_SyukaSokoCodeCondition.Validate()) { invalidMessageBuilder.AppendLine(m_SyukaSokoCodeCondition.GetInvalidMessage()); }
            if (!m_NyukaSokoCodeCondition.Validate()) { invalidMessageBuilder.AppendLine(m_NyukaSokoCodeCondition.GetInvalidMessage()); }
            if (!m_FurikaebiCondition.Validate()) { invalidMessageBuilder.AppendLine(m_FurikaebiCondition.GetInvalidMessage()); }
            if (!m_DenpyoNoCondition.Validate()) { invalidMessageBuilder.AppendLine(m_DenpyoNoCondition.GetInvalidMessage()); }
            // The text criteria checked next use StringCondition.ValidateString, which reports
            // through TormetoBEException instead of a return value, so each call is wrapped and
            // its Message is collected; other exception types would escape Validate.
            if (!m_SyohinCodeCondition.Validate()) { invalidMessageBuilder.AppendLine(m_SyohinCodeCondition.GetInvalidMessage()); }
            // 品名
            try { StringCondition.ValidateString(SyohinMei, true, SyohinMei, 16, "商品名"); }
            catch (TormetoBEException e) { invalidMessageBuilder.AppendLine(e.Message); }
            // 品名２
            try { StringCondition.ValidateString(SyohinMei2, true, SyohinMei2, 16, "商品名２"); }
            catch (TormetoBEException e) { invalidMessageBuilder.AppendLine(e.Message); }
            // 規格型番
            try { StringCondition.ValidateString(KikakuKataban, true, KikakuKataban, 16, "規格・型番"); }
            catch (TormetoBEException e) { invalidMessageBuilder.AppendLine(e.Message); }
            // 色
            try { StringCondition.ValidateString(Color, true, Color, 7, "色"); }
            catch (TormetoBEException e) { invalidMessageBuilder.AppendLine(e.Message); }
            // サイズ
            try { StringCondition.ValidateString(Size, true, Size, 5, "サイズ"); }
            catch (TormetoBEException e) { invalidMessageBuilder.AppendLine(e.Message); }
            // 備考
            try { StringCondition.ValidateString(Biko, true, Biko, 16, "備考"); }
            catch (TormetoBEException e) { invalidMessageBuilder.AppendLine(e.Message); }
            // 入力日
            if (!m_KosinbiCondition.Validate()) { invalidMessageBuilder.AppendLine(m_KosinbiCondition.GetInvalidMessage()); }

            // The numeric conditions are checked after the input date range, so their messages
            // come after it in the output.
            if (!m_IrisuCondition.Validate()) { invalidMessageBuilder.AppendLine(m_IrisuCondition.GetInvalidMessage()); }
            if (!m_HakosuCondition.Validate()) { invalidMessageBuilder.AppendLine(m_HakosuCondition.GetInvalidMessage()); }
            if (!m_SuryoCondition.Validate()) { invalidMessageBuilder.AppendLine(m_SuryoCondition.GetInvalidMessage()); }
            if (!m_TankaCondition.Validate()) { invalidMessageBuilder.AppendLine(m_TankaCondition.GetInvalidMessage()); }
            if (!m_KingakuCondition.Validate()) { invalidMessageBuilder.AppendLine(m_KingakuCondition.GetInvalidMessage()); }
            // The lot number is the last check, so its message, if any, ends the collected text.
            if (!m_LotNoCondition.Validate()) { invalidMessageBuilder.AppendLine(m_LotNoCondition.GetInvalidMessage()); }

            //---- ここまで在庫振替特有のソースを記載 ----
            if (0 < invalidMessageBuilder.Length)
            {
                // Any appended message makes the builder non-empty; its text, ending in a line
                // break from AppendLine, is stored and false is returned.
                m_InvalidMessage = invalidMessageBuilder.ToString();
                return false;
            }

            // Reached only when no check added a message, so m_InvalidMessage is still the empty
            // string set above.
            return true;
        }
    }
}
