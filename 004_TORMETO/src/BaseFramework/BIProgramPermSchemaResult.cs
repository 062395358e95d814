using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// 処理の権限スキーマ取得メソッドの処理結果
	/// </summary>
	[Serializable]
	public class BIProgramPermSchemaResult : BusinessResult
	{
		/// <summary>
		/// 権限の一覧
		/// </summary>
		public List<BECommonPermType> PermTypes
		{
			// Both lists are left null unless they are assigned.
			get;
			set;
		}

		/// <summary>
		/// 処理の権限スキーマ
		/// </summary>
		public List<BECommonProgramPermSchema> PermSchemas
		{
			get;
			set;
		}
	}

}
