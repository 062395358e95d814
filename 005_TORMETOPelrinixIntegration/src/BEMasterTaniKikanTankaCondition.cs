/*
 * Holds search conditions for unit-period prices and checks them before use. Each code, date and
 * product-category field is backed by a StringCondition or IntDateCondition created in the
 * constructor. The public Single, From and To properties read and write straight through to those
 * objects, and the internal ...Condition getters hand the same objects to code in this assembly.
 * The two name fields are plain strings that also set a Like operator when first assigned.
 * Validate runs every check in a fixed order, gathers all failure messages and stores them for
 * GetInvalidMessage, so GetInvalidMessage is only meaningful after a Validate call.
 */
using System;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 商品単位期間単価検索条件用ビジネスクラス
	/// </summary>
	[Serializable]
	public class BEMasterTaniKikanTankaCondition : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>
        /// 期間単価コード検索条件（内部用）
		/// </summary>
        private StringCondition m_KikanTankaCodeCondition;

		/// <summary>
        /// 期間単価名演算子（内部用）
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal WhereQueryOperator KikanTankaMeiOperator;

		/// <summary>
        /// 単価有効期間開始検索条件（内部用）
		/// </summary>
        private IntDateCondition m_YukoKikanKaishiCondition;

		/// <summary>
        /// 単価有効期間終了検索条件（内部用）
		/// </summary>
        private IntDateCondition m_YukoKikanSyuryoCondition;

		/// <summary>
        /// 商品コード検索条件（内部用）
		/// </summary>
        private StringCondition m_SyohinCodeCondition;

		/// <summary>
        /// 商品名演算子（内部用）
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal WhereQueryOperator SyohinMeiOperator;

		/// <summary>
        /// 商品区分１検索条件（内部用）
		/// </summary>
        private StringCondition m_SyohinKubun1Condition;

		/// <summary>
        /// 商品区分２検索条件（内部用）
		/// </summary>
        private StringCondition m_SyohinKubun2Condition;

		/// <summary>
        /// 商品区分３検索条件（内部用）
		/// </summary>
        private StringCondition m_SyohinKubun3Condition;

		/// <summary>
        /// 商品区分４検索条件（内部用）
		/// </summary>
        private StringCondition m_SyohinKubun4Condition;

		/// <summary>
        /// 商品区分５検索条件（内部用）
		/// </summary>
        private StringCondition m_SyohinKubun5Condition;

		/// <summary>
        /// 期間単価コード検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition KikanTankaCodeCondition
		{
			// Returns the same condition object the public KikanTankaCode properties write into,
			// so changes made through either path are seen by the other.
			get { return this.m_KikanTankaCodeCondition; }
		}

		/// <summary>
        /// 期間単価コード(単一条件)
		/// </summary>
		public string KikanTankaCode
		{
            // The single value and the From/To range are stored in one StringCondition; how they
            // are combined into a query is left to that class.
            get { return this.m_KikanTankaCodeCondition.Single; }
            set { this.m_KikanTankaCodeCondition.Single = value; }
        }

		/// <summary>
        /// 期間単価コード(範囲検索の始まり)
		/// </summary>
        public string KikanTankaCodeFrom
		{
            get { return this.m_KikanTankaCodeCondition.From; }
            set { this.m_KikanTankaCodeCondition.From = value; }
        }

		/// <summary>
        /// 期間単価コード(範囲検索の終わり)
		/// </summary>
        public string KikanTankaCodeTo
		{
            get { return this.m_KikanTankaCodeCondition.To; }
            set { this.m_KikanTankaCodeCondition.To = value; }
        }

		/// <summary>
		/// Starts as an empty string and, through the setter below, never holds null.
		/// </summary>
		private string m_KikanTankaMei = string.Empty;
		
		/// <summary>
        /// 期間単価名
		/// </summary>
		public string KikanTankaMei{
			// Appending an empty string turns a null into an empty string, so callers always get a
			// non-null value.
			get { return this.m_KikanTankaMei + ""; }
			set { 
					// A null value becomes an empty string and trailing whitespace is removed,
					// e.g. "ABC  " is stored as "ABC"; leading spaces are kept.
					this.m_KikanTankaMei = (value +"").TrimEnd(); 
					// The operator is switched to Like only while it is still None, so an operator
					// set earlier through the internal field is not overwritten; assigning an
					// empty name still makes it Like.
					if( this.KikanTankaMeiOperator == WhereQueryOperator.None )
					{
                        this.KikanTankaMeiOperator = WhereQueryOperator.Like;
					}
			}
		}

		/// <summary>
        /// 単価有効期間開始検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDateCondition YukoKikanKaishiCondition
		{
			// Same pattern as the code condition: the start-date condition object is shared by the
			// three int properties below.
			get { return this.m_YukoKikanKaishiCondition; }
		}

		/// <summary>
        /// 単価有効期間開始(単一条件)
		/// </summary>
		public int YukoKikanKaishi
		{
            // This class checks nothing on assignment; the condition object is checked again when
            // Validate runs.
            get { return this.m_YukoKikanKaishiCondition.Single_Int; }
            set { this.m_YukoKikanKaishiCondition.Single_Int = value; }
        }

		/// <summary>
        /// 単価有効期間開始(範囲検索の始まり)
		/// </summary>
        public int YukoKikanKaishiFrom
		{
            get { return this.m_YukoKikanKaishiCondition.From_Int; }
            set { this.m_YukoKikanKaishiCondition.From_Int = value; }
        }

		/// <summary>
        /// 単価有効期間開始(範囲検索の終わり)
		/// </summary>
        public int YukoKikanKaishiTo
		{
            get { return this.m_YukoKikanKaishiCondition.To_Int; }
            set { this.m_YukoKikanKaishiCondition.To_Int = value; }
        }

		/// <summary>
        /// 単価有効期間終了検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDateCondition YukoKikanSyuryoCondition
		{
			get { return this.m_YukoKikanSyuryoCondition; }
		}

		/// <summary>
        /// 単価有効期間終了(単一条件)
		/// </summary>
		public int YukoKikanSyuryo
		{
            // The end-date condition is independent of the start-date one; no check in this class
            // compares start and end.
            get { return this.m_YukoKikanSyuryoCondition.Single_Int; }
            set { this.m_YukoKikanSyuryoCondition.Single_Int = value; }
        }

		/// <summary>
        /// 単価有効期間終了(範囲検索の始まり)
		/// </summary>
        public int YukoKikanSyuryoFrom
		{
            get { return this.m_YukoKikanSyuryoCondition.From_Int; }
            set { this.m_YukoKikanSyuryoCondition.From_Int = value; }
        }

		/// <summary>
        /// 単価有効期間終了(範囲検索の終わり)
		/// </summary>
        public int YukoKikanSyuryoTo
		{
            get { return this.m_YukoKikanSyuryoCondition.To_Int; }
            set { this.m_YukoKikanSyuryoCondition.To_Int = value; }
        }

		/// <summary>
        /// 商品コード検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinCodeCondition
		{
			// Product code condition, created with 13 in the constructor, versus 10 for the price
			// code and 6 for each category.
			get { return this.m_SyohinCodeCondition; }
		}

		/// <summary>
        /// 商品コード(単一条件)
		/// </summary>
		public string SyohinCode
		{
            get { return this.m_SyohinCodeCondition.Single; }
            set { this.m_SyohinCodeCondition.Single = value; }
        }

		/// <summary>
        /// 商品コード(範囲検索の始まり)
		/// </summary>
        public string SyohinCodeFrom
		{
            get { return this.m_SyohinCodeCondition.From; }
            set { this.m_SyohinCodeCondition.From = value; }
        }

		/// <summary>
        /// 商品コード(範囲検索の終わり)
		/// </summary>
        public string SyohinCodeTo
		{
            get { return this.m_SyohinCodeCondition.To; }
            set { this.m_SyohinCodeCondition.To = value; }
        }

		private string m_SyohinMei = string.Empty;
		
		/// <summary>
        /// 商品名
		/// </summary>
		public string SyohinMei{
			get { return this.m_SyohinMei + ""; }
			set { 
					// Same normalisation as KikanTankaMei: null becomes empty and trailing
					// whitespace is trimmed before storing.
					this.m_SyohinMei = (value +"").TrimEnd(); 
					// Sets Like only while the operator is still None; later assignments leave the
					// operator alone.
					if( this.SyohinMeiOperator == WhereQueryOperator.None )
					{
                        this.SyohinMeiOperator = WhereQueryOperator.Like;
					}
			}
		}

		/// <summary>
        /// 商品区分１検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun1Condition
		{
			// The five category conditions follow one pattern: an internal getter plus Single,
			// From and To properties over one StringCondition each.
			get { return this.m_SyohinKubun1Condition; }
		}

		/// <summary>
        /// 商品区分１(単一条件)
		/// </summary>
		public string SyohinKubun1
		{
            get { return this.m_SyohinKubun1Condition.Single; }
            set { this.m_SyohinKubun1Condition.Single = value; }
        }

		/// <summary>
        /// 商品区分１(範囲検索の始まり)
		/// </summary>
        public string SyohinKubun1From
		{
            get { return this.m_SyohinKubun1Condition.From; }
            set { this.m_SyohinKubun1Condition.From = value; }
        }

		/// <summary>
        /// 商品区分１(範囲検索の終わり)
		/// </summary>
        public string SyohinKubun1To
		{
            get { return this.m_SyohinKubun1Condition.To; }
            set { this.m_SyohinKubun1Condition.To = value; }
        }

		/// <summary>
        /// 商品区分２検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun2Condition
		{
			get { return this.m_SyohinKubun2Condition; }
		}

		/// <summary>
        /// 商品区分２(単一条件)
		/// </summary>
		public string SyohinKubun2
		{
            get { return this.m_SyohinKubun2Condition.Single; }
            set { this.m_SyohinKubun2Condition.Single = value; }
        }

		/// <summary>
        /// 商品区分２(範囲検索の始まり)
		/// </summary>
        public string SyohinKubun2From
		{
            get { return this.m_SyohinKubun2Condition.From; }
            set { this.m_SyohinKubun2Condition.From = value; }
        }

		/// <summary>
        /// 商品区分２(範囲検索の終わり)
		/// </summary>
        public string SyohinKubun2To
		{
            get { return this.m_SyohinKubun2Condition.To; }
            set { this.m_SyohinKubun2Condition.To = value; }
        }

		/// <summary>
        /// 商品区分３検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun3Condition
		{
			get { return this.m_SyohinKubun3Condition; }
		}

		/// <summary>
        /// 商品区分３(単一条件)
		/// </summary>
		public string SyohinKubun3
		{
            get { return this.m_SyohinKubun3Condition.Single; }
            set { this.m_SyohinKubun3Condition.Single = value; }
        }

		/// <summary>
        /// 商品区分３(範囲検索の始まり)
		/// </summary>
        public string SyohinKubun3From
		{
            get { return this.m_SyohinKubun3Condition.From; }
            set { this.m_SyohinKubun3Condition.From = value; }
        }

		/// <summary>
        /// 商品区分３(範囲検索の終わり)
		/// </summary>
        public string SyohinKubun3To
		{
            get { return this.m_SyohinKubun3Condition.To; }
            set { this.m_SyohinKubun3Condition.To = value; }
        }

		/// <summary>
        /// 商品区分４検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun4Condition
		{
			get { return this.m_SyohinKubun4Condition; }
		}

		/// <summary>
        /// 商品区分４(単一条件)
		/// </summary>
		public string SyohinKubun4
		{
            get { return this.m_SyohinKubun4Condition.Single; }
            set { this.m_SyohinKubun4Condition.Single = value; }
        }

		/// <summary>
        /// 商品区分４(範囲検索の始まり)
		/// </summary>
        public string SyohinKubun4From
		{
            get { return this.m_SyohinKubun4Condition.From; }
            set { this.m_SyohinKubun4Condition.From = value; }
        }

		/// <summary>
        /// 商品区分４(範囲検索の終わり)
		/// </summary>
        public string SyohinKubun4To
		{
            get { return this.m_SyohinKubun4Condition.To; }
            set { this.m_SyohinKubun4Condition.To = value; }
        }

		/// <summary>
        /// 商品区分５検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun5Condition
		{
			// Last category condition; like the others it is created with 6 and its own label in
			// the constructor.
			get { return this.m_SyohinKubun5Condition; }
		}

		/// <summary>
        /// 商品区分５(単一条件)
		/// </summary>
		public string SyohinKubun5
		{
            get { return this.m_SyohinKubun5Condition.Single; }
            set { this.m_SyohinKubun5Condition.Single = value; }
        }

		/// <summary>
        /// 商品区分５(範囲検索の始まり)
		/// </summary>
        public string SyohinKubun5From
		{
            get { return this.m_SyohinKubun5Condition.From; }
            set { this.m_SyohinKubun5Condition.From = value; }
        }

		/// <summary>
        /// 商品区分５(範囲検索の終わり)
		/// </summary>
        public string SyohinKubun5To
		{
            get { return this.m_SyohinKubun5Condition.To; }
            set { this.m_SyohinKubun5Condition.To = value; }
        }

        /// <summary>
        /// Holds the text built by the last Validate call; empty before the first call and after a
        /// passing one.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

		/// <summary>
        /// BEMasterTaniKikanTankaConditionのコンストラクタです。
		/// </summary>
        public BEMasterTaniKikanTankaCondition()
		{
            // Every condition object is created here, and the public properties dereference them
            // without null checks, so they must exist before any property is set; XmlSerializer
            // calls this constructor before setting properties.
            this.m_KikanTankaCodeCondition = new StringCondition(10, "期間単価コード");

            // The date conditions take only a label, no length.
            this.m_YukoKikanKaishiCondition = new IntDateCondition("単価有効期間開始");

            this.m_YukoKikanSyuryoCondition = new IntDateCondition("単価有効期間終了");

            this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");

            // All five category conditions are built the same way, with 6 and their own label.
            this.m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");

            this.m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");

            this.m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");

            this.m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");

            this.m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");

		}

		/// <summary>
        /// 直前の妥当性検査で検出されたエラーメッセージを返します。
		/// </summary>
		/// <returns>妥当性検査のエラーメッセージ</returns>
		public string GetInvalidMessage()
		{
			// Returns the text of the most recent Validate call; it is not recomputed here, so
			// values changed after Validate are not reflected until Validate runs again.
			return this.m_InvalidMessage;
		}

		/// <summary>
        /// 各プロパティに格納されている条件データの妥当性検査を実行し、妥当性が確認された場合はtrueを、妥当性の検査に失敗した場合はfalseを返します。
		/// </summary>
		/// <returns>妥当性検査実行後の妥当性の評価結果</returns>
		public bool Validate()
		{
			// Messages from all failing checks are gathered here rather than stopping at the first
			// failure.
			StringBuilder message = new StringBuilder();

			// Clearing first means a passing run removes the message left by an earlier failing
			// run.
			this.m_InvalidMessage = string.Empty;

			// Each failing condition adds its own message as one line; e.g. if the price code and
			// category 2 fail, the result is the code message, a newline, the category 2 message
			// and a newline.
			if( !this.m_KikanTankaCodeCondition.Validate() ){
				message.AppendLine( this.m_KikanTankaCodeCondition.GetInvalidMessage() );
			}

            try
            {
                // The name has no condition object, so the static check is called with the stored
                // name, true, the name as read through the getter, 16 and a label; its failure is
                // reported by exception rather than a bool.
                StringCondition.ValidateString(this.m_KikanTankaMei, true, this.KikanTankaMei, 16, "期間単価名");
            }
            catch (TormetoBEException e)
            {
                // Only TormetoBEException is collected. Any other exception leaves Validate early
                // with m_InvalidMessage still empty.
                message.AppendLine(e.Message);
            }

			// Start and end dates are checked separately, in this order.
			if( !this.m_YukoKikanKaishiCondition.Validate() ){
				message.AppendLine( this.m_YukoKikanKaishiCondition.GetInvalidMessage() );
			}

			if( !this.m_YukoKikanSyuryoCondition.Validate() ){
				message.AppendLine( this.m_YukoKikanSyuryoCondition.GetInvalidMessage() );
			}

			// Product code comes after the dates, so its message follows theirs in the combined
			// text.
			if( !this.m_SyohinCodeCondition.Validate() ){
				message.AppendLine( this.m_SyohinCodeCondition.GetInvalidMessage() );
			}

            try
            {
                // Same static check as for the price-period name, with the product-name label.
                StringCondition.ValidateString(this.m_SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

			// Categories 1 to 5 are checked in order, so their messages appear in that order.
			if( !this.m_SyohinKubun1Condition.Validate() ){
				message.AppendLine( this.m_SyohinKubun1Condition.GetInvalidMessage() );
			}

			if( !this.m_SyohinKubun2Condition.Validate() ){
				message.AppendLine( this.m_SyohinKubun2Condition.GetInvalidMessage() );
			}

			if( !this.m_SyohinKubun3Condition.Validate() ){
				message.AppendLine( this.m_SyohinKubun3Condition.GetInvalidMessage() );
			}

			if( !this.m_SyohinKubun4Condition.Validate() ){
				message.AppendLine( this.m_SyohinKubun4Condition.GetInvalidMessage() );
			}

			// Last check; after it, the collected text decides the result.
			if( !this.m_SyohinKubun5Condition.Validate() ){
				message.AppendLine( this.m_SyohinKubun5Condition.GetInvalidMessage() );
			}

			// Any appended line makes the length positive, because AppendLine adds a newline even
			// when a condition returns an empty message; so a failing check always yields false.
			if( 0 < message.Length){
				this.m_InvalidMessage = message.ToString();
				return false;
			} else {
				// No check failed; m_InvalidMessage stays empty from the reset above.
				return true;
			}
		}
	}
}
