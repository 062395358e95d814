/*
 * Carries internal options for fetching logon information: whether a user with standard
 * permissions may see other users, whether system users are included, and a list that caches
 * system users. Validate always returns true and GetInvalidMessage returns an empty string, so the
 * options themselves are never checked.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ログオン情報取得の条件
	/// </summary>
	public class BECommonLogOnInfoCondition : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>
		/// 標準権限ユーザーが他ユーザーを見ることが可視かどうか
		/// </summary>
		internal Boolean OtherVisibleForNormalUser
		{
			get;
			set;
		}

		/// <summary>
		/// システムユーザーも取得するかどうか
		/// </summary>
		internal Boolean WithSystemUser
		{
			get;
			set;
		}

		/// <summary>
		/// システムユーザーのキャッシュ
		/// </summary>
		internal List<BECommonSystemUser> SystemUsersCache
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
