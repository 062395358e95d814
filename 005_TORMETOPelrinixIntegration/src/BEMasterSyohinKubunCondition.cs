using System;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品区分マスターデータ取得条件用エンティティ
    /// </summary>
    [Serializable]
    public class BEMasterSyohinKubunCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region プロパティ
        /// <summary>
        /// The condition starts out targeting this category, and the getter never throws.
        /// KubunIdOperator stays Undefined until a value is assigned.
        /// </summary>
        private EmsId m_KubunId = EmsId.SyohinKubun;
        /// <summary>検索条件 区分ID</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator KubunIdOperator = WhereQueryOperator.None;
        /// <summary>検索条件 区分ID</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal EmsId KubunIdEnum
        {
            get { return m_KubunId; }
            private set
            {
                m_KubunId = value;
                // Equal is applied only while the operator is still Undefined. An operator chosen
                // earlier survives later ID assignments.
                if (KubunIdOperator == WhereQueryOperator.None)
                    KubunIdOperator = WhereQueryOperator.Equal;
            }
        }
        /// <summary>
        /// 検索条件 区分ID
        /// </summary>
        public short KubunId
        {
            get { return (short)KubunIdEnum; }
            set
            {
                // An undefined short falls back to EmsId.None instead of throwing here.
                // ValidateKubunId then decides whether that value is rejected.
                EmsId kubunId = EmsId.None;
                if (Enum.IsDefined(typeof(EmsId), (int)value))
                    kubunId = (EmsId)value;
                // Uses the check defined on the business-layer entity, so both layers share one
                // rule for which IDs are valid for this condition.
                if (TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun.ValidateKubunId(kubunId, false, kubunId) == false)
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "区分ID"));

                // Goes through the private setter so the operator default (Equal) is applied on
                // the first assignment.
                KubunIdEnum = kubunId;
            }
        }
        /// <summary>
        /// A single StringCondition backs the Single, From and To properties. All three feed into
        /// one Validate call on it.
        /// </summary>
        private StringCondition m_SyohinKubunCodeCondition;
        /// <summary>検索条件 商品区分コードコンディション</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition SyohinKubunCodeCondition
        {
            get { return m_SyohinKubunCodeCondition; }
        }
        /// <summary>
        /// 検索条件 商品区分コード
        /// <para>商品区分コード</para>
        /// </summary>
        public string SyohinKubunCode
        {
            get { return m_SyohinKubunCodeCondition.Single; }
            set { m_SyohinKubunCodeCondition.Single = value; }
        }
        /// <summary>
        /// 検索条件 商品区分コードFrom
        /// <para>商品区分コード</para>
        /// </summary>
        public string SyohinKubunCodeFrom
        {
            get { return m_SyohinKubunCodeCondition.From; }
            set { m_SyohinKubunCodeCondition.From = value; }
        }
        /// <summary>
        /// 検索条件 商品区分コードTo
        /// <para>商品区分コード</para>
        /// </summary>
        public string SyohinKubunCodeTo
        {
            get { return m_SyohinKubunCodeCondition.To; }
            set { m_SyohinKubunCodeCondition.To = value; }
        }

        private string m_InvalidMessage = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSyohinKubunCondition()
            : base()
        {
            // 文字列条件 商品区分コード
            int maxLength = 6;
            // Codes are limited to 6 characters. The name argument labels this field in the
            // condition's error messages.
            m_SyohinKubunCodeCondition = new StringCondition(maxLength, "商品区分コード");
        }
        #endregion

        /// <summary>
        /// エラーメッセージを取得する
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Holds the text from the latest Validate call. It is empty before the first call and
            // after a successful one.
            return m_InvalidMessage;
        }

        /// <summary>
        /// 検証処理
        /// </summary>
        /// <returns>true：有効(正常) / false：無効(異常)</returns>
        public bool Validate()
        {
            StringBuilder errMsg = new StringBuilder();
            // Cleared first so a message from an earlier failed run does not outlive a later
            // successful one.
            m_InvalidMessage = string.Empty;

            // A TormetoBEException from the ID check is turned into a message line rather than
            // propagated, so the code check below still runs. Both failures are then reported
            // together.
            try
            {
                // 区分ID
                TORMETO.Pelrinix.BusinessEntity.BEMasterSyohinKubun.ValidateKubunId(KubunIdEnum, true, KubunIdEnum);
            }
            catch (TormetoBEException ex)
            {
                errMsg.AppendLine(ex.Message);
            }

            // 商品区分コードコンディション利用
            if (m_SyohinKubunCodeCondition.Validate() == false)
                errMsg.AppendLine(m_SyohinKubunCodeCondition.GetInvalidMessage());

            // Any appended line means failure. Each message ends with a newline from AppendLine.
            if (0 < errMsg.Length)
            {
                m_InvalidMessage = errMsg.ToString();
                return false;
            }
            return true;
        }
    }
}
