using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// 出力デザインカタログ、または出力デザインを検索するための条件を保持するクラス
	/// </summary>
	[Serializable]
	public class BECommonOutputDesignCondition : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>
		/// 名称(出力デザイン名称)
		/// </summary>
		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// プログラムID
		/// </summary>
		public string ProgramId
		{
			get;
			set;
		}

		/// <summary>
		/// 出力デザインタイプ
		/// </summary>
		public OutputDesignTypes? DesignTypes
		{
			// Every filter here is nullable, and null means that filter is not applied.
			// DesignTypes holds flags, so several design types can be matched at once.
			get;
			set;
		}

		/// <summary>
		/// 利用可能
		/// </summary>
		public bool? Usable
		{
			get;
			set;
		}

		/// <summary>
		/// 削除可能
		/// </summary>
		public bool? Deletable
		{
			get;
			set;
		}

		/// <summary>
		/// カスタマイズ可
		/// </summary>
		public bool? Customizable
		{
			get;
			set;
		}

		/// <summary>
		/// フラグ1
		/// </summary>
		public int? Flag1
		{
			get;
			set;
		}

		/// <summary>
		/// フラグ2
		/// </summary>
		public int? Flag2
		{
			get;
			set;
		}

		/// <summary>
		/// フラグ3
		/// </summary>
		public int? Flag3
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
