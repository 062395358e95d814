/*
 * Represents one node in a tree of program permission settings. Each node holds its program ID,
 * parent and reference program IDs, the permission kinds allowed on it, and its child nodes.
 * FindAllProgramIds walks the tree depth-first. Validate walks the tree too: it rejects a node
 * whose permission kinds also appear directly on one of its children, then descends into each
 * child. ToString gives a one-line summary of a single node.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// 処理に対する権限の設定を表すクラス
	/// </summary>
	[Serializable]
	public class BECommonProgramPermSchema : BusinessEntityBase, IBusinessEntityBase
	{
		#region const
		public const int ProgramIdLength = 10;
		#endregion

		#region private field
		/// <summary>
		/// This starts as null and is set only when Validate fails. GetInvalidMessage therefore
		/// returns null before any failure.
		/// </summary>
		private string m_InvalidMessage;
		#endregion

		public BECommonProgramPermSchema()
		{
			// Both lists start empty, so HasChild, FindAllProgramIds, ToString and Validate can
			// iterate on a new instance without null checks.
			ProgramPermTypes = new List<BECommonProgramPermType>();
			Children = new List<BECommonProgramPermSchema>();
		}

		/// <summary>
		/// 処理の識別ID
		/// </summary>
		[ToStringParameterAttribute]
		public string ProgramId
		{
			get;
			set;
		}

		/// <summary>
		/// 処理を表す BEProgram
		/// </summary>
		public BEProgram Program
		{
			get;
			set;
		}

		/// <summary>
		/// 親の処理の識別ID
		/// </summary>
		[ToStringParameterAttribute]
		public string ParentProgramId
		{
			get;
			set;
		}

		/// <summary>
		/// 参考にする処理の識別ID
		/// </summary>
		public string ReferenceProgramId
		{
			get;
			set;
		}

		/// <summary>
		/// 表示順
		/// </summary>
		public short Order
		{
			get;
			set;
		}

		/// <summary>
		/// 親の処理から参考にされているか
		/// </summary>
		public bool ReferredBy
		{
			get;
			set;
		}

		/// <summary>
		/// 処理に対する権限の種類
		/// </summary>
		public List<BECommonProgramPermType> ProgramPermTypes
		{
			get;
			set;
		}

		/// <summary>
		/// 子の処理
		/// </summary>
		public List<BECommonProgramPermSchema> Children
		{
			get;
			set;
		}

		/// <summary>
		/// 指定した権限の種類が、自分に設定されているかどうかを調べる
		/// </summary>
		/// <param name="permType">権限の種類</param>
		/// <returns></returns>
		public bool HasProgramPermType(BECommonPermType permType)
		{
			// Only this node's own ProgramPermTypes are searched, not its children. Kinds are
			// compared with the == operator on BECommonPermType.
			return ProgramPermTypes.Any(perm => perm.PermType == permType);
		}

		/// <summary>
		/// 子があるかどうか
		/// </summary>
		/// <returns></returns>
		public bool HasChild()
		{
			return 0 < Children.Count;
		}

		/// <summary>
		/// 自分と子孫の処理をすべて検索する
		/// </summary>
		/// <returns></returns>
		public List<string> FindAllProgramIds()
		{
			var result = new List<string>();

			// A node with no permission kinds adds no ID of its own, but its descendants are still
			// visited. Example: a root with no kinds, whose child A has one kind and whose
			// grandchild B has none, yields ["A"].
			if (0 < this.ProgramPermTypes.Count)
			{
				result.Add(this.ProgramId);
			}

			foreach (var child in this.Children)
			{
				// The order is pre-order: a node's ID comes before its descendants, and children
				// are visited in list order.
				result.AddRange(child.FindAllProgramIds());
			}

			return result;
		}
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder(ProgramId);

			sb.Append("[");

			if (0 < ProgramPermTypes.Count)
			{

				ProgramPermTypes.ForEach(parm =>
				{
					// Each type code is followed by a comma, and the last comma is removed after
					// the loop. Example: ProgramId "P1" with kinds "R" and "W", two children and
					// parent "P0" gives "P1[R,W]:Children = 2:Parent = P0".
					sb.AppendFormat("{0},", parm.PermType.Type);
				});


				// 最後の','を除く
				sb.Remove(sb.Length - 1, 1);
			}
			else
			{
				// "None" marks a node that has no permission kinds.
				sb.Append("None");
			}

			sb.Append("]");

			sb.AppendFormat(":Children = {0}", Children.Count);

			if (!string.IsNullOrEmpty(ParentProgramId))
			{
				sb.AppendFormat(":Parent = {0}", ParentProgramId);
			}


			if (!string.IsNullOrEmpty(ReferenceProgramId))
			{
				sb.AppendFormat(":ReferTo = {0}", ReferenceProgramId);
			}

			if (ReferredBy)
			{
				sb.Append(":ReferredBy");
			}

			return sb.ToString();
		}
		#region IBusinessEntityBase メンバ

		public bool Validate()
		{
			foreach (var perm in ProgramPermTypes)
			{
				// Only direct children are compared here. A conflict between this node and a
				// grandchild is not checked at this level, although each child, validated below,
				// checks itself against its own children.
				if (Children.Any(child => child.HasProgramPermType(perm.PermType)))
				{
					m_InvalidMessage = string.Format(
						"権限 '{0}' は子要素の処理に対して設定可能なため、親である処理ID '{1}' に対して設定可能にすることはできません。",
						perm.PermType,
						ProgramId);
					// Validation stops at the first conflicting kind, and the children are not
					// validated.
					return false;
				}
			}

			foreach (var child in Children)
			{
				if (!child.Validate())
				{
					// The child's message is passed up unchanged, so a failure deep in the tree
					// reaches the root as it is. The first failing child in list order stops the
					// loop.
					m_InvalidMessage = child.GetInvalidMessage();
					return false;
				}
			}

			return true;
		}

		public string GetInvalidMessage()
		{
			return m_InvalidMessage;
		}

		#endregion
	}

}
