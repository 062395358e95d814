using System;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Remoting
{
#pragma warning disable CS1573
	/// <summary>
	/// AppIdentity チェック対象を宣言する属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
	public class AppIdentityValidationAttribute : Attribute
	{
		/// <summary>
		/// エンティティ名
		/// </summary>
		public string EntityName { get; private set; }

		/// <summary>
		/// チェック対象の動詞名
		/// </summary>
		public string Verb { get; set; }

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="entityName">チェック対象のエンティティ名</param>
		public AppIdentityValidationAttribute(string entityName)
		{
			EntityName = entityName;
		}
	}
}
