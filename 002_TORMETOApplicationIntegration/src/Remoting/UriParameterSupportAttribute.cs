/*
 * Declares, on an overridden Core method, which entity it serves and which values of the Element,
 * TransactionScope and FlagFormat query parameters it accepts, optionally per Invoke verb.
 * RemoteDataAreaAccessorBase reads these when validating URIs. A method may carry several, one per
 * entity and verb.
 */
using System;
using System.Text;

namespace TORMETO.ApplicationIntegration.Remoting
{
    /// <summary>
    /// <see cref="BECommonDataAreaAccessor"/> の継承先においてオーバーライドしたサーバ側実装メソッドに付加する属性クラスです。
    /// サーバ側実装メソッドの対応エンティティ、クエリ文字列のサポート状況、帳票振分動詞のサポート状況などを宣言するために使用します。
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class UriParameterSupportAttribute : Attribute
    {
        public UriParameterSupportAttribute(string entityName)
        {
            EntityName = entityName;
        }

        public string EntityName { get; private set; }
        /// <summary>
        /// Comma or space separated allowed values; null or empty rejects the parameter whenever
        /// the URI contains it. A single Element value also fixes the accepted XML structure when
        /// the URI omits Element.
        /// </summary>
        public string Element { get; set; }
        public string TransactionScope { get; set; }
        public string FlagFormat { get; set; }
        public bool Pagination { get; set; }
        /// <summary>
        /// Null or empty makes the attribute the fallback for any verb of its entity.
        /// </summary>
        public string Verb { get; set; }

        /// <summary>
        /// Lists only the properties that are set, so entity "Customer" with Element "Single" gives
        /// "Customer Element=Single"; Pagination is never included.
        /// </summary>
        public override string ToString()
        {
            var message = new StringBuilder(EntityName);
            if (!string.IsNullOrEmpty(Element))
            {
                message.AppendFormat(" Element={0}", Element);
            }
            if (!string.IsNullOrEmpty(TransactionScope))
            {
                message.AppendFormat(" TransactionScope={0}", TransactionScope);
            }
            if (!string.IsNullOrEmpty(FlagFormat))
            {
                message.AppendFormat(" FlagFormat={0}", FlagFormat);
            }
            if (!string.IsNullOrEmpty(Verb))
            {
                message.AppendFormat(" Verb={0}", Verb);
            }
            return message.ToString();
        }
    }
}
