/*
 * Holds the search condition for closing-day lookups. The system kind is entered through the
 * public short SystemKubun and stored with a comparison operator. That operator starts as None and
 * becomes Equal on the first assignment, so it, not the enum value, shows whether a kind was
 * given. The closing-day code, given as a single value or a from/to pair, lives in one
 * ShortCondition shared by the three public code properties. Validate checks only that
 * ShortCondition and records any failure text for GetInvalidMessage.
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
    /// 締日マスター取得条件を表す条件クラス
    /// </summary>
    [Serializable()]
    public class BEMasterShimebiCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// システム区分を表す列挙型の値
        /// </summary>
        PelrinixKanApplicationType m_SystemKubun;

        /// <summary>
        /// システム区分演算子を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal WhereQueryOperator SystemKubunOperator = WhereQueryOperator.None;

        /// <summary>
        /// システム区分の列挙型を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PelrinixKanApplicationType SystemKubunEnum
        {
            get
            {
                return m_SystemKubun;
            }
            // Private, so code outside this class can change the kind only through the public
            // short setter and its IsDefined check.
            private set
            {
                m_SystemKubun = value;
                // An operator already chosen by internal code is kept; only the untouched None
                // default is replaced, so setting the kind never overrides a different comparison.
                if (SystemKubunOperator == WhereQueryOperator.None)
                {
                    SystemKubunOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// システム区分を取得または設定します。
        /// </summary>
        public short SystemKubun
        {
            get
            {
                // When no kind was ever set, this returns the enum's default cast to short, which
                // is 0; only the operator distinguishes that from an explicit 0.
                return (short)SystemKubunEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(PelrinixKanApplicationType), (int)value))
                {
                    // Only a defined PelrinixKanApplicationType member gets here, and an undefined one
                    // throws before the operator is touched.
                    SystemKubunEnum = (PelrinixKanApplicationType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "システム区分"));
                }
            }
        }

        /// <summary>
        /// 締日コード検索条件設定クラスを取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ShortCondition ShimebiCodeCondition
        {
            get
            {
                return m_ShimebiCodeCondition;
            }
        }
        private ShortCondition m_ShimebiCodeCondition;

        /// <summary>
        /// 締日コードを取得または設定します。
        /// </summary>
        public short ShimebiCode
        {
            get
            {
                return m_ShimebiCodeCondition.Single;
            }
            set
            {
                m_ShimebiCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 締日コード開始番号を取得または設定します。
        /// </summary>
        public short ShimebiCodeFrom
        {
            get
            {
                return m_ShimebiCodeCondition.From;
            }
            set
            {
                m_ShimebiCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 締日コード終了番号を取得または設定します。
        /// </summary>
        public short ShimebiCodeTo
        {
            get
            {
                return m_ShimebiCodeCondition.To;
            }
            set
            {
                m_ShimebiCodeCondition.To = value;
            }
        }

        private string m_InvalidMessage = string.Empty;
        public BEMasterShimebiCondition()
            : base()
        {

            // Passes 1, 99 and the field's name to ShortCondition; ShimebiCode, ShimebiCodeFrom
            // and ShimebiCodeTo all read and write this one instance.
            m_ShimebiCodeCondition = new ShortCondition(1, 99, "締日コード");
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

            // Reset before checking so a passing call clears an older failure message.
            m_InvalidMessage = string.Empty;

            // The system kind is not checked here, because its setter already refused undeclared
            // codes.
            if (!m_ShimebiCodeCondition.Validate())
            {
                validateMessage.AppendLine(m_ShimebiCodeCondition.GetInvalidMessage());
            }

            // When the code condition failed, the collected text is kept, ending in a newline from
            // AppendLine, and the method returns false.
            if (0 < validateMessage.Length)
            {
                m_InvalidMessage = validateMessage.ToString();
                return false;
            }
            return true;
        }
    }
}
