/*
 * Carries search conditions for records of the BEInputTEH kind and checks them before use. Most
 * criteria pair an internal condition object with public single, From and To properties that read
 * and write straight through to it. The public ints and strings are the serialized form, and the
 * XmlIgnore getters hand the same objects to code in this assembly. The SeihinMei, SeihinMei2 and
 * ProMei text fields and KosinUser each keep a value plus an operator that is set the first time a
 * value is assigned. Validate runs every check and gathers all failures into one message, which
 * GetInvalidMessage reads back.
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
    /// 手配入力情報抽出条件 基幹メッセージ用BE
    /// </summary>
    [System.Serializable]
    public class BEInputTEHCondition : TORMETO.BaseFramework.BusinessEntityBase, TORMETO.BaseFramework.IBusinessEntityBase
    {
        #region プロパティ

        #region ＩＤ

        /// <summary>
        /// ＩＤ条件
        /// </summary>
        private DenIdCondition m_IdCondition;

        /// <summary>
        /// ＩＤ条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal DenIdCondition IdCondition { get { return m_IdCondition; } }

        /// <summary>
        /// ＩＤの取得・設定を行います。
        /// </summary>
        public int Id
        {
            get
            {
                // Id, IdFrom and IdTo all go through one DenIdCondition created in the
                // constructor. How a single ID and a range combine is therefore decided by that
                // object and by whoever reads IdCondition, not here.
                return this.m_IdCondition.Single;
            }
            set
            {
                // No check runs on assignment in this class; the ID rules apply when Validate
                // calls m_IdCondition.Validate().
                this.m_IdCondition.Single = value;
            }
        }

        /// <summary>
        /// ＩＤ開始の取得・設定を行います。
        /// </summary>
        public int IdFrom
        {
            get
            {
                return this.m_IdCondition.From;
            }
            set
            {
                this.m_IdCondition.From = value;
            }
        }

        /// <summary>
        /// ＩＤ終了の取得・設定を行います。
        /// </summary>
        public int IdTo
        {
            get
            {
                return this.m_IdCondition.To;
            }
            set
            {
                this.m_IdCondition.To = value;
            }
        }

        #endregion

        #region 発注日

        /// <summary>
        /// 発注日条件
        /// </summary>
        private IntDateCondition m_HachubiCondition;

        /// <summary>
        /// 発注日条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition HachubiCondition { get { return m_HachubiCondition; } }

        /// <summary>
        /// 発注日の取得・設定を行います。
        /// </summary>
        public int Hachubi
        {
            get
            {
                // Order dates cross the message as plain ints through the _Int members of
                // IntDateCondition. Any conversion is done by the condition object, not by this
                // property.
                return this.m_HachubiCondition.Single_Int;
            }
            set
            {
                this.m_HachubiCondition.Single_Int = value;
            }
        }

        /// <summary>
        /// 発注日開始の取得・設定を行います。
        /// </summary>
        public int HachubiFrom
        {
            get
            {
                return this.m_HachubiCondition.From_Int;
            }
            set
            {
                this.m_HachubiCondition.From_Int = value;
            }
        }

        /// <summary>
        /// 発注日終了の取得・設定を行います。
        /// </summary>
        public int HachubiTo
        {
            get
            {
                return this.m_HachubiCondition.To_Int;
            }
            set
            {
                this.m_HachubiCondition.To_Int = value;
            }
        }

        #endregion

        #region 納期

        /// <summary>
        /// 納期条件
        /// </summary>
        private IntDateCondition m_NokiCondition;

        /// <summary>
        /// 納期条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition NokiCondition { get { return m_NokiCondition; } }

        /// <summary>
        /// 納期の取得・設定を行います。
        /// </summary>
        public int Noki
        {
            get
            {
                // The due date uses its own IntDateCondition, so the order-date and due-date
                // ranges are checked and reported separately.
                return this.m_NokiCondition.Single_Int;
            }
            set
            {
                this.m_NokiCondition.Single_Int = value;
            }
        }

        /// <summary>
        /// 納期開始の取得・設定を行います。
        /// </summary>
        public int NokiFrom
        {
            get
            {
                return this.m_NokiCondition.From_Int;
            }
            set
            {
                this.m_NokiCondition.From_Int = value;
            }
        }

        /// <summary>
        /// 納期終了の取得・設定を行います。
        /// </summary>
        public int NokiTo
        {
            get
            {
                return this.m_NokiCondition.To_Int;
            }
            set
            {
                this.m_NokiCondition.To_Int = value;
            }
        }

        #endregion

        #region 手配No

        /// <summary>
        /// 手配No条件
        /// </summary>
        private DennoCondition m_TehaiNoCondition;

        /// <summary>
        /// 手配No条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal DennoCondition TehaiNoCondition { get { return m_TehaiNoCondition; } }

        /// <summary>
        /// 手配Noの取得・設定を行います。
        /// </summary>
        public int TehaiNo
        {
            get
            {
                // Slip-number criteria use a DennoCondition built with only a label, unlike the ID
                // condition, which also gets numeric arguments.
                return this.m_TehaiNoCondition.Single;
            }
            set
            {
                this.m_TehaiNoCondition.Single = value;
            }
        }

        /// <summary>
        /// 手配No開始の取得・設定を行います。
        /// </summary>
        public int TehaiNoFrom
        {
            get
            {
                return this.m_TehaiNoCondition.From;
            }
            set
            {
                this.m_TehaiNoCondition.From = value;
            }
        }

        /// <summary>
        /// 手配No終了の取得・設定を行います。
        /// </summary>
        public int TehaiNoTo
        {
            get
            {
                return this.m_TehaiNoCondition.To;
            }
            set
            {
                this.m_TehaiNoCondition.To = value;
            }
        }

        #endregion

        #region 製品コード

        /// <summary>
        /// 製品コード条件
        /// </summary>
        private StringCondition m_SeihinCodeCondition;

        /// <summary>
        /// 製品コード条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal StringCondition SeihinCodeCondition { get { return m_SeihinCodeCondition; } }

        /// <summary>
        /// 製品コードの取得・設定を行います。
        /// </summary>
        public string SeihinCode
        {
            get
            {
                // String code values are passed to the condition unchanged. No trimming happens
                // here, unlike the SeihinMei setter.
                return this.m_SeihinCodeCondition.Single;
            }
            set
            {
                this.m_SeihinCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 製品コード開始の取得・設定を行います。
        /// </summary>
        public string SeihinCodeFrom
        {
            get
            {
                return this.m_SeihinCodeCondition.From;
            }
            set
            {
                this.m_SeihinCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 製品コード終了の取得・設定を行います。
        /// </summary>
        public string SeihinCodeTo
        {
            get
            {
                return this.m_SeihinCodeCondition.To;
            }
            set
            {
                this.m_SeihinCodeCondition.To = value;
            }
        }

        #endregion

        #region 製品名

        /// <summary>
        /// 製品名
        /// </summary>
        private string m_SeihinMei = string.Empty;

        /// <summary>
        /// 製品名の取得・設定を行います。
        /// </summary>
        public string SeihinMei
        {
            get
            {
                // The fallback to empty means callers never get null from this getter.
                if (this.m_SeihinMei != null)
                    return m_SeihinMei;
                return string.Empty;
            }
            set
            {
                // Null becomes empty and trailing whitespace is dropped, so "ABC  " is stored as
                // "ABC"; leading spaces are kept.
                this.m_SeihinMei = (value ?? string.Empty).TrimEnd();
                // Any assignment, even of an empty string, switches the operator from None to
                // Like, and an operator already set to something else is left alone.
                // SeihinMeiOperator is XmlIgnore, so after deserialization it is Like only if the
                // element was present and this setter ran.
                if (this.SeihinMeiOperator == WhereQueryOperator.None)
                {
                    this.SeihinMeiOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 製品名の条件式を取得を行います。
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SeihinMeiOperator;

        #endregion

        #region 製品名２

        /// <summary>
        /// 製品名２
        /// </summary>
        private string m_SeihinMei2 = string.Empty;

        /// <summary>
        /// 製品名２の取得・設定を行います。
        /// </summary>
        public string SeihinMei2
        {
            get
            {
                if (this.m_SeihinMei2 != null)
                    return m_SeihinMei2;
                return string.Empty;
            }
            set
            {
                // Follows the same trim and null rules as SeihinMei but keeps its own operator, so
                // the two names are filtered independently.
                this.m_SeihinMei2 = (value ?? string.Empty).TrimEnd();
                if (this.SeihinMei2Operator == WhereQueryOperator.None)
                {
                    this.SeihinMei2Operator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 製品名２の条件式を取得を行います。
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SeihinMei2Operator;

        #endregion

        #region 担当者コード

        /// <summary>
        /// 担当者コード条件
        /// </summary>
        private StringCondition m_TantosyaCodeCondition;

        /// <summary>
        /// 担当者コード条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal StringCondition TantosyaCodeCondition { get { return m_TantosyaCodeCondition; } }

        /// <summary>
        /// 担当者コードの取得・設定を行います。
        /// </summary>
        public string TantosyaCode
        {
            get
            {
                // The person, department, project and warehouse codes below all use the same
                // StringCondition delegation. Only the numeric argument given in the constructor
                // differs between them.
                return this.m_TantosyaCodeCondition.Single;
            }
            set
            {
                this.m_TantosyaCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 担当者コード開始の取得・設定を行います。
        /// </summary>
        public string TantosyaCodeFrom
        {
            get
            {
                return this.m_TantosyaCodeCondition.From;
            }
            set
            {
                this.m_TantosyaCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 担当者コード終了の取得・設定を行います。
        /// </summary>
        public string TantosyaCodeTo
        {
            get
            {
                return this.m_TantosyaCodeCondition.To;
            }
            set
            {
                this.m_TantosyaCodeCondition.To = value;
            }
        }

        #endregion

        #region 部門コード

        /// <summary>
        /// 部門コード条件
        /// </summary>
        private StringCondition m_BumonCodeCondition;

        /// <summary>
        /// 部門コード条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal StringCondition BumonCodeCondition { get { return m_BumonCodeCondition; } }

        /// <summary>
        /// 部門コードの取得・設定を行います。
        /// </summary>
        public string BumonCode
        {
            get
            {
                return this.m_BumonCodeCondition.Single;
            }
            set
            {
                this.m_BumonCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 部門コード開始の取得・設定を行います。
        /// </summary>
        public string BumonCodeFrom
        {
            get
            {
                return this.m_BumonCodeCondition.From;
            }
            set
            {
                this.m_BumonCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 部門コード終了の取得・設定を行います。
        /// </summary>
        public string BumonCodeTo
        {
            get
            {
                return this.m_BumonCodeCondition.To;
            }
            set
            {
                this.m_BumonCodeCondition.To = value;
            }
        }

        #endregion

        #region プロジェクトコード

        /// <summary>
        /// プロジェクトコード条件
        /// </summary>
        private StringCondition m_ProCodeCondition;

        /// <summary>
        /// プロジェクトコード条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal StringCondition ProCodeCondition { get { return m_ProCodeCondition; } }

        /// <summary>
        /// プロジェクトコードの取得・設定を行います。
        /// </summary>
        public string ProCode
        {
            get
            {
                return this.m_ProCodeCondition.Single;
            }
            set
            {
                this.m_ProCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// プロジェクトコード開始の取得・設定を行います。
        /// </summary>
        public string ProCodeFrom
        {
            get
            {
                return this.m_ProCodeCondition.From;
            }
            set
            {
                this.m_ProCodeCondition.From = value;
            }
        }

        /// <summary>
        /// プロジェクトコード終了の取得・設定を行います。
        /// </summary>
        public string ProCodeTo
        {
            get
            {
                return this.m_ProCodeCondition.To;
            }
            set
            {
                this.m_ProCodeCondition.To = value;
            }
        }

        #endregion

        #region プロジェクト名

        /// <summary>
        /// プロジェクト名
        /// </summary>
        private string m_ProMei = string.Empty;

        /// <summary>
        /// プロジェクト名の取得・設定を行います。
        /// </summary>
        public string ProMei
        {
            get
            {
                if (this.m_ProMei != null)
                    return m_ProMei;
                return string.Empty;
            }
            set
            {
                // Follows the same rules as SeihinMei: null becomes empty, trailing whitespace is
                // trimmed, and the first assignment sets ProMeiOperator to Like.
                this.m_ProMei = (value ?? string.Empty).TrimEnd();
                if (this.ProMeiOperator == WhereQueryOperator.None)
                {
                    this.ProMeiOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// プロジェクト名の条件式を取得を行います。
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ProMeiOperator;

        #endregion

        #region 倉庫コード

        /// <summary>
        /// 倉庫コード条件
        /// </summary>
        private StringCondition m_SeihinSokoCodeCondition;

        /// <summary>
        /// 倉庫コード条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal StringCondition SeihinSokoCodeCondition { get { return m_SeihinSokoCodeCondition; } }

        /// <summary>
        /// 倉庫コードの取得・設定を行います。
        /// </summary>
        public string SeihinSokoCode
        {
            get
            {
                return this.m_SeihinSokoCodeCondition.Single;
            }
            set
            {
                this.m_SeihinSokoCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 倉庫コード開始の取得・設定を行います。
        /// </summary>
        public string SeihinSokoCodeFrom
        {
            get
            {
                return this.m_SeihinSokoCodeCondition.From;
            }
            set
            {
                this.m_SeihinSokoCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 倉庫コード終了の取得・設定を行います。
        /// </summary>
        public string SeihinSokoCodeTo
        {
            get
            {
                return this.m_SeihinSokoCodeCondition.To;
            }
            set
            {
                this.m_SeihinSokoCodeCondition.To = value;
            }
        }

        #endregion

        #region 更新者

        /// <summary>
        /// 更新者
        /// </summary>
        private int m_KosinUser;

        /// <summary>
        /// 更新者の取得・設定を行います。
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
                // Assigning any value, including 0, switches KosinUserOperator from None to Equal.
                // Without an assignment the operator stays None although the field still reads 0,
                // so the operator, not the value, records whether an updater was given.
                if (this.KosinUserOperator == WhereQueryOperator.None)
                {
                    this.KosinUserOperator = WhereQueryOperator.Equal;
                }

            }
        }

        /// <summary>
        /// 更新者の条件式を取得を行います。
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KosinUserOperator;

        #endregion

        #region 入力期間

        /// <summary>
        /// 入力期間条件
        /// </summary>
        private DateTimeCondition m_KosinbiCondition;

        /// <summary>
        /// 入力期間条件の取得を行います。
        /// </summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition { get { return m_KosinbiCondition; } }

        /// <summary>
        /// 更新日開始の取得・設定を行います。
        /// </summary>
        public System.DateTime KosinbiFrom
        {
            get
            {
                // The update period has only a From and a To property; there is no single-value
                // form as there is for the other conditions.
                return this.m_KosinbiCondition.From;
            }
            set
            {
                this.m_KosinbiCondition.From = value;
            }
        }

        /// <summary>
        /// 更新日終了の取得・設定を行います。
        /// </summary>
        public System.DateTime KosinbiTo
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

        #endregion
        #region 抽出条件

        /// <summary>
        /// 表示順
        /// </summary>
        [XmlIgnore]
        internal BEInputCondition.SearchOrderType OrderTypeEnum { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public Int16 OrderType
        {
            get
            {
                // Returns the enum as its number; the constructor's default of IdOrder is what a
                // fresh instance reports.
                return (Int16)OrderTypeEnum;
            }
            set
            {
                // t starts as Undefined, so an Int16 with no SearchOrderType member falls through
                // to the rejection below instead of being cast.
                BEInputCondition.SearchOrderType t = BEInputCondition.SearchOrderType.Undefined;
                if (Enum.IsDefined(typeof(BEInputCondition.SearchOrderType), (int)value))
                {
                    t = (BEInputCondition.SearchOrderType)value;
                }

                // Only these four orders are accepted; Undefined and any other member throw.
                // Example: a number with no member leaves t as Undefined, the exception quotes
                // that number, and OrderTypeEnum keeps its previous value.
                if (t == BEInputCondition.SearchOrderType.IdOrder ||
                    t == BEInputCondition.SearchOrderType.NoOrder ||
                    t == BEInputCondition.SearchOrderType.RowOrder ||
                    t == BEInputCondition.SearchOrderType.KosinbiOrder)
                {
                    this.OrderTypeEnum = t;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", (int)value, "表示順"));
                }

            }
        }

        /// <summary>
        /// 降準区分（True：昇順、false:降順）
        /// </summary>
        public bool Direction
        {
            // Plain flag with no check; the constructor sets it to true.
            get;
            set;
        }

        #endregion
        #region 処理プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputTEHCondition()
            : base()
        {
            // Every condition object is created here and never reassigned. Each property above
            // dereferences them, and XmlSerializer also calls this parameterless constructor
            // before it runs any setter. The numbers (1 and int.MaxValue for the ID, and 13, 6 or
            // 16 for the string codes) are passed to the condition types as given, together with a
            // label string.
            this.m_IdCondition = new DenIdCondition(1, int.MaxValue, "ID");
            this.m_HachubiCondition = new IntDateCondition("発注日");
            this.m_TehaiNoCondition = new DennoCondition("手配No");
            this.m_SeihinCodeCondition = new StringCondition(13, "製品コード");
            this.m_NokiCondition = new IntDateCondition("納期");
            this.m_TantosyaCodeCondition = new StringCondition(13, "担当者コード");
            this.m_BumonCodeCondition = new StringCondition(6, "部門コード");
            this.m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");
            this.m_SeihinSokoCodeCondition = new StringCondition(6, "倉庫コード");
            this.m_KosinbiCondition = new DateTimeCondition("入力期間");
            // The default order and direction are set on the enum property directly, so the
            // OrderType setter's check does not run here.
            this.OrderTypeEnum = BEInputCondition.SearchOrderType.IdOrder;
            this.Direction = true;
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// エラーメッセージ取得
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the text from the most recent Validate call. It is empty before the first
            // call or after a pass, and otherwise holds one line per failed check.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// プロパティ設定した値のチェック
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Failures are collected instead of returning at the first one, so one call reports
            // every bad field, in the order of the checks below.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Cleared first so that a message from an earlier failed call does not survive a later
            // successful one.
            this.m_InvalidMessage = string.Empty;
            // ＩＤ：チェック
            if (!this.m_IdCondition.Validate())
            {
                // AppendLine adds a line break even if the condition's message is empty, so any
                // failed check alone makes sb non-empty and Validate return false.
                sb.AppendLine(this.m_IdCondition.GetInvalidMessage());
            }
            //発注日：チェック
            if (!this.m_HachubiCondition.Validate())
            {
                sb.AppendLine(this.m_HachubiCondition.GetInvalidMessage());
            }
            // 手配No：チェック
            if (!this.m_TehaiNoCondition.Validate())
            {
                sb.AppendLine(this.m_TehaiNoCondition.GetInvalidMessage());
            }

            // The product code check runs before the name checks, so its message comes first in
            // the combined text.
            if (!this.m_SeihinCodeCondition.Validate())
            {
                sb.AppendLine(this.m_SeihinCodeCondition.GetInvalidMessage());
            }

            //製品名：チェック
            try
            {
                // The free-text name checks report failure by throwing TormetoBEException,
                // whereas the condition objects return false. The exception is caught so that
                // validation goes on with the remaining fields.
                StringCondition.ValidateString(this.SeihinMei, true, this.SeihinMei, 16, "製品名");
            }
            catch (TORMETO.BaseFramework.TormetoBEException ex)
            {
                // Only TormetoBEException is caught. Any other exception leaves Validate with
                // m_InvalidMessage still empty from the reset above.
                sb.AppendLine(ex.Message);
            }

            //製品名２：チェック
            try
            {
                // Validates SeihinMei2 on its own terms; the operator fields play no part in
                // validation.
                StringCondition.ValidateString(this.SeihinMei2, true, this.SeihinMei2, 16, "製品名２");
            }
            catch (TORMETO.BaseFramework.TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }

            // The due-date, code and project checks come after the two name checks, which fixes
            // where their messages appear.
            if (!this.m_NokiCondition.Validate())
            {
                sb.AppendLine(this.m_NokiCondition.GetInvalidMessage());
            }

            if (!this.m_TantosyaCodeCondition.Validate())
            {
                sb.AppendLine(this.m_TantosyaCodeCondition.GetInvalidMessage());
            }
            if (!this.m_BumonCodeCondition.Validate())
            {
                sb.AppendLine(this.m_BumonCodeCondition.GetInvalidMessage());
            }
            if (!this.m_ProCodeCondition.Validate())
            {
                sb.AppendLine(this.m_ProCodeCondition.GetInvalidMessage());
            }

            try
            {
                // Checks ProMei the same way as the two product names, with its own label in any
                // failure message.
                StringCondition.ValidateString(this.ProMei, true, this.ProMei, 16, "プロジェクト名");
            }
            catch (TORMETO.BaseFramework.TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }

            if (!this.m_SeihinSokoCodeCondition.Validate())
            {
                sb.AppendLine(this.m_SeihinSokoCodeCondition.GetInvalidMessage());
            }
            //入力期間：チェック
            if (!this.m_KosinbiCondition.Validate())
            {
                // The update-period check is the last one, so its message, if any, ends the text.
                sb.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());
            }

            // Returns false exactly when at least one line was added; the stored message then ends
            // with a line break.
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }
        #endregion
    }
}
