/*
 * A list of server logins that can tell whether a name is already taken. Names are compared
 * ordinally while ignoring case, so "Admin" matches "ADMIN". An empty list returns false.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// サーバーログインのコレクション
	/// </summary>
	[Serializable]
	public class BEServerLoginCollection : List<BEServerLogin>
	{
		/// <summary> 
		/// 指定の名称が存在するかを調べる。
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public bool ExistsName(string name)
		{
			foreach (var serverLogin in this)
			{
				if (String.Compare(serverLogin.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
