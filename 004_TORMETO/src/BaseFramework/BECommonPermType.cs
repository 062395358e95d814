/*
 * Describes one permission kind by its type code, display name and display order, and marks Type
 * and Name with ToStringParameterAttribute. TypeLength (10) and NameLength (20) are declared here,
 * but this class does not enforce them: Validate always returns true.
 */
using System;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
	[Serializable]
	public class BECommonPermType : BusinessEntityBase, IBusinessEntityBase
	{
		#region const
		public const int TypeLength = 10;
		public const int NameLength = 20;
		#endregion


		/// <summary>
		/// 権限の種類
		/// </summary>
		[ToStringParameterAttribute]
		public string Type
		{
			get;
			set;
		}

		/// <summary>
		/// 権限名
		/// </summary>
		[ToStringParameterAttribute]
		public string Name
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

		#region IBusinessEntityBase メンバ

		public bool Validate()
		{
			return true;
		}

		public string GetInvalidMessage()
		{
			return string.Empty;
		}

		#endregion
	}

}
