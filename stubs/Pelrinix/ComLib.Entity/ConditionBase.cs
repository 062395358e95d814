// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
// ComLib.Entity の抽出条件クラス（単体指定／開始・終了）。005 の ConditionBase と同じ規則で演算子を決める。
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace ComLib.Entity
{
    /// <summary>
    /// 共通抽出条件クラス
    /// </summary>
    [Serializable]
    public abstract class ConditionBase<T> : BusinessEntityBase
    {
        /// <summary>検証メッセージに付ける項目名</summary>
        protected readonly string Caption;

        private readonly T m_DefaultValue;
        private T m_Single;
        private T m_From;
        private T m_To;
        private bool m_SetSingle;
        private bool m_SetFrom;
        private bool m_SetTo;
        private List<T> m_Collection;
        private string m_InvalidMessage = string.Empty;

        protected ConditionBase(string caption, T defaultValue)
        {
            this.Caption = caption;
            this.m_DefaultValue = defaultValue;
            this.m_Single = defaultValue;
            this.m_From = defaultValue;
            this.m_To = defaultValue;
        }

        /// <summary>
        /// 抽出条件（単体指定）。Validate 後は演算子に対応する値（開始のみ・終了のみの場合はその値）。
        /// </summary>
        protected T SingleValue
        {
            get { return m_Single; }
            set { m_Single = value; m_SetSingle = true; }
        }

        /// <summary>
        /// 抽出条件（開始）
        /// </summary>
        protected T FromValue
        {
            get { return m_From; }
            set { m_From = value; m_SetFrom = true; }
        }

        /// <summary>
        /// 抽出条件（終了）
        /// </summary>
        protected T ToValue
        {
            get { return m_To; }
            set { m_To = value; m_SetTo = true; }
        }

        /// <summary>
        /// 範囲指定のとき [開始, 終了]。Validate 前と範囲指定以外は null。
        /// </summary>
        public List<T> Collection
        {
            get { return m_Collection; }
        }

        /// <summary>
        /// Validate で決まった演算子
        /// </summary>
        public WhereQueryOperator Operator { get; private set; }

        /// <summary>
        /// 無効メッセージを取得する
        /// </summary>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        /// <summary>
        /// 値を検証し、演算子を決める
        /// </summary>
        public bool Validate()
        {
            StringBuilder sb = new StringBuilder();
            m_InvalidMessage = string.Empty;

            if (m_SetSingle) Collect(sb, () => ValidateValue(m_Single, Caption + "（単体指定）"));
            if (m_SetFrom) Collect(sb, () => ValidateValue(m_From, Caption + "（開始）"));
            if (m_SetTo) Collect(sb, () => ValidateValue(m_To, Caption + "（終了）"));

            m_Collection = null;
            if (!m_SetSingle && !m_SetFrom && !m_SetTo)
            {
                Operator = WhereQueryOperator.None;
            }
            else if (m_SetSingle && (m_SetFrom || m_SetTo))
            {
                sb.AppendLine(string.Format("{0}の検索方法が複数指定されています。どれか一つを指定してください。", Caption));
            }
            else if (m_SetSingle)
            {
                Operator = WhereQueryOperator.Equal;
            }
            else if (m_SetFrom && m_SetTo)
            {
                if (m_From != null && m_From.Equals(m_To))
                {
                    m_Single = m_From;
                    Operator = WhereQueryOperator.Equal;
                }
                else
                {
                    m_Single = m_DefaultValue;
                    m_Collection = new List<T> { m_From, m_To };
                    Operator = WhereQueryOperator.Range;
                }
            }
            else if (m_SetFrom)
            {
                m_Single = m_From;
                Operator = WhereQueryOperator.GreaterOrEqual;
            }
            else
            {
                m_Single = m_To;
                Operator = WhereQueryOperator.LessOrEqual;
            }

            if (0 < sb.Length)
            {
                m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }

        private static void Collect(StringBuilder sb, Action check)
        {
            try
            {
                check();
            }
            catch (TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }
        }

        /// <summary>
        /// 値の検証。不正な場合は TormetoBEException をスローする。
        /// </summary>
        protected virtual void ValidateValue(T target, string caption)
        {
        }
    }
}
