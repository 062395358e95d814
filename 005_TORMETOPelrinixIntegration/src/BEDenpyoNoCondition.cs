/*
 * Holds the input for issuing a document number: a type code, a document date, and
 * customer/supplier and department codes kept as string conditions. The short and int properties
 * are the serialized face, and each converts to an internal enum, IntDate or StringCondition that
 * other code reads. Validate checks both code conditions and joins their messages into one text
 * that GetInvalidMessage returns. As a side effect it also sets each condition's Operator.
 */
using System;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 伝票No採番クラス
    /// </summary>
    [Serializable()]
    public class BEDenpyoNoCondition : BusinessEntityBase
    {
        /// <summary>
        /// 伝票No種別の列挙型フィールド（非公開）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal DenpyoNoType DenpyoNoTypeEnum { get; set; }

        /// <summary>
        /// 伝票No種別
        /// </summary>
        public short DenpyoNoType
        {
            get
            {
                return (short)this.DenpyoNoTypeEnum;
            }
            set
            {
                // A value that is not a defined member of the enum throws instead of being stored,
                // so the enum field only ever holds defined values.
                if (Enum.IsDefined(typeof(DenpyoNoType), (int)value))
                {
                    this.DenpyoNoTypeEnum = (DenpyoNoType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "伝票No種別"));
                }
            }
        }

        /// <summary>
        /// PC,KS進む方法
        /// </summary>
        public bool UpdateLastDenpyoNo { get; set; }
        /// <summary>
        ///伝票日付（特別プロパティ 初期値は削除）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate DenpyoHizukeIntDate { get; set; }

        /// <summary>
        /// 伝票日付
        /// </summary>
        public int DenpyoHizuke
        {
            get { return (int)DenpyoHizukeIntDate; }
            // Unlike the type code, an invalid date does not throw; it is replaced with
            // IntDate.Empty.
            set { DenpyoHizukeIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }
        /// <summary>
        /// 得意先／仕入先コード抽出条件
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition TorihikisakiCodeCondition { get { return m_TorihikisakiCodeCondition; } }
        private StringCondition m_TorihikisakiCodeCondition;
        /// <summary>
        /// 得意先／仕入先コード
        /// </summary>
        public string TorihikisakiCode
        {
            get
            {
                // Reads through the StringCondition, which returns an empty string rather than
                // null.
                return m_TorihikisakiCodeCondition.Single;
            }
            set
            {
                // Null or empty clears the condition's single-value flag; any other value is
                // stored with trailing whitespace removed.
                this.m_TorihikisakiCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 部門コード抽出条件
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal StringCondition BumonCodeCondition { get { return m_BumonCodeCondition; } }
        private StringCondition m_BumonCodeCondition;
        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode
        {
            get
            {
                return m_BumonCodeCondition.Single;
            }
            set
            {
                // Same rule as TorihikisakiCode: trailing whitespace is trimmed, and an empty
                // value clears the condition.
                this.m_BumonCodeCondition.Single = value;
            }
        }

        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEDenpyoNoCondition()
        {
            //伝票No種別
            this.DenpyoNoType = 0; //伝票No種別

            this.UpdateLastDenpyoNo = false;

            // 13 and 6 are the lengths handed to each condition's length check; the caption names
            // the field in validation messages.
            m_TorihikisakiCodeCondition = new StringCondition(13, "得意先／仕入先コード");

            m_BumonCodeCondition = new StringCondition(6, "部門コード");
        }

        /// <summary>
        /// 無効メッセージを取得する
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        /// <summary>
        /// 有効かどうか検証する
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            StringBuilder sb = new StringBuilder();
            // Cleared first so that a message from an earlier failed call does not survive a
            // passing one.
            this.m_InvalidMessage = string.Empty;

            // Both conditions are checked even when the first fails, so the message lists every
            // problem, one per line.
            if (!m_TorihikisakiCodeCondition.Validate())
                sb.AppendLine(m_TorihikisakiCodeCondition.GetInvalidMessage());

            if (!m_BumonCodeCondition.Validate())
                sb.AppendLine(m_BumonCodeCondition.GetInvalidMessage());

            // Any collected text means failure; for example, a bad department code alone gives
            // false with a one-line message.
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }
    }
}
