namespace TORMETO.BaseFramework
{
	using System;
	using TORMETO.BaseFramework.Menu;

	/// <summary>
	/// Enum フィールドのテキストを表すことができます。
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public sealed class EnumFieldTextAttribute : Attribute
	{
		/// <summary>
		/// Enum フィールドのテキストを指定して、
		/// <see cref="EnumFieldTextAttribute"/> クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="text">Enum フィールドのテキスト。</param>
		public EnumFieldTextAttribute(string text)
		{
			// Null is accepted and stored as given.
			Text = text;
		}

		/// <summary>
		/// Enum フィールドのテキストを取得します。
		/// </summary>
		public string Text { get; private set; }
	}
}
