/*
 * Holds the search criteria for supplier category master records exchanged through integration: a
 * category id and a supplier category code, given either as one value or as a From/To range. The
 * public properties are the serialized surface, and the XmlIgnore members expose the same state to
 * code in this assembly. Setting KubunId checks the value at once and throws if it is rejected.
 * Validate instead collects every problem into one message. Call Validate before
 * GetInvalidMessage, because the stored message is reset and rebuilt only inside Validate.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Integration向け仕入先区分の検索条件クラス
    /// </summary>
    [Serializable]
    public class BEMasterShiresakiKubunCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// Left at None until KubunIdEnum's setter runs. The initializer of m_KubunId does not go
        /// through that setter, so a condition whose KubunId was never assigned keeps None here.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KubunIdOperator;

        /// <summary>
        /// 区分ID（必須）
        /// </summary>
        private EmsId m_KubunId = EmsId.ShiresakiKubun;

        /// <summary>
        /// 区分ID（必須）
        /// </summary>
        [XmlIgnore]
        internal EmsId KubunIdEnum
        {
            get { return m_KubunId; }
            private set
            {
                m_KubunId = value;
                // Only None is upgraded to Equal, so an operator assigned before the id is kept.
                if (KubunIdOperator == WhereQueryOperator.None)
                {
                    KubunIdOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 区分IDを指す数値
        /// </summary>
        public Int16 KubunId
        {
            // The getter casts the enum back to Int16, so a value rejected in the setter never
            // reaches callers through this property.
            get { return (Int16)KubunIdEnum; }
            set
            {
                // Values with no EmsId member fall back to EmsId.None. They are not cast straight
                // through, so ValidateKubunId sees a known value.
                EmsId yamlId = EmsId.None;
                // An undefined number cannot slip through as an unnamed enum value; it becomes
                // EmsId.None and is then judged by ValidateKubunId.
                if (Enum.IsDefined(typeof(EmsId), (int)value)) yamlId = (EmsId)value;

                // With the second argument false this check returns a result. Validate passes true
                // and catches TormetoBEException instead.
                if (!BusinessEntity.BEMasterShiresakiKubun.ValidateKubunId(yamlId, false, yamlId))
                {
                    // The message quotes the raw number the caller sent, not the EmsId it was
                    // mapped to.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "区分ID"));
                }

                // The assignment goes through the private setter, so a successful set also sets
                // KubunIdOperator to Equal when it was None.
                KubunIdEnum = yamlId;
            }
        }

        /// <summary>
        /// 仕入先区分コードの検索条件
        /// </summary>
        [XmlIgnore]
        internal StringCondition ShiresakiKubunCodeCondition { get { return m_ShiresakiKubunCodeCondition; } }

        /// <summary>
        /// 仕入先区分コードの検索条件
        /// </summary>
        private StringCondition m_ShiresakiKubunCodeCondition;

        /// <summary>
        /// 検証エラーメッセージ
        /// </summary>
        private String m_InvalidMessage = String.Empty;

        /// <summary>
        /// 仕入先区分コード
        /// </summary>
        public String ShiresakiKubunCode
        {
            // ShiresakiKubunCode, ShiresakiKubunCodeFrom and ShiresakiKubunCodeTo all read and
            // write the one StringCondition built in the constructor. Their values are kept there
            // and not in fields of this class.
            get { return m_ShiresakiKubunCodeCondition.Single; }
            set { m_ShiresakiKubunCodeCondition.Single = value; }
        }

        /// <summary>
        /// 仕入先区分コード(開始)
        /// </summary>
        public String ShiresakiKubunCodeFrom
        {
            get { return m_ShiresakiKubunCodeCondition.From; }
            set { m_ShiresakiKubunCodeCondition.From = value; }
        }

        /// <summary>
        /// 仕入先区分コード(終了)
        /// </summary>
        public String ShiresakiKubunCodeTo
        {
            get { return m_ShiresakiKubunCodeCondition.To; }
            set { m_ShiresakiKubunCodeCondition.To = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterShiresakiKubunCondition()
            : base()
        {
            // Creating the condition here gives the three code properties and Validate a non-null
            // target from construction on.
            m_ShiresakiKubunCodeCondition = new StringCondition(6, "仕入先区分コード");
        }

        /// <summary>
        /// 検証エラーメッセージを取得する
        /// </summary>
        /// <returns>検証エラーメッセージ</returns>
        public String GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 検索条件を検証する
        /// </summary>
        /// <returns>正しければtrue</returns>
        public Boolean Validate()
        {
            StringBuilder msgs = new StringBuilder();
            // Cleared first so that a passing run does not leave the message of an earlier failed
            // run behind.
            m_InvalidMessage = String.Empty;

            try
            {
                // A failure here is caught, not returned, so the code check below still runs and
                // both messages can end up in one result.
                BusinessEntity.BEMasterShiresakiKubun.ValidateKubunId(this.KubunIdEnum, true, this.KubunIdEnum);
            }
            catch (TormetoBEException ex)
            {
                msgs.AppendLine(ex.Message);
            }
            //検索条件-仕入先区分コード
            if (!this.m_ShiresakiKubunCodeCondition.Validate())
            {
                msgs.AppendLine(this.m_ShiresakiKubunCodeCondition.GetInvalidMessage());
            }

            //エラーメッセージの表示
            if (0 < msgs.Length)
            {
                // Each message was added with AppendLine, so the stored text has one line per
                // failed check and is returned by GetInvalidMessage until the next Validate.
                this.m_InvalidMessage = msgs.ToString();
                return false;
            }

            return true;
        }
    }
}
