/*
 * Holds the search criteria for fetching shipment lines and checks them before they are used. Most
 * criteria live in condition objects that the constructor creates, and the public Single, From and
 * To properties read and write straight through them, so every such property depends on the
 * constructor having run. Free-text criteria are stored as trimmed plain strings, each paired with
 * an internal WhereQueryOperator that its setter moves from None to LikeMatchForward. The
 * approval, tax-calculation and sort-order numbers are checked against their enums when assigned.
 * Validate runs each criterion's own check and joins the failure texts into one message, which
 * GetInvalidMessage then returns.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 出荷の取得条件を表すビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEInputURICondition :
        BusinessEntityBase,
        IBusinessEntityBase
    {
        #region フィールド

        /// <summary>
        /// Holds the text built by the latest Validate call. Validate clears it at the start of
        /// every run, so a failure from an earlier run is never reported again.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// The condition objects in these fields are assigned only in the constructor. The public
        /// Single, From and To properties dereference them without a null check, so a null here
        /// would make those properties throw.
        /// </summary>
        private DenIdCondition m_IdCondition;                   // ID入力欄
        private IntDateCondition m_SyukabiCondition;			// 出荷日
        private DennoCondition m_DenpyoNoCondition;				// 伝票No入力欄
        private StringCondition m_SyukasakiCodeCondition;		// 出荷先コード検索条件
            /// <summary>
            /// Free-text criteria such as this one are plain strings rather than condition objects.
            /// How they are matched is carried separately by the operator field that follows each
            /// one.
            /// </summary>
            private string m_SyukasakiMei = string.Empty;       // 出荷先名検索条件
        /// <summary>
        /// The operator fields are internal and marked XmlIgnore, so they are not serialized. When
        /// XmlSerializer rebuilds an instance, they get their values again only through the public
        /// setters, which assign a default when the operator is still None.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyukasakiMeiOperator;
            private string m_SyukasakiHojinBango = string.Empty;    // 出荷先法人番号検索条件
        [XmlIgnore]
        internal WhereQueryOperator SyukasakiHojinBangoOperator;
        /// <summary>
        /// Code criteria like this one use StringCondition with a length limit set in the
        /// constructor. Names and free text use the plain-string pattern instead.
        /// </summary>
        private StringCondition m_SyohinCodeCondition;			// 商品コード検索条件
            private string m_SyohinMei = string.Empty;          // 商品名検索条件
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator;
            private string m_SyohinMei2 = string.Empty;         // 商品名2検索条件
        [XmlIgnore]
        internal WhereQueryOperator SyohinMei2Operator;
        private StringCondition m_ProCodeCondition;				// プロジェクトコード検索条件
            private string m_ProMei = string.Empty;             // プロジェクト名検索条件
        [XmlIgnore]
        internal WhereQueryOperator ProMeiOperator;
            private string m_SenpoTantosyaMei = string.Empty;   // 先方担当者名検索条件
        [XmlIgnore]
        internal WhereQueryOperator SenpoTantosyaMeiOperator;
        private StringCondition m_TantosyaCodeCondition;		// 担当者コード検索条件
        private StringCondition m_BumonCodeCondition;           // 部門コード検索条件
            private string m_KikakuKataban = string.Empty;      // 規格型番検索条件
        [XmlIgnore]
        internal WhereQueryOperator KikakuKatabanOperator;
            private string m_Color = string.Empty;              // 色検素条件
        [XmlIgnore]
        internal WhereQueryOperator ColorOperator;
            private string m_Size = string.Empty;               // サイズ検索条件
        [XmlIgnore]
        internal WhereQueryOperator SizeOperator;
            private string m_Biko = string.Empty;               // 備考検索条件
        [XmlIgnore]
        internal WhereQueryOperator BikoOperator;
        /// <summary>
        /// Stored as the enum but exposed publicly as a short through SyoninFlag. Until the setter
        /// runs, the field holds the enum's default value and its operator stays None.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType m_SyoninFlag;	// 承認区分
        [XmlIgnore]
        internal WhereQueryOperator SyoninFlagOperator;
        /// <summary>
        /// Starts at 0. KosinUserOperator changes from None only when the setter runs, so within
        /// this class the operator is what tells an assigned 0 apart from the default.
        /// </summary>
        private int m_KosinUser;                                // 更新者ID
        [XmlIgnore]
        internal WhereQueryOperator KosinUserOperator;
        private DateTimeCondition m_KosinbiCondition;           // 更新日時検索条件
        /// <summary>
        /// Like m_SyoninFlag, this is exposed as a short through ZeiKeisan and checked against
        /// FractionRoundType whenever it is assigned.
        /// </summary>
        private FractionRoundType m_ZeiKeisanEnum;				// 消費税計算区分検索条件
        [XmlIgnore]
        internal WhereQueryOperator ZeiKeisanOperator;
        private StringCondition m_SokoCodeCondition;            // 倉庫コード検索条件
        /// <summary>
        /// The decimal conditions get their bounds from the constructor. For example,
        /// m_HakosuCondition is built with -99999.9999 to 99999.9999, while m_IrisuCondition and
        /// m_TankaCondition start at 0.
        /// </summary>
        private DecimalCondition m_IrisuCondition;              // 入数検索条件
        private DecimalCondition m_HakosuCondition;             // 箱数検索条件
        private DecimalCondition m_SuryoCondition;              // 数量検索条件
        private DecimalCondition m_TankaCondition;              // 単価検索条件
        private DecimalCondition m_KingakuCondition;            // 金額検索条件
        private DecimalCondition m_ZeiRitsuCondition;           // 税率検索条件
        private StringCondition m_LotNoCondition;               // ロットNo検索条件

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// IDの指定条件(要素番号: 0).
        /// </summary>
        [XmlIgnore]
        internal DenIdCondition IdCondition
        {
            // Gives code in this assembly the whole ID condition. The public Id, IdFrom and IdTo
            // members below each touch only one value of it.
            get { return this.m_IdCondition; }
        }

        /// <summary>
        /// IDのエントリー値(要素番号: 0). 1 以上 2147483647 以下で指定してください。
        /// </summary>
        public int Id
        {
            // Id, IdFrom and IdTo all write into the same DenIdCondition. How that object combines
            // a single value with a range is decided inside DenIdCondition, not here.
            get { return this.m_IdCondition.Single; }
            set { this.m_IdCondition.Single = value; }
        }

        /// <summary>
        /// IDの開始値(要素番号: 0). 1 以上 2147483647 以下で指定してください。
        /// </summary>
        public int IdFrom
        {
            get { return this.m_IdCondition.From; }
            set { this.m_IdCondition.From = value; }
        }

        /// <summary>
        /// IDの終了値(要素番号: 0). 1 以上 2147483647 以下で指定してください。
        /// </summary>
        public int IdTo
        {
            get { return this.m_IdCondition.To; }
            set { this.m_IdCondition.To = value; }
        }


        /// <summary>
        /// 出荷日 の指定条件(要素番号: 1).
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition SyukabiCondition
        {
            get { return this.m_SyukabiCondition; }
        }

        /// <summary>
        /// 出荷日のエントリー値(要素番号: 1). 0 以上 99991231 以下で指定してください。
        /// </summary>
        public int Syukabi
        {
            // Uses the _Int accessors of IntDateCondition, so the public shipment date is an int,
            // not a DateTime.
            get { return this.m_SyukabiCondition.Single_Int; }
            set { this.m_SyukabiCondition.Single_Int = value; }
        }

        /// <summary>
        /// 出荷日の開始値(要素番号: 1). 0 以上 99991231 以下で指定してください。
        /// </summary>
        public int SyukabiFrom
        {
            get { return this.m_SyukabiCondition.From_Int; }
            set { this.m_SyukabiCondition.From_Int = value; }
        }

        /// <summary>
        /// 出荷日の終了値(要素番号: 1). 0 以上 99991231 以下で指定してください。
        /// </summary>
        public int SyukabiTo
        {
            get { return this.m_SyukabiCondition.To_Int; }
            set { this.m_SyukabiCondition.To_Int = value; }
        }


        /// <summary>
        /// 伝票NoのDenpyoNoCondition条件(要素番号: 2).
        /// </summary>
        [XmlIgnore]
        internal DennoCondition DenpyoNoCondition
        {
            get { return this.m_DenpyoNoCondition; }
        }

        /// <summary>
        /// 伝票NoのDenpyoNoエントリー値(要素番号: 2). 1 以上 99999999 以下で指定してください。
        /// </summary>
        public int DenpyoNo
        {
            // The slip-number properties pass values through to DennoCondition unchanged. Range
            // checks happen only when Validate calls the condition's own Validate.
            get { return this.m_DenpyoNoCondition.Single; }
            set { this.m_DenpyoNoCondition.Single = value; }
        }

        /// <summary>
        /// 伝票NoのDenpyoNo開始値(要素番号: 2). 1 以上 99999999 以下で指定してください。
        /// </summary>
        public int DenpyoNoFrom
        {
            get { return this.m_DenpyoNoCondition.From; }
            set { this.m_DenpyoNoCondition.From = value; }
        }

        /// <summary>
        /// 伝票NoのDenpyoNo終了値(要素番号: 2). 1 以上 99999999 以下で指定してください。
        /// </summary>
        public int DenpyoNoTo
        {
            get { return this.m_DenpyoNoCondition.To; }
            set { this.m_DenpyoNoCondition.To = value; }
        }


        /// <summary>
        /// 出荷先コードの指定条件(要素番号: 5).
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyukasakiCodeCondition
        {
            get { return this.m_SyukasakiCodeCondition; }
        }

        /// <summary>
        /// 出荷先コードのエントリー値(要素番号: 5). 1 以上 13 以下で指定してください。
        /// </summary>
        public string SyukasakiCode
        {
            // Code values pass straight to StringCondition with no trimming, unlike the free-text
            // setters below. The length limit of 13 given in the constructor applies only when
            // Validate runs.
            get { return this.m_SyukasakiCodeCondition.Single; }
            set { this.m_SyukasakiCodeCondition.Single = value; }
        }

        /// <summary>
        /// 出荷先コードの開始値(要素番号: 5). 1 以上 13 以下で指定してください。
        /// </summary>
        public string SyukasakiCodeFrom
        {
            get { return this.m_SyukasakiCodeCondition.From; }
            set { this.m_SyukasakiCodeCondition.From = value; }
        }

        /// <summary>
        /// 出荷先コードの終了値(要素番号: 5). 1 以上 13 以下で指定してください。
        /// </summary>
        public string SyukasakiCodeTo
        {
            get { return this.m_SyukasakiCodeCondition.To; }
            set { this.m_SyukasakiCodeCondition.To = value; }
        }


        /// <summary>
        /// 出荷先名のエントリー値(要素番号: 10). 1 以上 16 以下で指定してください。
        /// </summary>
        public string SyukasakiMei
        {
            get { return this.m_SyukasakiMei == null ? string.Empty : this.m_SyukasakiMei; }
            set
            {
                // Trailing whitespace is trimmed before the value is stored, so "ABC  " is kept as
                // "ABC" and null becomes an empty string. Leading spaces are kept.
                this.m_SyukasakiMei = (value ?? string.Empty).TrimEnd();
                // Only a None operator is replaced, so an operator that internal code set earlier
                // is kept. Even assigning an empty string switches a None operator to
                // LikeMatchForward.
                if (this.SyukasakiMeiOperator == WhereQueryOperator.None) this.SyukasakiMeiOperator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// 出荷先法人番号のエントリー値(要素番号: 11). 1 以上 13 以下で指定してください。
        /// </summary>
        public string SyukasakiHojinBango
        {
            get { return this.m_SyukasakiHojinBango == null ? string.Empty : this.m_SyukasakiHojinBango; }
            set
            {
                // Trimmed the same way as SyukasakiMei. Validate later checks the stored value
                // against a limit of 13, so trailing spaces never count toward that limit.
                this.m_SyukasakiHojinBango = (value ?? string.Empty).TrimEnd();
                if (this.SyukasakiHojinBangoOperator == WhereQueryOperator.None) this.SyukasakiHojinBangoOperator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// 商品コードの指定条件(要素番号: 14).
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            get { return this.m_SyohinCodeCondition; }
        }

        /// <summary>
        /// 商品コードのエントリー値(要素番号: 14). 1 以上 13 以下で指定してください。
        /// </summary>
        public string SyohinCode
        {
            get { return this.m_SyohinCodeCondition.Single; }
            set { this.m_SyohinCodeCondition.Single = value; }
        }

        /// <summary>
        /// 商品コードの開始値(要素番号: 14). 1 以上 13 以下で指定してください。
        /// </summary>
        public string SyohinCodeFrom
        {
            get { return this.m_SyohinCodeCondition.From; }
            set { this.m_SyohinCodeCondition.From = value; }
        }

        /// <summary>
        /// 商品コードの終了値(要素番号: 14). 1 以上 13 以下で指定してください。
        /// </summary>
        public string SyohinCodeTo
        {
            get { return this.m_SyohinCodeCondition.To; }
            set { this.m_SyohinCodeCondition.To = value; }
        }


        /// <summary>
        /// 商品名のエントリー値(要素番号: 15). 1 以上 16 以下で指定してください。
        /// </summary>
        public string SyohinMei
        {
            get { return this.m_SyohinMei == null ? string.Empty : this.m_SyohinMei; }
            set
            {
                // Same trim-and-default pattern as SyukasakiMei. Validate checks the trimmed value
                // against a limit of 16.
                this.m_SyohinMei = (value ?? string.Empty).TrimEnd();
                if (this.SyohinMeiOperator == WhereQueryOperator.None) this.SyohinMeiOperator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// 商品名2のエントリー値(要素番号: 16). 1 以上 16 以下で指定してください。
        /// </summary>
        public string SyohinMei2
        {
            get { return this.m_SyohinMei2 == null ? string.Empty : this.m_SyohinMei2; }
            set
            {
                // Same pattern as SyohinMei. Its Validate message uses the label 商品名２ with a
                // full-width digit.
                this.m_SyohinMei2 = (value ?? string.Empty).TrimEnd();
                if (this.SyohinMei2Operator == WhereQueryOperator.None) this.SyohinMei2Operator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// プロジェクトコードの指定条件(要素番号: 17).
        /// </summary>
        [XmlIgnore]
        internal StringCondition ProCodeCondition
        {
            get { return this.m_ProCodeCondition; }
        }

        /// <summary>
        /// プロジェクトコードのエントリー値(要素番号: 17). 1 以上 16 以下で指定してください。
        /// </summary>
        public string ProCode
        {
            get { return this.m_ProCodeCondition.Single; }
            set { this.m_ProCodeCondition.Single = value; }
        }

        /// <summary>
        /// プロジェクトコードの開始値(要素番号: 17). 1 以上 16 以下で指定してください。
        /// </summary>
        public string ProCodeFrom
        {
            get { return this.m_ProCodeCondition.From; }
            set { this.m_ProCodeCondition.From = value; }
        }

        /// <summary>
        /// プロジェクトコードの終了値(要素番号: 17). 1 以上 16 以下で指定してください。
        /// </summary>
        public string ProCodeTo
        {
            get { return this.m_ProCodeCondition.To; }
            set { this.m_ProCodeCondition.To = value; }
        }


        /// <summary>
        /// プロジェクト名のエントリー値(要素番号: 18). 1 以上 16 以下で指定してください。
        /// </summary>
        public string ProMei
        {
            get { return this.m_ProMei == null ? string.Empty : this.m_ProMei; }
            set
            {
                // Same trim-and-default pattern. Validate checks the result against a limit of 16.
                this.m_ProMei = (value ?? string.Empty).TrimEnd();
                if (this.ProMeiOperator == WhereQueryOperator.None) this.ProMeiOperator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// 先方担当者名のエントリー値(要素番号: 22). 1 以上 12 以下で指定してください。
        /// </summary>
        public string SenpoTantosyaMei
        {
            get { return this.m_SenpoTantosyaMei == null ? string.Empty : this.m_SenpoTantosyaMei; }
            set
            {
                // Same trim-and-default pattern. Its length rule is not applied here but by
                // BEInputCondition.ValidateSenpoTantosyaMei during Validate.
                this.m_SenpoTantosyaMei = (value ?? string.Empty).TrimEnd();
                if (this.SenpoTantosyaMeiOperator == WhereQueryOperator.None) this.SenpoTantosyaMeiOperator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// 担当者コードの指定条件(要素番号: 27).
        /// </summary>
        [XmlIgnore]
        internal StringCondition TantosyaCodeCondition
        {
            get { return this.m_TantosyaCodeCondition; }
        }

        /// <summary>
        /// 担当者コードのエントリー値(要素番号: 27). 1 以上 13 以下で指定してください。
        /// </summary>
        public string TantosyaCode
        {
            get { return this.m_TantosyaCodeCondition.Single; }
            set { this.m_TantosyaCodeCondition.Single = value; }
        }

        /// <summary>
        /// 担当者コードの開始値(要素番号: 27). 1 以上 13 以下で指定してください。
        /// </summary>
        public string TantosyaCodeFrom
        {
            get { return this.m_TantosyaCodeCondition.From; }
            set { this.m_TantosyaCodeCondition.From = value; }
        }

        /// <summary>
        /// 担当者コードの終了値(要素番号: 27). 1 以上 13 以下で指定してください。
        /// </summary>
        public string TantosyaCodeTo
        {
            get { return this.m_TantosyaCodeCondition.To; }
            set { this.m_TantosyaCodeCondition.To = value; }
        }


        /// <summary>
        /// 部門コードの指定条件(要素番号: 28).
        /// </summary>
        [XmlIgnore]
        internal StringCondition BumonCodeCondition
        {
            get { return this.m_BumonCodeCondition; }
        }

        /// <summary>
        /// 部門コードのエントリー値(要素番号: 28). 1 以上 6 以下で指定してください。
        /// </summary>
        public string BumonCode
        {
            get { return this.m_BumonCodeCondition.Single; }
            set { this.m_BumonCodeCondition.Single = value; }
        }

        /// <summary>
        /// 部門コードの開始値(要素番号: 28). 1 以上 6 以下で指定してください。
        /// </summary>
        public string BumonCodeFrom
        {
            get { return this.m_BumonCodeCondition.From; }
            set { this.m_BumonCodeCondition.From = value; }
        }

        /// <summary>
        /// 部門コードの終了値(要素番号: 28). 1 以上 6 以下で指定してください。
        /// </summary>
        public string BumonCodeTo
        {
            get { return this.m_BumonCodeCondition.To; }
            set { this.m_BumonCodeCondition.To = value; }
        }



        /// <summary>
        /// 規格型番のエントリー値(要素番号: 35). 1 以上 16 以下で指定してください。
        /// </summary>
        public string KikakuKataban
        {
            get { return this.m_KikakuKataban == null ? string.Empty : this.m_KikakuKataban; }
            set
            {
                // Same trim-and-default pattern. Validate checks the trimmed value against a limit
                // of 16 under the label 規格・型番.
                this.m_KikakuKataban = (value ?? string.Empty).TrimEnd();
                if (this.KikakuKatabanOperator == WhereQueryOperator.None) this.KikakuKatabanOperator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// 色のエントリー値(要素番号: 36). 1 以上 7 以下で指定してください。
        /// </summary>
        public string Color
        {
            get { return this.m_Color == null ? string.Empty : this.m_Color; }
            set
            {
                // Same pattern, with a limit of 7 applied in Validate.
                this.m_Color = (value ?? string.Empty).TrimEnd();
                if (this.ColorOperator == WhereQueryOperator.None) this.ColorOperator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// サイズのエントリー値(要素番号: 37). 1 以上 5 以下で指定してください。
        /// </summary>
        public string Size
        {
            get { return this.m_Size == null ? string.Empty : this.m_Size; }
            set
            {
                // Same pattern, with a limit of 5 applied in Validate.
                this.m_Size = (value ?? string.Empty).TrimEnd();
                if (this.SizeOperator == WhereQueryOperator.None) this.SizeOperator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// 備考のエントリー値(要素番号: 38). 1 以上 16 以下で指定してください。
        /// </summary>
        public string Biko
        {
            get { return this.m_Biko == null ? string.Empty : this.m_Biko; }
            set
            {
                // Same pattern, with a limit of 16 applied in Validate.
                this.m_Biko = (value ?? string.Empty).TrimEnd();
                if (this.BikoOperator == WhereQueryOperator.None) this.BikoOperator = WhereQueryOperator.LikeMatchForward;
            }
        }


        /// <summary>
        /// 承認フラグ条件値(要素番号: 46)です。
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType SyoninFlagEnum
        {
            get { return this.m_SyoninFlag; }
            private set
            {
                // The private setter is reached only through SyoninFlag, after the number has
                // passed the enum check.
                this.m_SyoninFlag = value;
                // The operator becomes Equal on the first assignment and is never reset in this
                // class, even if the default value is assigned again later.
                if (this.SyoninFlagOperator == WhereQueryOperator.None) this.SyoninFlagOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        ///出力する承認区選択の数値です。
        ///</summary>
        public short SyoninFlag
        {
            // The enum is cast straight to short, so an instance whose flag was never assigned
            // reads back the enum's default as 0.
            get { return (short)this.SyoninFlagEnum; }
            set
            {
                // The short is widened to int before Enum.IsDefined compares it with
                // SearchAppType's declared values. Any number that is not a declared member is
                // refused.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType), (int)value))
                {
                    this.SyoninFlagEnum = (TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType)value;
                }
                else
                {
                    // The rejected number is reported by throwing at once, so it never reaches
                    // m_InvalidMessage. A failed assignment leaves the previous flag and operator
                    // unchanged.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
                }

            }
        }

        /// <summary>
        /// 更新者IDの値です。
        /// </summary>
        public int KosinUser
        {
            get
            {
                return this.m_KosinUser;
            }
            set
            {
                this.m_KosinUser = value;
                // The first assignment turns the operator to Equal. Assigning 0 explicitly still
                // counts as an assignment, unlike the untouched default.
                if (this.KosinUserOperator == WhereQueryOperator.None) this.KosinUserOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 更新日時の指定条件です。
        /// </summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition
        {
            get { return this.m_KosinbiCondition; }
        }

        /// <summary>
        /// 更新日時のエントリー値です。
        /// </summary>
        public DateTime KosinbiFrom
        {
            // Only a range is exposed for the update timestamp; no single-value property exists.
            // The condition was created under the label 入力期間, not 更新日時.
            get { return this.m_KosinbiCondition.From; }
            set { this.m_KosinbiCondition.From = value; }
        }

        /// <summary>
        /// 入力期間 のエントリー値です。
        /// </summary>
        public DateTime KosinbiTo
        {
            get { return this.m_KosinbiCondition.To; }
            set { this.m_KosinbiCondition.To = value; }
        }



        /// <summary>
        /// 検索結果の並び順区分です。
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType OrderTypeEnum { get; set; }

        /// <summary>
        ///並び順選択肢の数値です。
        ///</summary>
        public short OrderType
        {
            // Reads back SyohinItiran's number when the default from the constructor was never
            // changed.
            get { return (short)this.OrderTypeEnum; }
            set
            {
                // Starting from SyohinItiran means a number not declared in SearchOrderType falls
                // back to it. For example, an undeclared 999 leaves order as SyohinItiran, which
                // passes the check below, so nothing is thrown.
                TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType order = TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.SyohinItiran;
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType), (int)value))
                {
                    order = (TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType)value;
                }

                // Only these four orders are accepted. Any other declared member of
                // SearchOrderType reaches the else branch and throws, so the accepted set can be
                // narrower than the enum.
                if (order == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.SyohinItiran ||
                    order == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.DenpyoItiran ||
                    order == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.SyukasakiItiran ||
                    order == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.ProItiran)
                {
                    this.OrderTypeEnum = order;
                }
                else
                {
                    // The exception text carries the original short, not the fallback order.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }


        /// <summary>
        /// 降順または昇順の選択値です。
        /// </summary>
        public bool Direction { get; set; }


        /// <summary>
        /// 消費税計算区分の条件値(要素番号: 97)です。
        /// </summary>
        [XmlIgnore]
        internal FractionRoundType ZeiKeisanEnum
        {
            get { return this.m_ZeiKeisanEnum; }
            private set
            {
                // Like SyoninFlagEnum, this is reached only through ZeiKeisan after the enum
                // check. It sets the operator to Equal on the first assignment.
                this.m_ZeiKeisanEnum = value;
                if (this.ZeiKeisanOperator == WhereQueryOperator.None) this.ZeiKeisanOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        ///消費税計算区分の数値です。
        ///</summary>
        public short ZeiKeisan
        {
            get { return (short)this.ZeiKeisanEnum; }
            set
            {
                // Checked against FractionRoundType the same way SyoninFlag is checked against
                // SearchAppType. An undeclared number throws and leaves the stored value as it
                // was.
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    this.ZeiKeisanEnum = (FractionRoundType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税計算"));
                }

            }
        }


        /// <summary>
        /// 倉庫コードの指定条件(要素番号: 102).
        /// </summary>
        [XmlIgnore]
        internal StringCondition SokoCodeCondition
        {
            get { return this.m_SokoCodeCondition; }
        }

        /// <summary>
        /// 倉庫コードのエントリー値(要素番号: 102). 1 以上 6 以下で指定してください。
        /// </summary>
        public string SokoCode
        {
            // Passes through to a StringCondition built with a limit of 6. Nothing is trimmed
            // here.
            get { return this.m_SokoCodeCondition.Single; }
            set { this.m_SokoCodeCondition.Single = value; }
        }

        /// <summary>
        /// 倉庫コードの開始値(要素番号: 102). 1 以上 6 以下で指定してください。
        /// </summary>
        public string SokoCodeFrom
        {
            get { return this.m_SokoCodeCondition.From; }
            set { this.m_SokoCodeCondition.From = value; }
        }

        /// <summary>
        /// 倉庫コードの終了値(要素番号: 102). 1 以上 6 以下で指定してください。
        /// </summary>
        public string SokoCodeTo
        {
            get { return this.m_SokoCodeCondition.To; }
            set { this.m_SokoCodeCondition.To = value; }
        }


        /// <summary>
        /// 入数の指定条件(要素番号: 106).
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition IrisuCondition
        {
            get { return this.m_IrisuCondition; }
        }

        /// <summary>
        /// 入数のエントリー値(要素番号: 106). 0 以上 99999.9999 以下で指定してください。
        /// </summary>
        public decimal Irisu
        {
            // The decimal properties write into DecimalCondition unchanged. A value outside the
            // constructor's bounds, such as -1 for Irisu, is accepted here and only flagged when
            // Validate runs.
            get { return this.m_IrisuCondition.Single; }
            set { this.m_IrisuCondition.Single = value; }
        }

        /// <summary>
        /// 入数の開始値(要素番号: 106). 0 以上 99999.9999 以下で指定してください。
        /// </summary>
        public decimal IrisuFrom
        {
            get { return this.m_IrisuCondition.From; }
            set { this.m_IrisuCondition.From = value; }
        }

        /// <summary>
        /// 入数の終了値(要素番号: 106). 0 以上 99999.9999 以下で指定してください。
        /// </summary>
        public decimal IrisuTo
        {
            get { return this.m_IrisuCondition.To; }
            set { this.m_IrisuCondition.To = value; }
        }


        /// <summary>
        /// 箱数の指定条件(要素番号: 107).
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition HakosuCondition
        {
            get { return this.m_HakosuCondition; }
        }

        /// <summary>
        /// 箱数のエントリー値(要素番号: 107). -99999.9999 以上 99999.9999 以下で指定してください。
        /// </summary>
        public decimal Hakosu
        {
            get { return this.m_HakosuCondition.Single; }
            set { this.m_HakosuCondition.Single = value; }
        }

        /// <summary>
        /// 箱数の開始値(要素番号: 107). -99999.9999 以上 99999.9999 以下で指定してください。
        /// </summary>
        public decimal HakosuFrom
        {
            get { return this.m_HakosuCondition.From; }
            set { this.m_HakosuCondition.From = value; }
        }

        /// <summary>
        /// 箱数の終了値(要素番号: 107). -99999.9999 以上 99999.9999 以下で指定してください。
        /// </summary>
        public decimal HakosuTo
        {
            get { return this.m_HakosuCondition.To; }
            set { this.m_HakosuCondition.To = value; }
        }


        /// <summary>
        /// 数量の指定条件(要素番号: 108).
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SuryoCondition
        {
            get { return this.m_SuryoCondition; }
        }

        /// <summary>
        /// 数量のエントリー値(要素番号: 108). -9999999.9999 以上 9999999.9999 以下で指定してください。
        /// </summary>
        public decimal Suryo
        {
            // Quantity allows negative values: the condition was built with -9999999.9999 to
            // 9999999.9999.
            get { return this.m_SuryoCondition.Single; }
            set { this.m_SuryoCondition.Single = value; }
        }

        /// <summary>
        /// 数量の開始値(要素番号: 108). -9999999.9999 以上 9999999.9999 以下で指定してください。
        /// </summary>
        public decimal SuryoFrom
        {
            get { return this.m_SuryoCondition.From; }
            set { this.m_SuryoCondition.From = value; }
        }

        /// <summary>
        /// 数量の終了値(要素番号: 108). -9999999.9999 以上 9999999.9999 以下で指定してください。
        /// </summary>
        public decimal SuryoTo
        {
            get { return this.m_SuryoCondition.To; }
            set { this.m_SuryoCondition.To = value; }
        }


        /// <summary>
        /// 単価の指定条件(要素番号: 109).
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition TankaCondition
        {
            get { return this.m_TankaCondition; }
        }

        /// <summary>
        /// 単価のエントリー値(要素番号: 109). 0 以上 999999999.9999 以下で指定してください。
        /// </summary>
        public decimal Tanka
        {
            get { return this.m_TankaCondition.Single; }
            set { this.m_TankaCondition.Single = value; }
        }

        /// <summary>
        /// 単価の開始値(要素番号: 109). 0 以上 999999999.9999 以下で指定してください。
        /// </summary>
        public decimal TankaFrom
        {
            get { return this.m_TankaCondition.From; }
            set { this.m_TankaCondition.From = value; }
        }

        /// <summary>
        /// 単価の終了値(要素番号: 109). 0 以上 999999999.9999 以下で指定してください。
        /// </summary>
        public decimal TankaTo
        {
            get { return this.m_TankaCondition.To; }
            set { this.m_TankaCondition.To = value; }
        }


        /// <summary>
        /// 金額の指定条件(要素番号: 110).
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition KingakuCondition
        {
            get { return this.m_KingakuCondition; }
        }

        /// <summary>
        /// 金額のエントリー値(要素番号: 110). -9999999999 以上 9999999999 以下で指定してください。
        /// </summary>
        public decimal Kingaku
        {
            // The amount bounds are whole numbers, ±9999999999, with no fractional part, unlike
            // the other decimal criteria.
            get { return this.m_KingakuCondition.Single; }
            set { this.m_KingakuCondition.Single = value; }
        }

        /// <summary>
        /// 金額の開始値(要素番号: 110). -9999999999 以上 9999999999 以下で指定してください。
        /// </summary>
        public decimal KingakuFrom
        {
            get { return this.m_KingakuCondition.From; }
            set { this.m_KingakuCondition.From = value; }
        }

        /// <summary>
        /// 金額の終了値(要素番号: 110). -9999999999 以上 9999999999 以下で指定してください。
        /// </summary>
        public decimal KingakuTo
        {
            get { return this.m_KingakuCondition.To; }
            set { this.m_KingakuCondition.To = value; }
        }


        /// <summary>
        /// 税率 のエントリー値(要素番号: 111). -99.9 以上 99.9 以下で指定してください。
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ZeiRitsuCondition
        {
            get { return this.m_ZeiRitsuCondition; }
        }

        /// <summary>
        /// 税率のエントリー値(要素番号: 111).
        /// </summary>
        public decimal ZeiRitsu
        {
            // Only a single tax rate is exposed publicly. The condition's range values can be
            // reached only through the internal ZeiRitsuCondition.
            get { return this.m_ZeiRitsuCondition.Single; }
            set { this.m_ZeiRitsuCondition.Single = value; }
        }

        /// <summary>
        /// ロットNoの指定条件(要素番号: 112).
        /// </summary>
        [XmlIgnore]
        internal StringCondition LotNoCondition
        {
            get { return this.m_LotNoCondition; }
        }

        /// <summary>
        /// ロットNoのエントリー値(要素番号: 112). 1 以上 20 以下で指定してください。
        /// </summary>
        public string LotNo
        {
            // Passes through to a StringCondition built with a limit of 20.
            get { return this.m_LotNoCondition.Single; }
            set { this.m_LotNoCondition.Single = value; }
        }

        /// <summary>
        /// ロットNoの開始値(要素番号: 112). 1 以上 20 以下で指定してください。
        /// </summary>
        public string LotNoFrom
        {
            get { return this.m_LotNoCondition.From; }
            set { this.m_LotNoCondition.From = value; }
        }

        /// <summary>
        /// ロットNoの終了値(要素番号: 112). 1 以上 20 以下で指定してください。
        /// </summary>
        public string LotNoTo
        {
            get { return this.m_LotNoCondition.To; }
            set { this.m_LotNoCondition.To = value; }
        }


        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BEInputURICondition()
        {
            // Every condition object is created here before any property can touch it. Each
            // receives a label and, for codes and numbers, the length limit or value bounds passed
            // alongside it.
            this.m_IdCondition = new DenIdCondition(1, 2147483647, "ID");
            // The date and slip-number conditions receive only a label here. Any range they apply
            // comes from those condition types themselves.
            this.m_SyukabiCondition = new IntDateCondition("出荷日");
            this.m_DenpyoNoCondition = new DennoCondition("伝票No");
            // The number given to each StringCondition matches its documented maximum length: 13
            // for 出荷先コード, 16 for プロジェクトコード, 6 for 部門コード.
            this.m_SyukasakiCodeCondition = new StringCondition(13, "出荷先コード");
            this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            this.m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");
            this.m_BumonCodeCondition = new StringCondition(6, "部門コード");
            this.m_TantosyaCodeCondition = new StringCondition(13, "担当者コード");
            // The update-timestamp condition is labelled 入力期間.
            this.m_KosinbiCondition = new DateTimeCondition("入力期間");
            // Sort order defaults to SyohinItiran and Direction to true. An instance deserialized
            // without OrderType or Direction elements keeps these values, because the constructor
            // runs before any setter.
            this.OrderTypeEnum = BEInputCondition.SearchOrderType.SyohinItiran;
            this.Direction = true;
            this.m_SokoCodeCondition = new StringCondition(6, "倉庫コード");
            this.m_IrisuCondition = new DecimalCondition(0, 99999.9999m, "入数");
            this.m_HakosuCondition = new DecimalCondition(-99999.9999m, 99999.9999m, "箱数");
            this.m_SuryoCondition = new DecimalCondition(-9999999.9999m, 9999999.9999m, "数量");
            this.m_TankaCondition = new DecimalCondition(0, 999999999.9999m, "単価");
            // These integer literals are too large for int, so they are long values converted to
            // decimal: exactly -9999999999 and 9999999999.
            this.m_KingakuCondition = new DecimalCondition(Convert.ToDecimal(-9999999999), Convert.ToDecimal(9999999999), "金額");
            // The tax rate is the only decimal condition with a single fractional digit in its
            // bounds: -99.9 to 99.9.
            this.m_ZeiRitsuCondition = new DecimalCondition(-99.9m, 99.9m, "税率");
            this.m_LotNoCondition = new StringCondition(20, "ロットNo");
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 入力値チェックに失敗したとき、その事情を取得します。
        /// </summary>
        /// <returns>
        /// 入力値チェックに失敗したとき、その事情を返します。
        /// </returns>
        /// <example>
        /// <code>
        /// // 入力値チェックを行います。
        /// if (execCondition.Validate() == false)
        /// {
        ///    // 失敗した理由をメッセージに表示してループを抜けます。
        ///    webPkgDisplay.appendMessage(execCondition.GetInvalidMessage());
        /// }
        /// </code>
        /// </example>
        public string GetInvalidMessage()
        {
            // Returns the text kept from the last Validate. It is empty before any call and after
            // a passing run; otherwise it has one line per failed check, in the order Validate ran
            // them.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 指定条件の入力値チェックを行います。
        /// </summary>
        /// <returns>
        /// true = 入力値チェックを通過しました、 false = 入力値チェックを通過しませんでした。
        /// </returns>
        /// <example>
        /// <code>
        /// // 入力値チェックを行います。
        /// if (execCondition.Validate() == false)
        /// {
        ///    // 失敗した理由をメッセージに表示してループを抜けます。
        ///    webPkgDisplay.appendMessage(execCondition.GetInvalidMessage());
        /// }
        /// </code>
        /// </example>
        public bool Validate()
        {
            // Failures are collected rather than returned at the first one, so a single call
            // reports every invalid criterion.
            StringBuilder sbMGs = new StringBuilder();
            // Cleared first so a passing run leaves no old text. SyoninFlag, ZeiKeisan, OrderType
            // and KosinUser are not checked below; the first three are checked when they are
            // assigned.
            this.m_InvalidMessage = string.Empty;

            // ID入力欄
            if (!this.m_IdCondition.Validate())
                sbMGs.AppendLine(this.m_IdCondition.GetInvalidMessage());

            // 出荷日
            if (!this.m_SyukabiCondition.Validate())
                sbMGs.AppendLine(this.m_SyukabiCondition.GetInvalidMessage());

            // 伝票No入力欄
            if (!this.m_DenpyoNoCondition.Validate())
                sbMGs.AppendLine(this.m_DenpyoNoCondition.GetInvalidMessage());

            // 出荷先コード検索条件
            if (!this.m_SyukasakiCodeCondition.Validate())
                sbMGs.AppendLine(this.m_SyukasakiCodeCondition.GetInvalidMessage());

            // 出荷先名
            try
            {
                // The static check reports by throwing TormetoBEException rather than returning
                // false, so each call is wrapped and its message collected. Other exception types
                // are not caught here.
                StringCondition.ValidateString(this.SyukasakiMei, true, this.SyukasakiMei, 16, "出荷先名");
            }
            catch (TormetoBEException be)
            {
                // The exception text becomes one line of the combined message. The stored value is
                // left as it is, so the caller must correct it and call Validate again.
                sbMGs.AppendLine(be.Message);
            }

            // 出荷先法人番号
            try
            {
                // Checked through the public getter, so the trimmed, non-null value stored by the
                // setter is what is measured against the limit of 13.
                StringCondition.ValidateString(this.SyukasakiHojinBango, true, this.SyukasakiHojinBango, 13, "出荷先法人番号");
            }
            catch (TormetoBEException be)
            {
                sbMGs.AppendLine(be.Message);
            }

            // 商品コード検索条件
            if (!this.m_SyohinCodeCondition.Validate())
                sbMGs.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());

            // 商品名検索条件
            try
            {
                // Same check as the other free-text fields, with a limit of 16.
                StringCondition.ValidateString(this.SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException be)
            {
                sbMGs.AppendLine(be.Message);
            }

            // 商品名2検索条件
            try
            {
                // The label passed here uses a full-width 2, and that label is the one the caller
                // sees in messages.
                StringCondition.ValidateString(this.SyohinMei2, true, this.SyohinMei2, 16, "商品名２");
            }
            catch (TormetoBEException be)
            {
                sbMGs.AppendLine(be.Message);
            }

            // プロジェクトコード検索条件
            if (!this.m_ProCodeCondition.Validate())
                sbMGs.AppendLine(this.m_ProCodeCondition.GetInvalidMessage());

            // プロジェクト名検索条件
            try
            {
                StringCondition.ValidateString(this.ProMei, true, this.ProMei, 16, "プロジェクト名");
            }
            catch (TormetoBEException be)
            {
                sbMGs.AppendLine(be.Message);
            }

            // 先方担当者名検索条件
            try
            {
                // This field uses BEInputCondition's own check instead of ValidateString, so its
                // length rule lives there and no limit is passed here.
                BEInputCondition.ValidateSenpoTantosyaMei(this.SenpoTantosyaMei, true, this.SenpoTantosyaMei);
            }
            catch (TormetoBEException be)
            {
                // Only TormetoBEException is caught. Any other exception from these checks leaves
                // Validate and m_InvalidMessage stays empty.
                sbMGs.AppendLine(be.Message);
            }
            // 担当者コード検索条件
            if (!this.m_TantosyaCodeCondition.Validate())
                sbMGs.AppendLine(this.m_TantosyaCodeCondition.GetInvalidMessage());

            // 部門コード検索条件
            if (!this.m_BumonCodeCondition.Validate())
                sbMGs.AppendLine(this.m_BumonCodeCondition.GetInvalidMessage());

            // 規格型番検索条件
            try
            {
                // Checked with a limit of 16 under the label 規格・型番.
                StringCondition.ValidateString(this.KikakuKataban, true, this.KikakuKataban, 16, "規格・型番");
            }
            catch (TormetoBEException be)
            {
                sbMGs.AppendLine(be.Message);
            }

            // 色検素条件
            try
            {
                // Checked with a limit of 7, the shortest free-text limit after サイズ.
                StringCondition.ValidateString(this.Color, true, this.Color, 7, "色");
            }
            catch (TormetoBEException be)
            {
                sbMGs.AppendLine(be.Message);
            }

            // サイズ検索条件
            try
            {
                // Checked with a limit of 5.
                StringCondition.ValidateString(this.Size, true, this.Size, 5, "サイズ");
            }
            catch (TormetoBEException be)
            {
                sbMGs.AppendLine(be.Message);
            }

            // 備考検索条件
            try
            {
                // The last free-text check. Every check after this point uses a condition object's
                // own Validate.
                StringCondition.ValidateString(this.Biko, true, this.Biko, 16, "備考");
            }
            catch (TormetoBEException be)
            {
                sbMGs.AppendLine(be.Message);
            }

            // 更新日時検索条件
            if (!this.m_KosinbiCondition.Validate())
                sbMGs.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());

            // 倉庫コード
            if (!this.m_SokoCodeCondition.Validate())
                sbMGs.AppendLine(this.m_SokoCodeCondition.GetInvalidMessage());

            // 入数検索条件
            if (!this.m_IrisuCondition.Validate())
                sbMGs.AppendLine(this.m_IrisuCondition.GetInvalidMessage());

            // 箱数検索条件
            if (!this.m_HakosuCondition.Validate())
                sbMGs.AppendLine(this.m_HakosuCondition.GetInvalidMessage());

            // 数量検索条件
            if (!this.m_SuryoCondition.Validate())
                sbMGs.AppendLine(this.m_SuryoCondition.GetInvalidMessage());

            // 単価検索条件
            if (!this.m_TankaCondition.Validate())
                sbMGs.AppendLine(this.m_TankaCondition.GetInvalidMessage());

            // 金額検索条件
            if (!this.m_KingakuCondition.Validate())
                sbMGs.AppendLine(this.m_KingakuCondition.GetInvalidMessage());

            // 税率検索条件
            if (!this.m_ZeiRitsuCondition.Validate())
                sbMGs.AppendLine(this.m_ZeiRitsuCondition.GetInvalidMessage());

            // ロットNo検索条件
            if (!this.m_LotNoCondition.Validate())
                sbMGs.AppendLine(this.m_LotNoCondition.GetInvalidMessage());

            // Validateの結果セット
            if (0 < sbMGs.Length)
            {
                // AppendLine ends each entry with a newline, so even a failing check whose message
                // is empty makes the length non-zero and the result false. Two failures give two
                // newline-terminated lines.
                this.m_InvalidMessage = sbMGs.ToString();
                return false;
            }
            // Reached only when no check appended anything. m_InvalidMessage was already cleared
            // at the top, so GetInvalidMessage returns an empty string.
            return true;
        }

        #endregion メソッド
    }
}
