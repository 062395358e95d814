using System;

namespace TORMETO.BaseFramework
{
	[Serializable]
	public class BECommonOutputDesignCatalog : BusinessEntityBase, IBusinessEntityBase, IMasterEntity, IMasterStringId, IEntityUpdateTime
	{
		public const string EntityName = "出力デザインカタログ情報";

		public BECommonOutputDesignCatalog()
		{
			// A new catalog entry defaults to a print design that is usable, deletable and
			// customizable. An object restored without running this constructor may hold other
			// values.
			this.DesignType = OutputDesignType.Print;
			this.Usable = true;
			this.Deletable = true;
			this.Customizable = true;
		}

		#region IMasterStringId Members

		string IMasterStringId.Id
		{
			// The string ID of this master entity is Name, the layout identifier.
			get { return Name; }
			set { Name = value; }
		}

		string IMasterEntity.DisplayEntity
		{
			get { return EntityName; }
		}

		#endregion 

		
		/// <summary>
		/// 名称(出力デザイン名称)
		/// </summary>
		/// <remarks>
		/// レイアウト識別子
		/// </remarks>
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
		public OutputDesignType DesignType
		{
			get;
			set;
		}

		/// <summary>
		/// 表示名称
		/// </summary>
		public string DisplayName
		{
			get;
			set;
		}

		/// <summary>
		/// 表示順序
		/// </summary>
		public short DisplayOrder
		{
			get;
			set;
		}

		/// <summary>
		/// 利用可能
		/// </summary>
		public bool Usable
		{
			get;
			set;
		}

		/// <summary>
		/// 削除可能
		/// </summary>
		public bool Deletable
		{
			get;
			set;
		}

		/// <summary>
		/// カスタマイズ可
		/// </summary>
		public bool Customizable
		{
			get;
			set;
		}

		/// <summary>
		/// フラグ1
		/// </summary>
		public int Flag1
		{
			get;
			set;
		}

		/// <summary>
		/// フラグ2
		/// </summary>
		public int Flag2
		{
			get;
			set;
		}

		/// <summary>
		/// フラグ3
		/// </summary>
		public int Flag3
		{
			get;
			set;
		}

		/// <summary>
		/// 更新時刻
		/// </summary>
		public DateTime UpdateTime
		{
			get;
			set;
		}

		/// <summary>
		/// 出力デザイン
		/// </summary>
		public BECommonOutputDesign Design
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
