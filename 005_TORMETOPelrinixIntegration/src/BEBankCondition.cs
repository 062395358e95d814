/*
 * Carries search criteria for institution records and validates them. An exact KinyuKikanCode and
 * a From/To range share one StringCondition built in the constructor. KinyuKikanId carries a value
 * plus an internal operator that its setter enables. Validate clears the previous message, then
 * collects the StringCondition's own result and the ID check into one buffer. It returns false
 * with that text stored when either check added a line.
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
    /// 金融機関データの検索条件エンティティです。
    /// </summary>
    [Serializable]
    public class BEBankCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region "プロパティ"

        /// <summary>
        /// 金融機関コード条件を取得します。
        /// </summary>
        [XmlIgnore]
        internal StringCondition KinyuKikanCodeCondition
        {
            // XmlIgnore and internal, so serialization carries only the public string properties
            // while code in the assembly can read the whole condition.
            get { return this.m_KinyuKikanCodeCondition; }
        }
        private StringCondition m_KinyuKikanCodeCondition;


        /// <summary>
        /// 金融機関コードを取得・設定します。
        /// </summary>
        public string KinyuKikanCode
        {
            // A pass-through to the Single slot of the shared condition; the exact code and the
            // From/To range are therefore held in the same object.
            get { return this.m_KinyuKikanCodeCondition.Single; }
            set { this.m_KinyuKikanCodeCondition.Single = value; }
        }

        /// <summary>
        /// 金融機関コード絞込条件の下限値を取得・設定します。
        /// </summary>
        public string KinyuKikanCodeFrom
        {
            // Sets only the lower bound in the shared condition; KinyuKikanCodeTo supplies the
            // upper bound.
            get { return this.m_KinyuKikanCodeCondition.From; }
            set { this.m_KinyuKikanCodeCondition.From = value; }
        }

        /// <summary>
        /// 金融機関コード絞込条件の上限値を取得・設定します。
        /// </summary>
        public string KinyuKikanCodeTo
        {
            get { return this.m_KinyuKikanCodeCondition.To; }
            set { this.m_KinyuKikanCodeCondition.To = value; }
        }


        /// <summary>
        /// 金融機関IDの検索演算子です。
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KinyuKikanIdOperator;

        /// <summary>
        /// 金融機関IDを取得・設定します。
        /// </summary>
        public int KinyuKikanId
        {
            get { return this.m_KinyuKikanId; }
            set
            {
                // Assigning any value, including 0, switches a None operator to Equal; an operator
                // already set is kept.
                this.m_KinyuKikanId = value;
                if (this.KinyuKikanIdOperator == WhereQueryOperator.None)
                {
                    this.KinyuKikanIdOperator = WhereQueryOperator.Equal;
                }
            }
        }
        private int m_KinyuKikanId;

        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BEBankCondition()
        {
            // Receives 4 and a display label, where the account condition passes 3; every
            // KinyuKikanCode accessor depends on this object existing.
            this.m_KinyuKikanCodeCondition = new StringCondition(4, "金融機関コード");
        }

        #region "IBusinessEntity メソッド"

        /// <summary>
        /// Empty rather than null until Validate stores a message.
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

            this.m_InvalidMessage = string.Empty;

            // The StringCondition validates itself and supplies its own text, which becomes the
            // first part of the combined message.
            if (!this.m_KinyuKikanCodeCondition.Validate())
            {
                messageBuffer.AppendLine(this.m_KinyuKikanCodeCondition.GetInvalidMessage());
            }

            #region "金融機関IDのチェック"
            try
            {
                // The ID is passed both as the value and as the second value argument, and the
                // flag is true; any TormetoBEException is turned into a message line instead of
                // being thrown further.
                TORMETO.Pelrinix.BusinessEntity.BEBank.ValidateId(this.KinyuKikanId, true, this.KinyuKikanId);
            }
            catch (TormetoBEException ex)
            {
                messageBuffer.AppendLine(ex.Message);
            }
            #endregion

            // Any appended line, even one holding an empty message, makes the length positive and
            // so makes the result false.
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
