/*
 * Holds the search criteria for the product quantity price master and checks them before use. The
 * product code and the five product categories each live in a StringCondition made in the
 * constructor. The public plain, From and To properties read and write its Single, From and To
 * members, and internal accessors expose each criterion for query building. The product name is a
 * plain string with its own match operator. Validate checks the code, the name, then categories 1
 * to 5, and stores the failures one per line for GetInvalidMessage.
 */
using Microsoft.VisualBasic;
using TORMETO.ApplicationIntegration;
using System;
using System.Text;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品　数量単価情報の条件クラスです。
    /// </summary>
    [Serializable()]
    public class BEMasterSuryoTankaCondition : global::TORMETO.BaseFramework.BusinessEntityBase, global::TORMETO.BaseFramework.IBusinessEntityBase
    {


        /// <summary>
        /// 商品コードの条件クラス
        /// </summary>
        private StringCondition m_SyohinCodeCondition;

        /// <summary>
        /// 商品コードの条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinCodeCondition
        {
            // Only the constructor assigns the backing field, and this accessor has no setter.
            // Query-building code can read the criterion but cannot replace it.
            get { return m_SyohinCodeCondition; }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinCode
        {
            // Single, From and To share one criterion object, and Validate checks them together
            // through that criterion's own Validate call.
            get { return m_SyohinCodeCondition.Single; }
            // The value is stored as given, without the trimming or null handling that the name
            // setter applies.
            set { m_SyohinCodeCondition.Single = value; }
        }

        /// <summary>
        /// 商品コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinCodeFrom
        {
            // This is the range start, set independently of the single value and the range end.
            get { return m_SyohinCodeCondition.From; }
            set { m_SyohinCodeCondition.From = value; }
        }

        /// <summary>
        /// 商品コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinCodeTo
        {
            // This is the range end. No code in this class compares it with From.
            get { return m_SyohinCodeCondition.To; }
            set { m_SyohinCodeCondition.To = value; }
        }

        /// <summary>
        /// 商品名
        /// </summary>
        private string m_SyohinMei = string.Empty;

        /// <summary>
        /// 商品名
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinMei
        {
            // A null backing field reads as an empty string, so callers never receive null from
            // this getter.
            get { return this.m_SyohinMei == null ? string.Empty : this.m_SyohinMei; }
            set
            {
                // Trailing whitespace is removed and null is stored as "", so " A  " becomes " A"
                // with its leading space kept.
                this.m_SyohinMei = (value == null ? string.Empty : value).TrimEnd();
                // An empty or null assignment also reaches this check, so setting "" still turns
                // an unset operator into forward match.
                if (this.SyohinMeiOperator == BaseFramework.WhereQueryOperator.None)
                {
                    // The default is applied only while the operator is None. An operator already
                    // set internally survives later name changes.
                    this.SyohinMeiOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        /// <summary>
        /// 商品名の照合演算子種別
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator SyohinMeiOperator;

        /// <summary>
        /// 商品区分1の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun1Condition;

        /// <summary>
        /// 商品区分1の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun1Condition
        {
            // The five category criteria are separate objects. They are built with the same first
            // argument, but each has its own numbered label.
            get { return m_SyohinKubun1Condition; }
        }

        /// <summary>
        /// 商品区分1コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun1
        {
            // This is the single value of category 1. Setting it does not touch categories 2 to 5.
            get { return m_SyohinKubun1Condition.Single; }
            set { m_SyohinKubun1Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分1コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun1From
        {
            // This is the range start for category 1, stored with its single value on one
            // criterion.
            get { return m_SyohinKubun1Condition.From; }
            set { m_SyohinKubun1Condition.From = value; }
        }

        /// <summary>
        /// 商品区分1コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun1To
        {
            // This is the range end for category 1. It is assigned independently of From.
            get { return m_SyohinKubun1Condition.To; }
            set { m_SyohinKubun1Condition.To = value; }
        }



        /// <summary>
        /// 商品区分2の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun2Condition;

        /// <summary>
        /// 商品区分2の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun2Condition
        {
            // This is the internal handle on the category 2 criterion, assigned only in the
            // constructor.
            get { return m_SyohinKubun2Condition; }
        }

        /// <summary>
        /// 商品区分2コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun2
        {
            // This is the single value of category 2, kept on its own criterion.
            get { return m_SyohinKubun2Condition.Single; }
            set { m_SyohinKubun2Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分2コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun2From
        {
            get { return m_SyohinKubun2Condition.From; }
            set { m_SyohinKubun2Condition.From = value; }
        }

        /// <summary>
        /// 商品区分2コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun2To
        {
            get { return m_SyohinKubun2Condition.To; }
            set { m_SyohinKubun2Condition.To = value; }
        }





        /// <summary>
        /// 商品区分3の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun3Condition;

        /// <summary>
        /// 商品区分3の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun3Condition
        {
            // This is the internal handle on the category 3 criterion, assigned only in the
            // constructor.
            get { return m_SyohinKubun3Condition; }
        }

        /// <summary>
        /// 商品区分3コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun3
        {
            // This is the single value of category 3, kept on its own criterion.
            get { return m_SyohinKubun3Condition.Single; }
            set { m_SyohinKubun3Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分3コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun3From
        {
            get { return m_SyohinKubun3Condition.From; }
            set { m_SyohinKubun3Condition.From = value; }
        }

        /// <summary>
        /// 商品区分3コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun3To
        {
            get { return m_SyohinKubun3Condition.To; }
            set { m_SyohinKubun3Condition.To = value; }
        }

        /// <summary>
        /// 商品区分4の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun4Condition;

        /// <summary>
        /// 商品区分4の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun4Condition
        {
            // This is the internal handle on the category 4 criterion, assigned only in the
            // constructor.
            get { return m_SyohinKubun4Condition; }
        }

        /// <summary>
        /// 商品区分4コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun4
        {
            // This is the single value of category 4, kept on its own criterion.
            get { return m_SyohinKubun4Condition.Single; }
            set { m_SyohinKubun4Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分4コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun4From
        {
            get { return m_SyohinKubun4Condition.From; }
            set { m_SyohinKubun4Condition.From = value; }
        }

        /// <summary>
        /// 商品区分4コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun4To
        {
            get { return m_SyohinKubun4Condition.To; }
            set { m_SyohinKubun4Condition.To = value; }
        }

        /// <summary>
        /// 商品区分5の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun5Condition;

        /// <summary>
        /// 商品区分5の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun5Condition
        {
            // This is the internal handle on the category 5 criterion, the last one Validate
            // checks.
            get { return m_SyohinKubun5Condition; }
        }

        /// <summary>
        /// 商品区分5コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun5
        {
            // This is the single value of category 5, kept on its own criterion.
            get { return m_SyohinKubun5Condition.Single; }
            set { m_SyohinKubun5Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分5コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun5From
        {
            get { return m_SyohinKubun5Condition.From; }
            set { m_SyohinKubun5Condition.From = value; }
        }

        /// <summary>
        /// 商品区分5コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun5To
        {
            get { return m_SyohinKubun5Condition.To; }
            set { m_SyohinKubun5Condition.To = value; }
        }

        /// <summary>
        /// エラーのときに、エラー内容を返します。
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string GetInvalidMessage()
        {
            // This returns what the last Validate call stored. It is empty before any call or
            // after a pass, and otherwise holds the failure lines, each ending in a line break.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSuryoTankaCondition()
        {
            // 商品コード
            this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");

            // 商品区分1
            this.m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");

            // 商品区分2
            this.m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");

            // 商品区分3
            this.m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");

            // 商品区分4
            this.m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");

            // 商品区分5
            this.m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");
        }

        /// <summary>
        /// クラス内の値の正当性を確認します。
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool Validate()
        {

            // Each failed check adds one line, and all checks run regardless of earlier failures,
            // so every problem is reported together.
            var sb = new System.Text.StringBuilder();
            // The message is reset so a failing result from an earlier call does not survive a
            // later passing one.
            this.m_InvalidMessage = string.Empty;

            // The product code is checked first, then the name, then categories 1 through 5. This
            // order is the line order of the message.
            if (this.m_SyohinCodeCondition.Validate() == false)
            {
                // AppendLine puts a line break after each message, so the stored text ends with
                // one.
                sb.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }
            try
            {
                // The first argument is the raw field and the third is the null-safe getter.
                // Failure arrives as a thrown TormetoBEException, which becomes one message line;
                // other exception types leave Validate. The length limit passed is 16.
                StringCondition.ValidateString(this.m_SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (BaseFramework.TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }
            // Each category criterion validates itself, and its message is read only after a false
            // result.
            if (this.m_SyohinKubun1Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun1Condition.GetInvalidMessage());
            }
            if (this.m_SyohinKubun2Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun2Condition.GetInvalidMessage());
            }
            if (this.m_SyohinKubun3Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun3Condition.GetInvalidMessage());
            }
            if (this.m_SyohinKubun4Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun4Condition.GetInvalidMessage());
            }
            if (this.m_SyohinKubun5Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun5Condition.GetInvalidMessage());
            }



            // The test is on the builder length, so even an empty message from a failing criterion
            // adds a line break and makes the result false.
            if (0 < sb.Length)
            {
                // For example, if only category 3 fails, the stored text is that criterion's
                // message followed by a single line break.
                this.m_InvalidMessage = sb.ToString();
                return false;
            }

            // This line is reached only when nothing was appended, with the message left empty by
            // the reset.
            return true;

        }

    }
}
