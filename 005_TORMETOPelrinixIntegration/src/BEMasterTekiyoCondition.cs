/*
 * Search condition for summary master lookups. It combines a category ID, defaulting to
 * EmsId.Tekiyou, with a StringCondition for the summary code. The KubunId setter maps the short to
 * EmsId and accepts it only if BEMasterTekiyo.ValidateKubunId returns true. It then stores the ID
 * through the private setter, which also switches the ID operator from None to Equal. Validate
 * runs that ID check again, this time passing true. It also runs the code condition and gathers
 * both failures into one message for GetInvalidMessage.
 */
using System;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 摘要マスターデータ取得条件用エンティティ
    /// </summary>
    [Serializable]
    public class BEMasterTekiyoCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region プロパティ
        /// <summary>
        /// The default ID is set here, but KubunIdOperator stays None. Only a later KubunId
        /// assignment turns on Equal.
        /// </summary>
        private EmsId m_KubunId = EmsId.Tekiyou;
        /// <summary>検索条件 区分ID</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator KubunIdOperator = WhereQueryOperator.None;
        /// <summary>検索条件 区分ID</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal EmsId KubunIdEnum
        {
            // Returns the stored value whether or not the operator has been switched on.
            get { return m_KubunId; }
            // Private, so from outside the class the ID can only change through the checked
            // KubunId setter.
            private set
            {
                m_KubunId = value;
                // The operator moves only from None to Equal. An operator internal code has
                // already set to another value is kept.
                if (KubunIdOperator == WhereQueryOperator.None)
                    KubunIdOperator = WhereQueryOperator.Equal;
            }
        }
        /// <summary>
        /// 検索条件 区分ID
        /// </summary>
        public short KubunId
        {
            // Gives the numeric value of the stored EmsId; a new instance reports Tekiyou's value.
            get { return (short)KubunIdEnum; }
            set
            {
                // An undefined short becomes EmsId.None rather than throwing immediately.
                // ValidateKubunId decides whether it is rejected.
                EmsId kubunId = EmsId.None;
                // A declared EmsId member passes through unchanged. Any other short stays
                // EmsId.None before the check.
                if (Enum.IsDefined(typeof(EmsId), (int)value))
                    kubunId = (EmsId)value;
                // This call passes false where Validate passes true. A false return throws with
                // the original short in the message, and nothing is stored.
                if (TORMETO.Pelrinix.BusinessEntity.BEMasterTekiyo.ValidateKubunId(kubunId, false, kubunId) == false)
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "区分ID"));

                // Reached only after the check returns true.
                KubunIdEnum = kubunId;
            }
        }
        /// <summary>
        /// Assigned only in the constructor. The code properties below read and write through it.
        /// </summary>
        private StringCondition m_TekiyoCodeCondition;
        /// <summary>検索条件 摘要コードコンディション</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition TekiyoCodeCondition
        {
            // Lets internal code read the whole condition, including Single, From and To.
            get { return m_TekiyoCodeCondition; }
        }
        /// <summary>
        /// 検索条件 摘要コード
        /// <para>摘要コード</para>
        /// </summary>
        public string TekiyoCode
        {
            // Exact-match summary code, stored in the shared condition.
            get { return m_TekiyoCodeCondition.Single; }
            set { m_TekiyoCodeCondition.Single = value; }
        }
        /// <summary>
        /// 検索条件 摘要コードFrom
        /// <para>摘要コード</para>
        /// </summary>
        public string TekiyoCodeFrom
        {
            // Range start, stored in the same condition as the exact value.
            get { return m_TekiyoCodeCondition.From; }
            set { m_TekiyoCodeCondition.From = value; }
        }
        /// <summary>
        /// 検索条件 摘要コードTo
        /// <para>摘要コード</para>
        /// </summary>
        public string TekiyoCodeTo
        {
            // Range end, stored in the same condition as the exact value.
            get { return m_TekiyoCodeCondition.To; }
            set { m_TekiyoCodeCondition.To = value; }
        }

        /// <summary>
        /// Empty until a Validate call fails.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTekiyoCondition()
            : base()
        {
            // 文字列条件 摘要コード
            int maxLength = 6;
            // The length limit of 6 and the label go to StringCondition, which Validate relies on
            // to report violations.
            m_TekiyoCodeCondition = new StringCondition(maxLength, "摘要コード");
        }
        #endregion

        /// <summary>
        /// エラーメッセージを取得する
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Only meaningful after Validate. It returns the message from the latest call.
            return m_InvalidMessage;
        }

        /// <summary>
        /// 検証処理
        /// </summary>
        /// <returns>true：有効(正常) / false：無効(異常)</returns>
        public bool Validate()
        {
            StringBuilder errMsg = new StringBuilder();
            // Cleared so a passing run does not leave an older failure message behind.
            m_InvalidMessage = string.Empty;

            // A TormetoBEException from the ID check becomes a message line, so the
            // code-condition check still runs and both errors are collected.
            try
            {
                // 区分ID
                TORMETO.Pelrinix.BusinessEntity.BEMasterTekiyo.ValidateKubunId(KubunIdEnum, true, KubunIdEnum);
            }
            catch (TormetoBEException ex)
            {
                // Only TormetoBEException is caught. Other exception types still leave Validate.
                errMsg.AppendLine(ex.Message);
            }

            // 摘要コードコンディション利用
            if (m_TekiyoCodeCondition.Validate() == false)
                errMsg.AppendLine(m_TekiyoCodeCondition.GetInvalidMessage());

            // Text from either check marks the whole condition invalid. With both failing, the
            // message has two lines.
            if (0 < errMsg.Length)
            {
                m_InvalidMessage = errMsg.ToString();
                return false;
            }
            return true;
        }
    }
}
