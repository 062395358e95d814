/*
 * Holds search criteria for customer-specific quantity-based prices and checks them before use.
 * Customer code, product code and five classification values on each side each sit in a
 * StringCondition built by the constructor, and three public string properties per criterion read
 * and write that condition's Single, From and To parts. Customer and product names are plain
 * strings, and their setters also pick a default match operator. Validate runs every check in a
 * fixed order, collects all failures into one newline-separated message and returns false if any
 * check failed. GetInvalidMessage then returns that message until Validate is called again.
 */
#region 名前空間の参照

using System;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;
using System.Xml.Serialization;

# endregion 名前空間の参照
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// マスタ得意先数量基準単価条件ビジネスクラス
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiSuryoTankaCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// 得意先コード条件
        /// </summary>
        StringCondition m_TokuisakiCodeCondition;
        /// <summary>
        /// 得意先名条件演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TokuisakiMeiOperator = WhereQueryOperator.None;

        /// <summary>
        /// 得意先、名
        /// </summary>
        string m_TokuisakiMei = String.Empty;

        /// <summary>
		/// 得意先区分１条件
		/// </summary>
        StringCondition m_TokuisakiKubun1Condition;
        /// <summary>
		/// 得意先区分２条件
		/// </summary>
        StringCondition m_TokuisakiKubun2Condition;
        /// <summary>
		/// 得意先区分３条件
		/// </summary>
        StringCondition m_TokuisakiKubun3Condition;
        /// <summary>
		/// 得意先区分４条件
		/// </summary>
        StringCondition m_TokuisakiKubun4Condition;
        /// <summary>
		/// 得意先区分５条件
		/// </summary>
        StringCondition m_TokuisakiKubun5Condition;
        /// <summary>
        /// 商品コード条件
        /// </summary>
        StringCondition m_SyohinCodeCondition;
        /// <summary>
        /// 商品名条件演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator = WhereQueryOperator.None;

        /// <summary>
        /// 商品、名
        /// </summary>
        string m_SyohinMei = String.Empty;

        /// <summary>
		/// 商品区分１条件
		/// </summary>
        StringCondition m_SyohinKubun1Condition;
        /// <summary>
		/// 商品区分２条件
		/// </summary>
        StringCondition m_SyohinKubun2Condition;
        /// <summary>
		/// 商品区分３条件
		/// </summary>
        StringCondition m_SyohinKubun3Condition;
        /// <summary>
		/// 商品区分４条件
		/// </summary>
        StringCondition m_SyohinKubun4Condition;
        /// <summary>
		/// 商品区分５条件
		/// </summary>
        StringCondition m_SyohinKubun5Condition;
        /// <summary>
        /// 表示順列挙型
        /// </summary>
        [XmlIgnore]
        internal TspOrder OrderTypeEnum { get; private set; }
        /// <summary>
        /// 妥当性エラーメッセージ
        /// </summary>
        string m_InvalidMessage = String.Empty;

        #region プロパティ

        #region 得意先コード

        /// <summary>
        /// 得意先コード条件
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiCodeCondition
        {
            // Exposes the condition object itself for internal use. The field is assigned only in
            // the constructor and has no setter, so this accessor and the public ones below depend
            // on the constructor having run.
            get { return this.m_TokuisakiCodeCondition; }
        }

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCode
        {
            // Setting Single does not touch From or To, and setting those does not touch Single.
            // All three are stored side by side in the same condition object, which Validate later
            // checks as a whole.
            get { return this.m_TokuisakiCodeCondition.Single; }
            set { this.m_TokuisakiCodeCondition.Single = ( value ); }
        }

        /// <summary>
        /// 得意先コード（始）
        /// </summary>
        public string TokuisakiCodeFrom
        {
            // From and To hold the range form of the same criterion. This accessor passes the
            // value through unchanged, with no trimming or length check when it is assigned.
            get { return this.m_TokuisakiCodeCondition.From; }
            set { this.m_TokuisakiCodeCondition.From = ( value ); }
        }

        /// <summary>
        /// 得意先コード（終）
        /// </summary>
        public string TokuisakiCodeTo
        {
            get { return this.m_TokuisakiCodeCondition.To; }
            set { this.m_TokuisakiCodeCondition.To = ( value ); }
        }

        #endregion

        #region 得意先、名

        /// <summary>
        /// 得意先名友、名
        /// </summary>
        public string TokuisakiMei
        {
            // A null backing value reads as an empty string, so this getter never returns null.
            get { return this.m_TokuisakiMei??string.Empty; }
            set
            {
                // Null becomes an empty string and trailing whitespace is removed before storing.
                // For example, "ABC  " is stored as "ABC", and any leading spaces are kept.
                this.m_TokuisakiMei = ( value ?? string.Empty ).TrimEnd( null );
                // The operator is only given a default, never overwritten. If internal code
                // already chose an operator, assigning a name keeps it. Otherwise the first
                // assignment switches it to LikeMatchForward, even when the assigned name is an
                // empty string.
                if( this.TokuisakiMeiOperator == WhereQueryOperator.None )
                {
                    this.TokuisakiMeiOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        #endregion

        #region 得意先区分１

        /// <summary>
		/// 得意先区分１条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun1Condition
        {
            get { return this.m_TokuisakiKubun1Condition; }
        }

        /// <summary>
        /// 得意先区分１
        /// </summary>
        public string TokuisakiKubun1
        {
            // Classification 1 uses the same Single, From and To layout as the customer code,
            // backed by its own StringCondition.
            get { return this.m_TokuisakiKubun1Condition.Single; }
            set { this.m_TokuisakiKubun1Condition.Single = ( value ); }
        }

        /// <summary>
        /// 得意先区分１（始）
        /// </summary>
        public string TokuisakiKubun1From
        {
            get { return this.m_TokuisakiKubun1Condition.From; }
            set { this.m_TokuisakiKubun1Condition.From = ( value ); }
        }

        /// <summary>
        /// 得意先区分１（終）
        /// </summary>
        public string TokuisakiKubun1To
        {
            get { return this.m_TokuisakiKubun1Condition.To; }
            set { this.m_TokuisakiKubun1Condition.To = ( value ); }
        }

        #endregion

        #region 得意先区分２

        /// <summary>
		/// 得意先区分２条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun2Condition
        {
            get { return this.m_TokuisakiKubun2Condition; }
        }

        /// <summary>
        /// 得意先区分２
        /// </summary>
        public string TokuisakiKubun2
        {
            // Classification 2 has an independent condition object. Values set here never affect
            // classification 1 or 3.
            get { return this.m_TokuisakiKubun2Condition.Single; }
            set { this.m_TokuisakiKubun2Condition.Single = ( value ); }
        }

        /// <summary>
        /// 得意先区分２（始）
        /// </summary>
        public string TokuisakiKubun2From
        {
            get { return this.m_TokuisakiKubun2Condition.From; }
            set { this.m_TokuisakiKubun2Condition.From = ( value ); }
        }

        /// <summary>
        /// 得意先区分２（終）
        /// </summary>
        public string TokuisakiKubun2To
        {
            get { return this.m_TokuisakiKubun2Condition.To; }
            set { this.m_TokuisakiKubun2Condition.To = ( value ); }
        }

        #endregion

        #region 得意先区分３

        /// <summary>
		/// 得意先区分３条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun3Condition
        {
            get { return this.m_TokuisakiKubun3Condition; }
        }

        /// <summary>
        /// 得意先区分３
        /// </summary>
        public string TokuisakiKubun3
        {
            get { return this.m_TokuisakiKubun3Condition.Single; }
            set { this.m_TokuisakiKubun3Condition.Single = ( value ); }
        }

        /// <summary>
        /// 得意先区分３（始）
        /// </summary>
        public string TokuisakiKubun3From
        {
            get { return this.m_TokuisakiKubun3Condition.From; }
            set { this.m_TokuisakiKubun3Condition.From = ( value ); }
        }

        /// <summary>
        /// 得意先区分３（終）
        /// </summary>
        public string TokuisakiKubun3To
        {
            get { return this.m_TokuisakiKubun3Condition.To; }
            set { this.m_TokuisakiKubun3Condition.To = ( value ); }
        }

        #endregion

        #region 得意先区分４

        /// <summary>
		/// 得意先区分４条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun4Condition
        {
            get { return this.m_TokuisakiKubun4Condition; }
        }

        /// <summary>
        /// 得意先区分４
        /// </summary>
        public string TokuisakiKubun4
        {
            // Classifications 4 and 5 repeat the same forwarding pattern. Each public property
            // writes to exactly one part of its own condition.
            get { return this.m_TokuisakiKubun4Condition.Single; }
            set { this.m_TokuisakiKubun4Condition.Single = ( value ); }
        }

        /// <summary>
        /// 得意先区分４（始）
        /// </summary>
        public string TokuisakiKubun4From
        {
            get { return this.m_TokuisakiKubun4Condition.From; }
            set { this.m_TokuisakiKubun4Condition.From = ( value ); }
        }

        /// <summary>
        /// 得意先区分４（終）
        /// </summary>
        public string TokuisakiKubun4To
        {
            get { return this.m_TokuisakiKubun4Condition.To; }
            set { this.m_TokuisakiKubun4Condition.To = ( value ); }
        }

        #endregion

        #region 得意先区分５

        /// <summary>
		/// 得意先区分５条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun5Condition
        {
            get { return this.m_TokuisakiKubun5Condition; }
        }

        /// <summary>
        /// 得意先区分５
        /// </summary>
        public string TokuisakiKubun5
        {
            get { return this.m_TokuisakiKubun5Condition.Single; }
            set { this.m_TokuisakiKubun5Condition.Single = ( value ); }
        }

        /// <summary>
        /// 得意先区分５（始）
        /// </summary>
        public string TokuisakiKubun5From
        {
            get { return this.m_TokuisakiKubun5Condition.From; }
            set { this.m_TokuisakiKubun5Condition.From = ( value ); }
        }

        /// <summary>
        /// 得意先区分５（終）
        /// </summary>
        public string TokuisakiKubun5To
        {
            get { return this.m_TokuisakiKubun5Condition.To; }
            set { this.m_TokuisakiKubun5Condition.To = ( value ); }
        }

        #endregion

        #region 商品コード

        /// <summary>
        /// 商品コード条件
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            // The product code condition mirrors the customer code condition, and the constructor
            // gives both the same first argument.
            get { return this.m_SyohinCodeCondition; }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode
        {
            get { return this.m_SyohinCodeCondition.Single; }
            set { this.m_SyohinCodeCondition.Single = ( value ); }
        }

        /// <summary>
        /// 商品コード（始）
        /// </summary>
        public string SyohinCodeFrom
        {
            get { return this.m_SyohinCodeCondition.From; }
            set { this.m_SyohinCodeCondition.From = ( value ); }
        }

        /// <summary>
        /// 商品コード（終）
        /// </summary>
        public string SyohinCodeTo
        {
            get { return this.m_SyohinCodeCondition.To; }
            set { this.m_SyohinCodeCondition.To = ( value ); }
        }

        #endregion

        #region 商品、名

        /// <summary>
        /// 商品名友、名
        /// </summary>
        public string SyohinMei
        {
            // Same null-to-empty reading as TokuisakiMei.
            get { return this.m_SyohinMei ?? string.Empty; }
            set
            {
                // Uses the same trailing-whitespace trim as the customer name, so "XYZ " is stored
                // as "XYZ".
                this.m_SyohinMei = ( value ?? string.Empty ).TrimEnd( null );
                // SyohinMeiOperator is separate from TokuisakiMeiOperator, so setting one name
                // never changes the other name's operator.
                if( this.SyohinMeiOperator == WhereQueryOperator.None )
                {
                    this.SyohinMeiOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        #endregion

        #region 商品区分１

        /// <summary>
		/// 商品区分１条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun1Condition
        {
            get { return this.m_SyohinKubun1Condition; }
        }

        /// <summary>
        /// 商品区分１
        /// </summary>
        public string SyohinKubun1
        {
            // Product classifications 1 to 5 repeat the customer classification pattern, each with
            // its own condition object.
            get { return this.m_SyohinKubun1Condition.Single; }
            set { this.m_SyohinKubun1Condition.Single = ( value ); }
        }

        /// <summary>
        /// 商品区分１（始）
        /// </summary>
        public string SyohinKubun1From
        {
            get { return this.m_SyohinKubun1Condition.From; }
            set { this.m_SyohinKubun1Condition.From = ( value ); }
        }

        /// <summary>
        /// 商品区分１（終）
        /// </summary>
        public string SyohinKubun1To
        {
            get { return this.m_SyohinKubun1Condition.To; }
            set { this.m_SyohinKubun1Condition.To = ( value ); }
        }

        #endregion

        #region 商品区分２

        /// <summary>
		/// 商品区分２条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun2Condition
        {
            get { return this.m_SyohinKubun2Condition; }
        }

        /// <summary>
        /// 商品区分２
        /// </summary>
        public string SyohinKubun2
        {
            get { return this.m_SyohinKubun2Condition.Single; }
            set { this.m_SyohinKubun2Condition.Single = ( value ); }
        }

        /// <summary>
        /// 商品区分２（始）
        /// </summary>
        public string SyohinKubun2From
        {
            get { return this.m_SyohinKubun2Condition.From; }
            set { this.m_SyohinKubun2Condition.From = ( value ); }
        }

        /// <summary>
        /// 商品区分２（終）
        /// </summary>
        public string SyohinKubun2To
        {
            get { return this.m_SyohinKubun2Condition.To; }
            set { this.m_SyohinKubun2Condition.To = ( value ); }
        }

        #endregion

        #region 商品区分３

        /// <summary>
		/// 商品区分３条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun3Condition
        {
            get { return this.m_SyohinKubun3Condition; }
        }

        /// <summary>
        /// 商品区分３
        /// </summary>
        public string SyohinKubun3
        {
            get { return this.m_SyohinKubun3Condition.Single; }
            set { this.m_SyohinKubun3Condition.Single = ( value ); }
        }

        /// <summary>
        /// 商品区分３（始）
        /// </summary>
        public string SyohinKubun3From
        {
            get { return this.m_SyohinKubun3Condition.From; }
            set { this.m_SyohinKubun3Condition.From = ( value ); }
        }

        /// <summary>
        /// 商品区分３（終）
        /// </summary>
        public string SyohinKubun3To
        {
            get { return this.m_SyohinKubun3Condition.To; }
            set { this.m_SyohinKubun3Condition.To = ( value ); }
        }

        #endregion

        #region 商品区分４

        /// <summary>
		/// 商品区分４条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun4Condition
        {
            get { return this.m_SyohinKubun4Condition; }
        }

        /// <summary>
        /// 商品区分４
        /// </summary>
        public string SyohinKubun4
        {
            get { return this.m_SyohinKubun4Condition.Single; }
            set { this.m_SyohinKubun4Condition.Single = ( value ); }
        }

        /// <summary>
        /// 商品区分４（始）
        /// </summary>
        public string SyohinKubun4From
        {
            get { return this.m_SyohinKubun4Condition.From; }
            set { this.m_SyohinKubun4Condition.From = ( value ); }
        }

        /// <summary>
        /// 商品区分４（終）
        /// </summary>
        public string SyohinKubun4To
        {
            get { return this.m_SyohinKubun4Condition.To; }
            set { this.m_SyohinKubun4Condition.To = ( value ); }
        }

        #endregion

        #region 商品区分５

        /// <summary>
		/// 商品区分５条件
		/// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun5Condition
        {
            get { return this.m_SyohinKubun5Condition; }
        }

        /// <summary>
        /// 商品区分５
        /// </summary>
        public string SyohinKubun5
        {
            // The last product classification. Its condition is created in the constructor
            // together with the other eleven.
            get { return this.m_SyohinKubun5Condition.Single; }
            set { this.m_SyohinKubun5Condition.Single = ( value ); }
        }

        /// <summary>
        /// 商品区分５（始）
        /// </summary>
        public string SyohinKubun5From
        {
            get { return this.m_SyohinKubun5Condition.From; }
            set { this.m_SyohinKubun5Condition.From = ( value ); }
        }

        /// <summary>
        /// 商品区分５（終）
        /// </summary>
        public string SyohinKubun5To
        {
            get { return this.m_SyohinKubun5Condition.To; }
            set { this.m_SyohinKubun5Condition.To = ( value ); }
        }

        #endregion


        #region 表示順

        /// <summary>
        /// 表示順
        /// </summary>
        public short OrderType
        {
            // OrderTypeEnum is not assigned in the constructor, so until OrderType is set it holds
            // the enum's zero value. That default never passes through Enum.IsDefined.
            get { return (short)(int)this.OrderTypeEnum; }
            set
            {
                // The short is widened to int for the Enum.IsDefined check. OrderTypeEnum has a
                // private setter, so this property is the only place that writes it.
                if (Enum.IsDefined(typeof(TspOrder), (int)value) == true)
                {
                    this.OrderTypeEnum = (TspOrder)value;
                }
                else
                {
                    // An undefined code throws TormetoIntegratedException, quoting the rejected
                    // value and the label 表示順. The stored order stays unchanged.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }

        }

        #endregion
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiSuryoTankaCondition()
        {
            // 条件を初期化
            this.m_TokuisakiCodeCondition = new StringCondition( 13, "得意先コード" );
            // The customer code and product code conditions receive the same first argument, and
            // all ten classification conditions share a different one. The second argument is the
            // Japanese label for that criterion.
            this.m_TokuisakiKubun1Condition = new StringCondition( 06, "得意先区分１" );
            this.m_TokuisakiKubun2Condition = new StringCondition( 06, "得意先区分２" );
            this.m_TokuisakiKubun3Condition = new StringCondition( 06, "得意先区分３" );
            this.m_TokuisakiKubun4Condition = new StringCondition( 06, "得意先区分４" );
            this.m_TokuisakiKubun5Condition = new StringCondition( 06, "得意先区分５" );
            this.m_SyohinCodeCondition = new StringCondition( 13, "商品コード" );
            this.m_SyohinKubun1Condition = new StringCondition( 06, "商品区分１" );
            this.m_SyohinKubun2Condition = new StringCondition( 06, "商品区分２" );
            this.m_SyohinKubun3Condition = new StringCondition( 06, "商品区分３" );
            this.m_SyohinKubun4Condition = new StringCondition( 06, "商品区分４" );
            // All twelve StringCondition fields are created here, so the accessors above can use
            // them without null checks. Names, operators and the order type are not touched here
            // and keep their field-initializer or default values.
            this.m_SyohinKubun5Condition = new StringCondition( 06, "商品区分５" );
        }

        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 妥当性エラーメッセージを取得します。
        /// </summary>
        /// <returns>妥当性エラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the message built by the most recent Validate call without re-running
            // validation. It is empty before the first call and after any call that passed.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 妥当性チェック
        /// </summary>
        /// <returns>検証にパスした場合はtrue、それ以外の場合はfalse</returns>
        /// <remarks>
        /// フィールドにセットされた値が正しい値であること確認する
        /// 複数の項目間の値をチェックするような場合についても、本メソッドでチェックを行う。
        /// </remarks>
        public bool Validate()
        {
            // エラーメッセージ構築用の StringBuilder を初期化
            StringBuilder errorMessage = new StringBuilder();

            // The previous result is cleared first, so a message from an earlier failed call
            // cannot survive a later successful one.
            this.m_InvalidMessage = String.Empty;

			// 得意先先コードの空白チェック
			if( !this.m_TokuisakiCodeCondition.Validate() )
			{
				// Failures are collected instead of ending the method early. Every criterion is
				// checked, and each failed check adds one line, so the caller sees all problems at
				// once.
				errorMessage.AppendLine( this.m_TokuisakiCodeCondition.GetInvalidMessage() );
			}

			// 得意先名のチェック
			try
			{
				// The name check uses StringCondition.ValidateString, whose failure is caught
				// below as TormetoBEException. It receives both the raw backing field and the
				// value read through the normalizing property.
				StringCondition.ValidateString( this.m_TokuisakiMei, true, this.TokuisakiMei,
												16, "得意先名" );
			}
			catch( TormetoBEException ex )
			{
				// Only TormetoBEException is converted into a message line. Any other exception
				// escapes Validate, and the remaining checks do not run.
				errorMessage.AppendLine( ex.Message );
			}

			// 得意先先区分１の空白チェック
			if( !this.m_TokuisakiKubun1Condition.Validate() )
			{
				// Customer classifications are checked in order 1 to 5, so their messages appear
				// in that order in the result.
				errorMessage.AppendLine( this.m_TokuisakiKubun1Condition.GetInvalidMessage() );
			}

			// 得意先先区分２の空白チェック
			if( !this.m_TokuisakiKubun2Condition.Validate() )
			{
				errorMessage.AppendLine( this.m_TokuisakiKubun2Condition.GetInvalidMessage() );
			}

			// 得意先先区分３の空白チェック
			if( !this.m_TokuisakiKubun3Condition.Validate() )
			{
				errorMessage.AppendLine( this.m_TokuisakiKubun3Condition.GetInvalidMessage() );
			}

			// 得意先先区分４の空白チェック
			if( !this.m_TokuisakiKubun4Condition.Validate() )
			{
				errorMessage.AppendLine( this.m_TokuisakiKubun4Condition.GetInvalidMessage() );
			}

			// 得意先先区分５の空白チェック
			if( !this.m_TokuisakiKubun5Condition.Validate() )
			{
				errorMessage.AppendLine( this.m_TokuisakiKubun5Condition.GetInvalidMessage() );
			}

			// 商品コードの空白チェック
			if( !this.m_SyohinCodeCondition.Validate() )
			{
				// Product checks run after all customer checks, so customer problems always come
				// before product problems in the combined message.
				errorMessage.AppendLine( this.m_SyohinCodeCondition.GetInvalidMessage() );
			}

			// 商品名のチェック
			try
			{
				// Handled the same way as the customer name check: only a TormetoBEException
				// becomes a message line.
				StringCondition.ValidateString( this.m_SyohinMei, true, this.SyohinMei,
												16, "商品名" );
			}
			catch( TormetoBEException ex )
			{
				errorMessage.AppendLine( ex.Message );
			}

			// 商品区分１の空白チェック
			if( !this.m_SyohinKubun1Condition.Validate() )
			{
				// Product classifications are checked in order 1 to 5, matching the order used for
				// the customer side.
				errorMessage.AppendLine( this.m_SyohinKubun1Condition.GetInvalidMessage() );
			}

			// 商品区分２の空白チェック
			if( !this.m_SyohinKubun2Condition.Validate() )
			{
				errorMessage.AppendLine( this.m_SyohinKubun2Condition.GetInvalidMessage() );
			}

			// 商品区分３の空白チェック
			if( !this.m_SyohinKubun3Condition.Validate() )
			{
				errorMessage.AppendLine( this.m_SyohinKubun3Condition.GetInvalidMessage() );
			}

			// 商品区分４の空白チェック
			if( !this.m_SyohinKubun4Condition.Validate() )
			{
				errorMessage.AppendLine( this.m_SyohinKubun4Condition.GetInvalidMessage() );
			}

			// 商品区分５の空白チェック
			if( !this.m_SyohinKubun5Condition.Validate() )
			{
				errorMessage.AppendLine( this.m_SyohinKubun5Condition.GetInvalidMessage() );
			}

			// 妥当性チェック
            if( 0 < errorMessage.Length )
            {
                // Because AppendLine was used, the stored message ends with a line break. For
                // example, two failed checks give two lines, each ending in a line break.
                this.m_InvalidMessage = errorMessage.ToString();
                return false;
            }

            // An empty builder means no check added anything, so m_InvalidMessage stays the empty
            // string set at the start.
            return true;
        }

        
        #endregion
    }
}
