/*
 * Holds the search conditions used to fetch unit prices by product and validates them as a set.
 * Product code and the five product categories each sit in a StringCondition built in the
 * constructor, and their public Single, From and To properties write straight into those objects.
 * The product name is a plain trimmed string that also turns on a Like operator. Validate runs
 * every check, collects all failure messages in a fixed order and stores them for
 * GetInvalidMessage, which only reports the outcome of the latest Validate call.
 */
using System;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 商品単位単価取得条件検索条件用ビジネスクラス
	/// </summary>
	[Serializable]
	public class BEMasterTaniTankaCondition : BusinessEntityBase, IBusinessEntityBase
	{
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
        /// 商品コード検索条件
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinCodeCondition
		{
			// Hands out the same condition object that SyohinCode, SyohinCodeFrom and SyohinCodeTo
			// write into.
			get { return this.m_SyohinCodeCondition; }
		}

		/// <summary>
        /// 商品コード(単一条件)
		/// </summary>
		public string SyohinCode
		{
            // No check on assignment in this class; the value is only checked when Validate runs.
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

		/// <summary>
		/// Never null: it starts empty and the setter maps null to an empty string.
		/// </summary>
		private string m_SyohinMei = string.Empty;
		
		/// <summary>
        /// 商品名
		/// </summary>
		public string SyohinMei{
			// Appending an empty string guarantees a non-null result even if the field were null.
			get { return this.m_SyohinMei + ""; }
			set { 
					// Trailing whitespace is dropped, e.g. "Pen " is stored as "Pen"; leading
					// whitespace and inner spaces are kept.
					this.m_SyohinMei = (value +"").TrimEnd(); 
					// Like is chosen only while the operator is still None, so an operator set
					// earlier through the internal field survives; an empty name also switches it
					// to Like.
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
			// Each category condition has the same shape: an internal getter for the object and
			// Single, From and To properties over it.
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
			// Category 5 ends the category conditions; all five are created with 6 in the
			// constructor.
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
        /// Result text of the last Validate call; empty until a failing call sets it.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

		/// <summary>
        /// BEMasterTaniTankaConditionのコンストラクタです。
		/// </summary>
        public BEMasterTaniTankaCondition()
		{
            // The public properties use these objects without null checks, so they must be created
            // before any property is set; XmlSerializer calls this constructor before setting
            // properties.
            this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");

            // The five categories share the value 6 and differ only in their label.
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
			// Not recomputed here: edits made after Validate are not reflected until Validate is
			// called again.
			return this.m_InvalidMessage;
		}

		/// <summary>
        /// 各プロパティに格納されている条件データの妥当性検査を実行し、妥当性が確認された場合はtrueを、妥当性の検査に失敗した場合はfalseを返します。
		/// </summary>
		/// <returns>妥当性検査実行後の妥当性の評価結果</returns>
		public bool Validate()
		{
			// Every check runs even after a failure, so one call reports all problems at once.
			StringBuilder message = new StringBuilder();

			// Reset first so a passing run clears a message from an earlier failing run.
			this.m_InvalidMessage = string.Empty;

			// Product code is checked first, so its message leads the combined text.
			if( !this.m_SyohinCodeCondition.Validate() ){
				message.AppendLine( this.m_SyohinCodeCondition.GetInvalidMessage() );
			}

            try
            {
                // The product name has no condition object; the static check receives the stored
                // name, true, the name as read through the getter, 16 and a label, and signals
                // failure by throwing.
                StringCondition.ValidateString(this.m_SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException e)
            {
                // Only TormetoBEException is turned into a message. Any other exception leaves
                // Validate without setting m_InvalidMessage.
                message.AppendLine(e.Message);
            }

			// Categories follow in order 1 to 5; e.g. if only categories 2 and 4 fail, the text
			// holds the category 2 message, a newline, the category 4 message and a newline.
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

			// Last check before the result is decided.
			if( !this.m_SyohinKubun5Condition.Validate() ){
				message.AppendLine( this.m_SyohinKubun5Condition.GetInvalidMessage() );
			}

			// AppendLine adds a newline even for an empty message, so any failed check makes the
			// length positive and the call return false.
			if( 0 < message.Length){
				this.m_InvalidMessage = message.ToString();
				return false;
			} else {
				// Nothing was appended; m_InvalidMessage remains empty from the reset.
				return true;
			}
		}
	}
}
