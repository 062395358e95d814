/*
 * Stores a named output design whose layout is kept as text. Name doubles as the string ID of the
 * master-entity interfaces. The layout can be moved to and from files: reading copies the file
 * text as it is, while writing first parses the text as XML before saving it. Only a well-formed
 * XML layout can be written to a file.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
	[Serializable]
	public class BECommonOutputDesign : BusinessEntityBase, IBusinessEntityBase, IMasterEntity, IMasterStringId, IEntityUpdateTime
	{
		public const string EntityName = "出力デザイン情報";

		#region IMasterStringId Members

		/// <summary>
		/// Id is an alias for Name, so setting either one changes both.
		/// </summary>
		string IMasterStringId.Id
		{
			get { return this.Name; }
			set { this.Name = value; }
		}

		string IMasterEntity.DisplayEntity
		{
			get { return EntityName; }
		}
		#endregion 

		/// <summary>
		/// 出力デザイン名
		/// </summary>
		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// デザイン
		/// </summary>
		/// <remarks>
		/// デザイン情報
		/// </remarks>
		public string DesignLayout
		{
			get;
			set;
		}

		/// <summary>
		/// 更新日付
		/// </summary>
		public DateTime UpdateTime
		{
			get;
			set;
		}
		/// <summary>
		/// DesignLayoutプロパティに、指定されたファイルの内容を読み込む
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		public void ReadDesignLayoutFile(string filePath)
		{
			// The whole file is read into DesignLayout without any XML check. Well-formedness is
			// only enforced later, by WriteDesignLayoutFile.
			DesignLayout = System.IO.File.ReadAllText(filePath);
		}

		/// <summary>
		/// DesignLayoutプロパティに指定された内容をファイルに書き込む
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		public void WriteDesignLayoutFile(string filePath)
		{
			XmlDocument xDoc = new XmlDocument();
			// If DesignLayout is not well-formed XML, LoadXml throws before Save is reached, and
			// no file is written.
			xDoc.LoadXml(this.DesignLayout);

			//読み込んだXMLドキュメントを、出力ドキュメントに保存する
			xDoc.Save(filePath);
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
