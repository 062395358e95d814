/*
 * Search condition for staff master lookups. One StringCondition holds the staff-code criteria,
 * either as an exact value (Single) or as a From/To range, and the three public properties read
 * and write straight through to it. Validate asks that condition to check itself and copies its
 * message into m_InvalidMessage on failure. GetInvalidMessage only reports what the latest
 * Validate stored, so call Validate first.
 */
using System;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 担当者マスターデータ取得条件用エンティティ
    /// </summary>
    [Serializable]
    public class BEMasterTantosyaCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region プロパティ
        /// <summary>
        /// Assigned only in the constructor, so the pass-through properties below have an object to
        /// use after construction.
        /// </summary>
        private StringCondition m_TantosyaCodeCondition;
        /// <summary>検索条件 担当者コードコンディション</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition TantosyaCodeCondition
        {
            // Gives internal code the whole condition object, so it can read Single, From and To
            // together.
            get { return m_TantosyaCodeCondition; }
        }
        /// <summary>
        /// 検索条件 担当者コード
        /// <para>担当者コード</para>
        /// </summary>
        public string TantosyaCode
        {
            // Exact-match value, held inside the shared condition object.
            get { return m_TantosyaCodeCondition.Single; }
            set { m_TantosyaCodeCondition.Single = value; }
        }
        /// <summary>
        /// 検索条件 担当者コードFrom
        /// <para>担当者コード</para>
        /// </summary>
        public string TantosyaCodeFrom
        {
            // Lower bound of the range form of the same condition.
            get { return m_TantosyaCodeCondition.From; }
            set { m_TantosyaCodeCondition.From = value; }
        }
        /// <summary>
        /// 検索条件 担当者コードTo
        /// <para>担当者コード</para>
        /// </summary>
        public string TantosyaCodeTo
        {
            // Upper bound of the range form of the same condition.
            get { return m_TantosyaCodeCondition.To; }
            set { m_TantosyaCodeCondition.To = value; }
        }

        /// <summary>
        /// Stays empty until a Validate call fails.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTantosyaCondition()
            : base()
        {
            // 文字列条件 担当者コード
            int maxLength = 13;
            // The length limit of 13 and the display label go to StringCondition. Validate relies
            // on that object to report any violation.
            m_TantosyaCodeCondition = new StringCondition(maxLength, "担当者コード");
        }
        #endregion

        /// <summary>
        /// エラーメッセージを取得する
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the message stored by the latest Validate. Before any call, and after a
            // passing call, it is empty.
            return m_InvalidMessage;
        }

        /// <summary>
        /// 検証処理
        /// </summary>
        /// <returns>true：有効(正常) / false：無効(異常)</returns>
        public bool Validate()
        {
            StringBuilder errMsg = new StringBuilder();
            // Clearing first stops a message from an earlier failed run from surviving a later
            // passing run.
            m_InvalidMessage = string.Empty;
            // 担当者コードコンディション利用
            if (m_TantosyaCodeCondition.Validate() == false)
                errMsg.AppendLine(m_TantosyaCodeCondition.GetInvalidMessage());

            // Any text means the condition failed. AppendLine leaves a trailing line break in the
            // stored message.
            if (0 < errMsg.Length)
            {
                m_InvalidMessage = errMsg.ToString();
                return false;
            }
            return true;
        }
    }
}
