namespace TORMETO.BaseFramework
{
	/// <summary>
	/// 使用可能DataArea識別定義
	/// </summary>
	public enum AvailableDataAreaTarget
	{
		/// <summary>定義無しは全てを対象とする</summary>
		All, 
		/// <summary>ログインした会社のみ</summary>
		SpecificCompany, 
		/// <summary>ログインしたDataAreaのみ</summary>
		SpecificDataArea 
	};
}
