/*
 * XmlTextWriter that tracks the open element names in a stack so it knows each element's path. It
 * declares the Json.NET json namespace on the root element. It also adds json:Array="true" to
 * every element whose parent path is listed in CollectionElementPaths, so Json.NET turns even a
 * single child into an array.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace TORMETO.BaseFramework
{
	internal class JsonConvertableXmlTextWriter : XmlTextWriter
	{
		private Stack<string> m_StackElement = new Stack<string>();

		public JsonConvertableXmlTextWriter(TextWriter w) : base(w)
		{
			this.Formatting = Formatting.Indented;
		}

		public JsonConvertableXmlTextWriter(Stream w, Encoding encoding) : base(w, encoding)
		{
			this.Formatting = Formatting.Indented;
		}

		public IEnumerable<string> CollectionElementPaths { get; set; }

		private string CurrentXPath
		{
			get
			{
				return "/" + string.Join("/", m_StackElement.Reverse().ToArray());
			}
		}

		private string ParentXPath
		{
			get
			{
				if (m_StackElement.Count() <= 1) return string.Empty;
				// The stack lists its newest entry first, so Skip(1) drops the current element and
				// Reverse puts the root first, giving for example /ArrayOfItem for a child of the
				// root.
				return "/" + string.Join("/", m_StackElement.Skip(1).Reverse().ToArray());
			}
		}

		public override void WriteStartElement(string prefix, string localName, string ns)
		{
			// 初回呼び出し
			var first = !m_StackElement.Any();

			m_StackElement.Push(localName);
			base.WriteStartElement(prefix, localName, ns);

			if (first)
			{
				this.WriteAttributeString("xmlns:json", "http://james.newtonking.com/projects/json");
			}

			// シリアライズ要素の配置が配列がどうか（親がFlatten対象のパス一覧に存在するか、そのパスの一覧を取得）
			if (CollectionElementPaths != null && CollectionElementPaths.Where(path => string.CompareOrdinal(path, ParentXPath) == 0).Any())
			{
				this.WriteAttributeString("json:Array", "true");
			}
		}

		public override void WriteEndElement()
		{
			m_StackElement.Pop();
			base.WriteEndElement();
		}
	}
}
