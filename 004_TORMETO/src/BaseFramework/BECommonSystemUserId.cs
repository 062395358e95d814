using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ログイン管理情報取得条件クラスを表します。
	/// </summary>
	[Serializable]
	public class BECommonSystemUserId : BusinessEntityBase
	{
		/// <summary> ユーザーIDを取得し設定します。 </summary>
		[ToStringParameter]
		public string UserId { get; set; }
		/// <summary> パスワードソルトを取得し設定します。 </summary>
		[ToStringParameter]
		public byte[] Salt { get; set; }
		/// <summary> 新パスワードが必須か否かを取得し設定します。 </summary>
		public bool NewPasswordRequired { get; set; }
		/// <summary> パスワードの有効期間を取得し設定します。 </summary>
		public TimeSpan ValidPasswordSpan { get; set; }
	}
}
