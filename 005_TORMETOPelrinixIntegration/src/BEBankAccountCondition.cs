/*
 * Carries search criteria for company accounts and checks them before use. KozaCode, KozaCodeFrom
 * and KozaCodeTo are thin views over one StringCondition created in the constructor, so an exact
 * code and a range live in the same object. KozaId pairs a value with an internal operator that
 * its setter switches on. Validate gathers the message from each failing check into one buffer
 * instead of stopping at the first, and GetInvalidMessage returns that text until the next
 * Validate call.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
#pragma warning disable 3003
    /// <summary>
    /// 会社口座データの検索条件エンティティです。
    /// </summary>
    [Serializable]
    public class BEBankAccountCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region "プロパティ"

        /// <summary>
        /// 会社口座コード条件を取得します。
        /// </summary>
        [XmlIgnore]
        internal StringCondition KozaCodeCondition
        {
            // Internal and XmlIgnore, so XML serialization skips this object; only the three
            // public string properties below carry the code condition.
            get { return this.m_KozaCodeCondition; }
        }
        private StringCondition m_KozaCodeCondition;

        
        /// <summary>
        /// 会社口座コードを取得・設定します。
        /// </summary>
        public string KozaCode
        {
            // Nothing is stored here: the value goes into the shared StringCondition's Single
            // slot, next to From and To.
            get { return this.m_KozaCodeCondition.Single; }
            set { this.m_KozaCodeCondition.Single = value; }
        }

        /// <summary>
        /// 会社口座コード絞込条件の下限値を取得・設定します。
        /// </summary>
        public string KozaCodeFrom
        {
            get { return this.m_KozaCodeCondition.From; }
            set { this.m_KozaCodeCondition.From = value; }
        }

        /// <summary>
        /// 会社口座コード絞込条件の上限値を取得・設定します。
        /// </summary>
        public string KozaCodeTo
        {
            get { return this.m_KozaCodeCondition.To; }
            set { this.m_KozaCodeCondition.To = value; }
        }


        /// <summary>
        /// 会社口座IDの検索演算子です。
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KozaIdOperator;
        /// <summary>
        /// 会社口座IDを取得・設定します。
        /// </summary>
        public int KozaId
        {
            get { return this.m_KozaId; }
            set
            {
                this.m_KozaId = value;
                // The operator changes only while it is still None. The first assignment therefore
                // turns on an Equal filter, even for KozaId = 0, and later assignments leave
                // whatever operator is already set.
                if (this.KozaIdOperator == WhereQueryOperator.None)
                {
                    this.KozaIdOperator = WhereQueryOperator.Equal;
                }
            }
        }
        private int m_KozaId;
        
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BEBankAccountCondition()
        {
            // Every KozaCode accessor dereferences this object, so it must be created before any
            // of them is used; it receives 3 and a display label.
            this.m_KozaCodeCondition = new StringCondition(3, "会社口座コード");
        }

        #region "IBusinessEntity メソッド"

        /// <summary>
        /// Starts empty, so GetInvalidMessage returns an empty string rather than null before
        /// Validate has ever run.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        /// <summary>
        /// 入力チェック時に発生したエラーのメッセージ情報を取得します。
        /// </summary>
        /// <returns>メッセージ情報が返却されます。</returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 各プロパティの値を入力規則に照らしてチェックする
        /// </summary>
        /// <returns>示すチェック結果</returns>
        public bool Validate()
        {
            StringBuilder messageBuffer = new StringBuilder();

            // Cleared first, so a passing run leaves no stale text from an earlier failed one.
            this.m_InvalidMessage = string.Empty;

            if (!this.m_KozaCodeCondition.Validate())
            {
                // Errors from the code condition come first in the combined message and errors
                // from the ID check come after them.
                messageBuffer.AppendLine(this.m_KozaCodeCondition.GetInvalidMessage());
            }

            #region "会社口座IDのチェック"
            try
            {
                // Catching per check means the code-condition message and the ID message can both
                // end up in the buffer.
                TORMETO.Pelrinix.BusinessEntity.BEBankAccount.ValidateId(this.KozaId, true, this.KozaId);
            }
            catch (TormetoBEException ex)
            {
                messageBuffer.AppendLine(ex.Message);
            }
            #endregion

            // AppendLine adds a line break even for an empty message, so any check that appended
            // something makes the length positive and fails the whole validation.
            if (0 < messageBuffer.Length)
            {
                this.m_InvalidMessage = messageBuffer.ToString();
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
