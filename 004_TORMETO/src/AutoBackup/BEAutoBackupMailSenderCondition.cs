/*
 * Describes a query condition for the automatic backup mail sender table: a single Id or a list of
 * Ids, the comparison operator to use and a sort column. Setting Id or IdCollection also sets
 * IdOperator, so whichever was set last decides how the Id filter is applied, unless IdOperator is
 * assigned directly afterwards. Validate and copying follow the same pattern as the entity class.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;

using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップメール送信環境クラス
    /// </summary>
    [Serializable]
    public class BEAutoBackupMailSenderCondition : BusinessEntityBase
    {

        /// <summary>
        /// Until Id or IdCollection is set, m_IdOperator holds the default value of
        /// WhereQueryOperator.
        /// </summary>
        private int m_Id;       
        private WhereQueryOperator m_IdOperator;  
        /// <summary>
        /// Setting a single Id switches the operator to Equal. If IdCollection was set before, it
        /// is kept but no longer chosen by the operator.
        /// </summary>
        public int Id
        {
            get { return this.m_Id; }
            set 
            { 
                m_Id = value;
                m_IdOperator = WhereQueryOperator.Equal;
            }
        }
        /// <summary>
        /// Assigning a list switches the operator to CollectionEqual. Adding items to the current
        /// list through the getter does not change the operator.
        /// </summary>
        public List<int> IdCollection
        {
            get { return this.m_IdCollection; }
            set 
            { 
                m_IdCollection = value;
                m_IdOperator = WhereQueryOperator.CollectionEqual;
            }
        }
        public WhereQueryOperator IdOperator
        {
            get { return this.m_IdOperator; }
            set { this.m_IdOperator = value; }
        }
        
        /// <summary>
        /// Starts as an empty list, so reading IdCollection gives a list, not null, unless null is
        /// assigned.
        /// </summary>
        private List<int> m_IdCollection = new List<int>();
        /// <summary>
        /// Name of the column to sort by; both constructors set it to the Id column from
        /// BEAutoBackupMailSender.FieldNames.
        /// </summary>
        private string m_Sort = string.Empty;
        public string Sort
        {
            get { return this.m_Sort; }
            set { this.m_Sort = value; }
        }
        private string m_InvalidMessage = string.Empty;
        
        #region 初期化
        
        public BEAutoBackupMailSenderCondition()
        {
            this.Sort = BEAutoBackupMailSender.FieldNames.Id;
        }
        
        /// <summary>
        /// Builds a condition that matches the given entity by its Id: setting Id here also sets
        /// the operator to Equal.
        /// </summary>
        public BEAutoBackupMailSenderCondition(BEAutoBackupMailSender entityValue)
        {
            this.Sort = BEAutoBackupMailSender.FieldNames.Id;
            this.Id = entityValue.Id;

        }
        
        #endregion

        #region 入力チェック

        /// <summary>
        /// The delegate runs no check, and Validate below does not call this method.
        /// </summary>
        public static bool ValidateId(Int32 id, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    
                });
            
        }

        
        /// <summary>
        /// Nothing is ever appended to the builder, so this always clears m_InvalidMessage and
        /// returns true.
        /// </summary>
        public bool Validate()
        {
            StringBuilder message = new StringBuilder();
                                    
            this.m_InvalidMessage = string.Empty;

            if (0 < message.Length)
            {
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            else
            {
                return true;
            
            }

        }

        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }
        
        #endregion
        
        #region コピー
        
        public void CopyTo(BEAutoBackupMailSenderCondition obj)
        {
            base.CopyTo((BusinessEntityBase)obj);
            
        }
        
        public new  BEAutoBackupMailSenderCondition Clone()
        {
            return (BEAutoBackupMailSenderCondition)base.Clone();
        }
        
        #endregion
  
    }
}
