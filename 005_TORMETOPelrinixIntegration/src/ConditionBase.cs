/*
 * A generic query condition that a caller fills in one of four ways: a single value, a lower
 * bound, an upper bound or a list. Validate then turns it into an operator. The setters for
 * Single, From and To raise matching flags, and a non-empty List counts as set. Validate first
 * runs the ValidateValue hooks that subclasses override for each set part, then picks Operator and
 * fills Collection from the flags. Messages from all failures are joined into one text returned by
 * GetInvalidMessage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 共通抽出条件クラス
    /// </summary>
    [System.Serializable()]
    internal class ConditionBase<T> : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// Prefixed to each part's label in messages; for example, a Caption of 部門コード yields
        /// 部門コード（開始） for the lower bound.
        /// </summary>
        public string Caption;

        /// <summary>
        /// Written back into Single when Validate chooses a range.
        /// </summary>
        private T DefaultValue;

        /// <summary>
        /// 単体指定の設定指定フラグ
        /// </summary>
        protected bool SetSingle { get; set; }

        private T m_Single;
        /// <summary>
        /// 抽出条件プロパティ（単体指定）
        /// </summary>
        public virtual T Single
        {
            get
            {
                return m_Single;
            }
            set
            {
                // The flag is raised on every assignment, so assigning a value equal to the
                // default still counts as specified.
                SetSingle = true;
                m_Single = value;
            }
        }

        /// <summary>
        /// 開始の設定指定フラグ
        /// </summary>
        protected bool SetFrom { get; set; }

        private T m_From;
        /// <summary>
        /// プロパティ（開始）
        /// </summary>
        public virtual T From
        {
            get
            {
                return m_From;
            }
            set
            {
                SetFrom = true;
                m_From = value;
            }
        }

        /// <summary>
        /// 終了の設定指定フラグ
        /// </summary>
        protected bool SetTo { get; set; }

        private T m_To;
        /// <summary>
        /// プロパティ（終了）
        /// </summary>
        public virtual T To
        {
            get
            {
                return m_To;
            }
            set
            {
                SetTo = true;
                m_To = value;
            }
        }

        /// <summary>
        /// 配列使用の有無
        /// </summary>
        protected bool SetList
        {
            // Derived rather than stored: a null or empty list means there is no list condition.
            get { return m_List != null && 0 < m_List.Count; }
        }

        private List<T> m_List;
        /// <summary>
        /// 配列プロパティ
        /// </summary>
        public virtual List<T> List
        {
            get
            {
                return m_List;
            }
            set
            {
                m_List = value;
            }
        }


        /// <summary>
        /// コレクションプロパティ
        /// </summary>
        private List<T> m_Collection;
        /// <summary>
        /// Only Validate fills this: a copy of List for CollectionEqual, [From, To] for Range, and
        /// null otherwise.
        /// </summary>
        public List<T> Collection
        {
            get
            {
                return m_Collection;
            }
        }

        /// <summary>
        /// 演算子プロパティ
        /// </summary>
        public WhereQueryOperator Operator;

        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 共通基本プロパティ
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="defaultValue"></param>
        public ConditionBase(string caption, T defaultValue)
        {
            this.Caption = caption;

            this.DefaultValue = defaultValue;

            // All three values start at the default and the flags at false, so an untouched
            // condition validates to WhereQueryOperator.None.
            this.m_Single = DefaultValue;
            this.m_From = DefaultValue;
            this.m_To = DefaultValue;
            this.m_List = new List<T>();

            this.SetSingle = false;
            this.SetFrom = false;
            this.SetTo = false;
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
            // Reset so that each call reports only its own problems.
            this.m_InvalidMessage = string.Empty;

            #region 単体の検証
            // Each part is checked only if it was specified. A TormetoBEException from the hook
            // becomes a message line, and the next part is still checked. Other exception types
            // are not caught here.
            if (SetSingle)
            {
                try
                {
                    ValidateValue(this.Single, Caption + "（単体指定）");
                }
                catch (TormetoBEException ex)
                {
                    sb.AppendLine(ex.Message);
                }
            }
            #endregion

        #region 開始の検証
            if (SetFrom)
            {
                try
                {
                    ValidateValue(this.From, Caption + "（開始）");
                }
                catch (TormetoBEException ex)
                {
                    sb.AppendLine(ex.Message);
                }
            }
            #endregion

            #region 終了の検証
            if (SetTo)
            {
                try
                {
                    ValidateValue(this.To, Caption + "（終了）");
                }
                catch (TormetoBEException ex)
                {
                    sb.AppendLine(ex.Message);
                }
            }
            #endregion

            #region 配列の検証
            if (SetList)
            {
                try
                {
                    ValidateValue(this.List, Caption + "（複数指定）");
                }
                catch (TormetoBEException ex)
                {
                    sb.AppendLine(ex.Message);
                }
            }
            #endregion

        #region 検索方法と値を設定する
            try
            {
                // Choosing the operator: combining a single value or a list with bounds, or a
                // single value with a list, throws inside this try and becomes a message. In that
                // case Operator and Collection keep whatever they held before.
                if (!SetSingle && !SetFrom && !SetTo && !SetList)
                {
                    // 使用しない場合
                    Operator = WhereQueryOperator.None;
                }
                else if ((SetSingle && (SetFrom || SetTo))
                    || SetList && ((SetFrom || SetTo) || SetSingle))
                {
                    // 複数指定された場合
                    throw new TormetoBEException(string.Format("{0}の検索方法が複数指定されています。どれか一つを指定してください。", Caption));
                }
                else if (SetSingle) // 単体指定指定の場合
                {
                    // Single keeps the assigned value; Collection is cleared in case a previous
                    // Validate filled it.
                    m_Collection = null;
                    Operator = WhereQueryOperator.Equal;
                }
                else if (SetList) // 配列指定の場合
                {
                    // Copied so that later edits to List do not change the collection already
                    // chosen; the elements themselves are shared.
                    m_Collection = new List<T>();
                    m_Collection.AddRange(m_List);
                    Operator = WhereQueryOperator.CollectionEqual;
                }
                else if (SetFrom && SetTo) // 開始と終了が指定された場合
                {
                    // Equal bounds collapse to an equality test: From = To = 5 gives Equal with
                    // Single 5, while From 1 and To 5 give Range with Collection [1, 5]. The null
                    // check guards reference types such as string before Equals is called.
                    if (m_From != null && m_From.Equals(m_To))
                    {
                        m_Single = m_From;
                        m_Collection = null;
                        Operator = WhereQueryOperator.Equal;
                    }
                    else
                    {
                        m_Single = this.DefaultValue;
                        m_Collection = new List<T>();
                        m_Collection.Add(m_From);
                        m_Collection.Add(m_To);
                        Operator = WhereQueryOperator.Range;
                    }
                }
                else if (SetFrom && !SetTo) // 開始が指定された場合
                {
                    // A lone lower bound is moved into Single with GreaterOrEqual; Validate
                    // overwrites Single here, but SetSingle stays false.
                    m_Single = m_From;
                    m_Collection = null;
                    Operator = WhereQueryOperator.GreaterOrEqual;
                }
                else if (!SetFrom && SetTo) // 終了が指定された場合
                {
                    // A lone upper bound likewise becomes Single, with LessOrEqual.
                    m_Single = this.m_To;
                    m_Collection = null;
                    Operator = WhereQueryOperator.LessOrEqual;
                }
                else // 値が１つもセットされていない場合
                {
                    m_Single = this.DefaultValue;
                    m_Collection = null;
                    Operator = WhereQueryOperator.None;
                }
            }
            catch (TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }
            #endregion

            // Any message from the part checks or the operator choice makes the whole condition
            // invalid.
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 検証
        /// </summary>
        /// <param name="target"></param>
        /// <param name="caption"></param>
        protected virtual void ValidateValue(T target, string caption)
        {
        }

        /// <summary>
        /// 配列検証
        /// </summary>
        /// <param name="target"></param>
        /// <param name="caption"></param>
        protected virtual void ValidateValue(List<T> target, string caption)
        {
        }
    }
}
