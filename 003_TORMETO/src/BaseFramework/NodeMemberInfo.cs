/*
 * Builds a lazily expanded tree that mirrors how XmlSerializer lays out a type, so element paths
 * can be worked out without serializing anything. A collection node has one Type child for its
 * element type; any other node except a string has Member children for the public instance
 * properties and fields of its type that are not marked XmlIgnore. ElementName applies
 * XmlSerializer-style type naming and the XmlRoot, XmlArrayItem, XmlElement and XmlArray names,
 * and Path joins those names from the root. EnumeurateFlat walks the tree depth first, which lets
 * IntegrationHelper collect the paths of collection nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// シリアル化対象型・メンバー階層ツリー情報クラス
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("ElementName = {ElementName}, IsCollection = {IsCollection}, Path = {Path}")]
    public class NodeMemberInfo
    {
        /// <summary>
        /// Type nodes stand for the root or a collection's element type; Member nodes stand for a
        /// property or field of the parent's type.
        /// </summary>
        public enum NodeMemberType
        {
            Type,
            Member
        }

        private List<NodeMemberInfo> m_Children;
        private string m_ElementName;

        public NodeMemberInfo(Type type)
            : this(type, null)
        {
        }

        private NodeMemberInfo(Type type, NodeMemberInfo parent)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            this.NodeType = NodeMemberType.Type;
            this.Type = type;
            this.Parent = parent;
            this.Name = type.Name;
            this.IsCollection = GetIsCollection(this.Type);
            this.ElementType = GetElementType(this.Type);
        }

        private NodeMemberInfo(MemberInfo memberInfo, NodeMemberInfo parent)
        {
            if (memberInfo == null)
            {
                throw new ArgumentNullException("memberInfo");
            }
            if (!(memberInfo is PropertyInfo) && !(memberInfo is FieldInfo))
            {
                throw new ArgumentException("memberInfo は PropertyInfo または FieldInfo が必要です。");
            }
            this.NodeType = NodeMemberType.Member;
            // The node's Type is the declared property or field type, not the runtime type of any
            // value.
            this.Type = (memberInfo is PropertyInfo) ? ((PropertyInfo)memberInfo).PropertyType : ((FieldInfo)memberInfo).FieldType;
            this.Parent = parent;
            this.Name = memberInfo.Name;
            this.MemberInfo = memberInfo;
            this.IsCollection = GetIsCollection(this.Type);
            this.ElementType = GetElementType(this.Type);
        }

        public NodeMemberInfo Parent { get; private set; }

        /// <summary>
        /// Built on first access and cached. A collection whose ElementType is null gets no
        /// children, and string, which GetIsCollection excludes from collections, gets no member
        /// children either, so it stays a leaf.
        /// </summary>
        public IEnumerable<NodeMemberInfo> Children
        {
            get
            {
                if (m_Children == null)
                {
                    m_Children = new List<NodeMemberInfo>();
                    if (this.IsCollection)
                    {
                        if (this.ElementType != null)
                        {
                            var node = new NodeMemberInfo(this.ElementType, this);
                            m_Children.Add(node);
                        }
                    }
                    else
                    {
                        if (this.Type != typeof(string))
                        {
                            // Properties come before fields, special-name members are dropped, and
                            // any member carrying XmlIgnoreAttribute is skipped.
                            foreach (var member in this.Type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty)
                                .Where(x => !x.IsSpecialName)
                                .ToArray<MemberInfo>()
                                .Concat((from x in this.Type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetField)
                                         where !x.IsSpecialName
                                         select x).ToArray())
                                .Where(m => m.GetCustomAttribute<XmlIgnoreAttribute>() == null)
                                .Select(m => m))
                            {
                                var node = new NodeMemberInfo((MemberInfo)member, this);
                                // A member whose type equals the type of any ancestor is left out,
                                // which stops a type that refers to itself from expanding forever.
                                if (!node.IsLooped)
                                {
                                    m_Children.Add(node);
                                }
                            }
                        }
                    }
                }
                return m_Children;
            }
        }

        public NodeMemberType NodeType { get; private set; }

        public string Name { get; private set; }

        public Type Type { get; private set; }

        public MemberInfo MemberInfo { get; private set; }

        public bool IsCollection { get; private set; }

        public Type ElementType { get; private set; }

        /// <summary>
        /// Worked out once and cached. A Type node starts from TypeName; a root may take XmlRoot's
        /// ElementName, and any other Type node may take the ElementName of XmlArrayItem on its
        /// parent member. A Member node starts from the member name, then XmlElement's name, then
        /// XmlArray's name, and the later one wins when both are set.
        /// </summary>
        public string ElementName
        {
            get
            {
                if (m_ElementName == null)
                {
                    var elementName = this.Name;
                    if (this.NodeType == NodeMemberType.Type)
                    {
                        // 型
                        var type = this.Type;
                        elementName = TypeName(type);

                        // 要素名属性を反映
                        var done = false;
                        if (this.Parent == null)
                        {
                            // Rootのみ
                            var att = type.GetCustomAttribute<XmlRootAttribute>();
                            if (att != null && !string.IsNullOrEmpty(att.ElementName))
                            {
                                elementName = att.ElementName;
                                done = true;
                            }
                        }
                        if (!done)
                        {
                            // 親の属性確認
                            if (this.Parent != null && this.Parent.NodeType == NodeMemberType.Member)
                            {
                                var att = this.Parent.MemberInfo.GetCustomAttribute<XmlArrayItemAttribute>();
                                if (att != null && !string.IsNullOrEmpty(att.ElementName))
                                {
                                    elementName = att.ElementName;
                                    done = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // メンバー
                        var member = this.MemberInfo;
                        var element = member.GetCustomAttribute<XmlElementAttribute>();
                        if (element != null && !string.IsNullOrEmpty(element.ElementName))
                        {
                            // MemberInfo から取得した要素名は採用する
                            elementName = element.ElementName;
                        }
                        var array = member.GetCustomAttribute<XmlArrayAttribute>();
                        if (array != null && !string.IsNullOrEmpty(array.ElementName))
                        {
                            // MemberInfo から取得した要素名は採用する
                            elementName = array.ElementName;
                        }
                    }
                    m_ElementName = elementName;
                }
                return m_ElementName;
            }
        }

        /// <summary>
        /// Number of ancestors: 0 for the root, 1 for its direct children.
        /// </summary>
        public int Level
        {
            get
            {
                var level = 0;
                var parent = this.Parent;
                while (parent != null)
                {
                    level++;
                    parent = parent.Parent;
                }
                return level;
            }
        }

        /// <summary>
        /// Example: a root List&lt;Item&gt; where Item has a Name property gives /ArrayOfItem, then
        /// /ArrayOfItem/Item, then /ArrayOfItem/Item/Name.
        /// </summary>
        public string Path
        {
            get
            {
                var sb = new StringBuilder();
                var path = this;
                while (path != null)
                {
                    sb.Insert(0, "/" + path.ElementName);
                    path = path.Parent;
                }
                return sb.ToString();
            }
        }

        private bool IsLooped
        {
            get
            {
                var parent = this.Parent;
                var self = this;
                while (parent != null)
                {
                    if (parent.Type == self.Type)
                    {
                        return true;
                    }
                    parent = parent.Parent;
                }
                return false;
            }
        }

        public IEnumerable<NodeMemberInfo> EnumeurateFlat()
        {
            foreach (var flat in EnumeurateFlat(new NodeMemberInfo[] { this }))
            {
                yield return flat;
            }
        }

        /// <summary>
        /// Pre-order: each node is yielded before its descendants, and children are built on demand
        /// as the walk reaches them.
        /// </summary>
        private IEnumerable<NodeMemberInfo> EnumeurateFlat(IEnumerable<NodeMemberInfo> nodes)
        {
            foreach (var node in nodes)
            {
                yield return node;
                if (node != null && node.Children.Any())
                {
                    foreach (var item in EnumeurateFlat(node.Children))
                    {
                        yield return item;
                    }
                }
            }
        }

        /// <summary>
        /// Writes each node's ElementName into a StringBuilder, indented three spaces per Level,
        /// and tags collections.
        /// </summary>
        public void Dump()
        {
            // デバッグ用
            var sb = new StringBuilder();
            foreach (var node in EnumeurateFlat())
            {
                sb.Append(new string(' ', node.Level * 3));
                sb.Append(node.ElementName);
                if (node.IsCollection)
                {
                    sb.Append(" (コレクション)");
                }
                sb.AppendLine();
            }
        }

        /// <summary>
        /// Follows XmlSerializer naming: a collection becomes ArrayOf plus the capitalised element
        /// type name, and object becomes anyType. A generic type has everything from the backtick
        /// replaced by Of, followed by its argument names, so Pair`2 of A and B gives PairOfAB.
        /// XmlType's TypeName replaces the CLR name whenever the attribute is present.
        /// </summary>
        private static string TypeName(Type type)
        {
            var xmlTypeAttribute = type.GetCustomAttribute<XmlTypeAttribute>();
            var typeName = xmlTypeAttribute != null ? xmlTypeAttribute.TypeName : type.Name;

            if (GetIsCollection(type))
            {
                return "ArrayOf" + ToTitleCase(TypeName(GetElementType(type)));
            }

            if (type == typeof(object))
            {
                return "anyType";
            }

            if (type.IsGenericType)
            {
                var sb = Regex.Replace(typeName, "`.*", "Of", RegexOptions.Compiled);
                foreach (var arg in type.GetGenericArguments())
                {
                    sb += TypeName(arg);
                }
                return sb;
            }

            return typeName;
        }

        private static string ToTitleCase(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return char.ToUpper(value[0]).ToString() + value.Substring(1);
        }

        /// <summary>
        /// Any type that implements non-generic IEnumerable counts, except string; arrays, lists
        /// and dictionaries all qualify.
        /// </summary>
        private static bool GetIsCollection(Type type)
        {
            if (type == null)
            {
                return false;
            }
            return type.GetInterface(typeof(System.Collections.IEnumerable).FullName) != null
                && type != typeof(string);
        }

        /// <summary>
        /// Tries the array element type first, then the first generic argument (for a Dictionary
        /// that is the key type), then object for a non-generic collection. A generic type that is
        /// not a collection also gets its first argument, which Children ignores.
        /// </summary>
        private static Type GetElementType(Type type)
        {
            if (type == (Type)null)
            {
                return null;
            }
            var elementType = type.GetElementType();
            if (elementType == (Type)null && type.IsGenericType)
            {
                elementType = type.GetGenericArguments().FirstOrDefault();
            }
            if (elementType == (Type)null && GetIsCollection(type))
            {
                elementType = typeof(object);
            }
            return elementType;
        }
    }
}
