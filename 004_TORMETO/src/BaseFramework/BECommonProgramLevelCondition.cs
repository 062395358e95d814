/*
 * Holds search criteria for program levels: an optional level number, lists of program IDs and
 * permission types, and a WithoutPerms flag. The constructor starts both lists empty, so a new
 * condition has no list entries and callers can add to the lists without creating them. Validate
 * always returns true.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// 処理レベルを条件とするクラス。
	/// </summary>
	[Serializable]
	public class BECommonProgramLevelCondition : BusinessEntityBase, IBusinessEntityBase
	{
		public BECommonProgramLevelCondition()
		{
			this.ProgramIdList = new List<String>();
			this.PermTypeList = new List<String>();
		}

		/// <summary>
		/// Level 取得/設定プロパティ
		/// </summary>
		public Nullable<Int32> Level
		{
			get;
			set;
		}

		/// <summary>
		/// ProgramIdList 取得/設定プロパティ
		/// </summary>
		public List<String> ProgramIdList
		{
			get;
			set;
		}

		/// <summary>
		/// PermTypeList 取得/設定プロパティ
		/// </summary>
		public List<String> PermTypeList
		{
			get;
			set;
		}

		/// <summary>
		/// WithoutPerms 取得/設定プロパティ
		/// </summary>
		public Boolean WithoutPerms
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
