/*
 * Builds the search condition for 部門マスタ on the department code. A single StringCondition, created
 * in the constructor, holds the exact value and the from/to range, and three public string
 * properties read and write its Single, From and To members. Validate asks that StringCondition to
 * check itself and stores its message for GetInvalidMessage, so Validate must run before the
 * message means anything.
 */
using System;
using System.Text;

using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     部門マスタの検索条件のだ。
    /// </summary>
    [Serializable()]
    public class BEMasterBumonCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region  メンバ変数

        /// <summary>
        /// 部門コードの検索条件
        /// </summary>
        private StringCondition m_BumonCodeCondition;
        /// <summary>
        /// 部門コードの検索条件
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal StringCondition BumonCodeCondition
        {
            // Returns the same object the public properties write into, so any change made through
            // them shows up here.
            get { return m_BumonCodeCondition; }
        }

        /// <summary>
        /// 部門コードの単一条件
        /// </summary>
        public string BumonCode
        {
            // Passes through to the StringCondition; valid only after the constructor has created
            // m_BumonCodeCondition.
            get { return m_BumonCodeCondition.Single; }
            // Writes Single on the shared StringCondition, next to any From and To already set.
            set { m_BumonCodeCondition.Single = value; }
        }
        /// <summary>
        /// 部門コード(自)
        /// </summary>
        public string BumonCodeFrom
        {
            // Reads the lower bound from the same StringCondition.
            get { return m_BumonCodeCondition.From; }
            // Sets the lower bound; nothing here checks it against the upper bound.
            set { m_BumonCodeCondition.From = value; }
        }
        /// <summary>
        /// 部門コード(至)
        /// </summary>
        public string BumonCodeTo
        {
            // Reads the upper bound from the same StringCondition.
            get { return m_BumonCodeCondition.To; }
            // Sets the upper bound on the shared StringCondition.
            set { m_BumonCodeCondition.To = value; }
        }

        /// <summary>
        /// エラーメッセージを格納する
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region  コンストラクタ

        /// <summary>
        /// 部門マスタの検索条件を初期化する。
        /// </summary>
        public BEMasterBumonCondition()
            : base()
        {
            // Creates the condition before any property can run, so the three pass-through
            // properties never dereference a null field, including during deserialization, which
            // calls this constructor first.
            m_BumonCodeCondition = new StringCondition(6, "部門コード");
        }

        #endregion

        #region  public メソッド

        /// <summary>
        /// IBusinessEntityBase情報のエラーメッセージを返却する
        /// </summary>
        /// <returns>IBusinessEntityBaseデータのエラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the text left by the last Validate call, or empty if Validate has not run or
            // last passed.
            return m_InvalidMessage;
        }
        /// <summary>
        /// IBusinessEntityBase情報の妥当性を確認する
        /// </summary>
        /// <returns>妥当性（問題ない場合:true、問題がある場合:false）</returns>
        public bool Validate()
        {
            // Collects error lines; the builder's length later decides the result.
            System.Text.StringBuilder strErorrMsg = new StringBuilder();

            // Clears any message from an earlier failed call, so a passing call leaves no stale
            // text behind.
            m_InvalidMessage = string.Empty;

            // The only check here is the StringCondition's own Validate.
            if (!(m_BumonCodeCondition.Validate()))
            {
                // AppendLine adds a line break even when the condition's message is empty, so a
                // failed check always makes the builder non-empty.
                strErorrMsg.AppendLine(m_BumonCodeCondition.GetInvalidMessage());
            }
            //エラーメッセージに内容があれば（エラー発生）
            if (0 < strErorrMsg.Length)
            {
                // The stored message ends with the line break that AppendLine added.
                m_InvalidMessage = strErorrMsg.ToString();

                // False tells the caller to read GetInvalidMessage for the reason.
                return false;
            }
            // Reached when nothing was appended, with m_InvalidMessage left empty.
            return true;
        }

        #endregion
    }
}
