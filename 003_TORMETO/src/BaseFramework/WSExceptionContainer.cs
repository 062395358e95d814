/*
 * A serializable holder that carries an exception's type name, message, source and stack trace as
 * strings. Its InnerException points to another container, so a chain of inner exceptions can be
 * represented as a linked list. All properties are plain get/set pairs with no validation. Nothing
 * here fills the fields from an Exception, so whoever builds the container decides what each
 * string holds.
 */
using System;
using TORMETO.BaseFramework;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para> 例外のdetail格納用コンテナクラス。
    /// WCFサービスが送出するCommunicationExceptionは、FaultException&lt;_FaultDetail&gt;を利用することが推奨されている模様だが、
    /// Reflectionが使えないのでこのクラスを作成。</para>
    /// </summary>
    [Serializable]
    public class WSExceptionContainer
    {
        #region パブリック・プロパティ
        /// <summary>
        /// <para>例外の型名</para>
        /// </summary>
        private string m_TypeName;
        /// <summary>
        /// <para>例外の型名を取得または設定します。</para>
        /// </summary>
        public string TypeName
        {
            get { return m_TypeName; }
            set { m_TypeName = value; }
        }
        /// <summary>
        /// <para>例外の説明</para>
        /// </summary>
        private string m_Message;
        /// <summary>
        /// <para>例外の説明を取得または設定します。</para>
        /// </summary>
        public string Message
        {
            get { return m_Message; }
            set { m_Message = value; }
        }
        /// <summary>
        /// <para>例外の発生元のオブジェクト名</para>
        /// </summary>
        private string m_Source;
        /// <summary>
        /// <para>例外の発生元のオブジェクト名を取得または設定します。</para>
        /// </summary>
        public string Source
        {
            get { return m_Source; }
            set { m_Source = value; }
        }
        /// <summary>
        /// <para>例外の発生場所</para>
        /// </summary>
        private string m_StackTrace;
        /// <summary>
        /// <para>例外の発生場所を取得または設定します。</para>
        /// </summary>
        public string StackTrace
        {
            get { return m_StackTrace; }
            set { m_StackTrace = value; }
        }
        /// <summary>
        /// <para>例外発生経路</para>
        /// </summary>
        private WSExceptionContainer m_InnerException;
        /// <summary>
        /// <para>例外発生経路を取得または設定します。</para>
        /// </summary>
        public WSExceptionContainer InnerException
        {
            get
            {
                // A null value ends the chain. Each level is a separate container, so reading the
                // full chain means following InnerException until it returns null.
                return m_InnerException;
            }
            set
            {
                m_InnerException = value;
            }
        }
        #endregion
    }
}
