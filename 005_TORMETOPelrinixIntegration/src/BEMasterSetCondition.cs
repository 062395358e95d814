/*
 * Holds the search condition for set master lookups. The public SetSyohinCode, SetSyohinCodeFrom
 * and SetSyohinCodeTo properties all read and write one shared ShortCondition, which the internal
 * SetSyohinCodeCondition property exposes. Callers fill in the values, call Validate, and read
 * GetInvalidMessage when it returns false. The message field changes only inside Validate, so it
 * always reflects the most recent call.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System;
using System.Text;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// セットマスター検索条件エンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterSetCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// セット商品コード検索条件設定クラスを取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ShortCondition SetSyohinCodeCondition
        {
            get
            {
                return m_SetSyohinCodeCondition;
            }
        }
        private ShortCondition m_SetSyohinCodeCondition;

        /// <summary>
        /// セット商品コードを取得または設定します。
        /// </summary>
        public short SetSyohinCode
        {
            get
            {
                return m_SetSyohinCodeCondition.Single;
            }
            set
            {
                m_SetSyohinCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// セット商品コード開始番号を取得または設定します。
        /// </summary>
        public short SetSyohinCodeFrom
        {
            get
            {
                return m_SetSyohinCodeCondition.From;
            }
            set
            {
                m_SetSyohinCodeCondition.From = value;
            }
        }

        /// <summary>
        /// セット商品コード終了番号を取得または設定します。
        /// </summary>
        public short SetSyohinCodeTo
        {
            get
            {
                return m_SetSyohinCodeCondition.To;
            }
            set
            {
                m_SetSyohinCodeCondition.To = value;
            }
        }

        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSetCondition()
            : base()
        {

            // Created here so every code property has an instance to delegate to; the values 1 and
            // 9999 and the field's name are handed to ShortCondition, whose own Validate decides
            // how they are used.
            m_SetSyohinCodeCondition = new ShortCondition(1, 9999, "セット商品コード");
        }

        /// <summary>
        /// 検索条件に指定した値が無効な場合のメッセージを取得します。
        /// </summary>
        /// <returns>検索条件に指定した値が無効な場合のメッセージ</returns>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        /// <summary>
        /// 設定された値が取得条件として正しいかを検証します。
        /// </summary>
        /// <returns>値が正しい場合はtrue、それ以外はfalse</returns>
        public bool Validate()
        {
            StringBuilder validateMessage = new StringBuilder();

            // Cleared first so a message from an earlier failed call never survives a later
            // successful one.
            m_InvalidMessage = string.Empty;

            if (!m_SetSyohinCodeCondition.Validate())
            {
                // AppendLine adds a line break after the text, so a failing result's message ends
                // with a newline.
                validateMessage.AppendLine(m_SetSyohinCodeCondition.GetInvalidMessage());
            }

            // An empty builder means the code condition passed, so the method returns true and the
            // message stays empty.
            if (0 < validateMessage.Length)
            {
                m_InvalidMessage = validateMessage.ToString();
                return false;
            }
            return true;
        }
    }
}
