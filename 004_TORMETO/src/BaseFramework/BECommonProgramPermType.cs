/*
 * Pairs a permission kind with the data type of its value for one program. ToString falls back to
 * the base representation when PermType is null; otherwise it formats the kind followed by the
 * data type. Validate always returns true and GetInvalidMessage always returns an empty string.
 */
using System;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// 処理に対する権限の種類
	/// </summary>
	[Serializable]
	public class BECommonProgramPermType : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>
		/// 権限の種類
		/// </summary>
		[ToStringParameterAttribute]
		public BECommonPermType PermType
		{
			get;
			set;
		}

		/// <summary>
		/// 権限のデータの型
		/// </summary>
		public PermDataType DataType
		{
			get;
			set;
		}
		public override string ToString()
		{
			if (this.PermType == null)
			{
				return base.ToString();
			}
			return string.Format("{0} DateType={1}", PermType, DataType);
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
