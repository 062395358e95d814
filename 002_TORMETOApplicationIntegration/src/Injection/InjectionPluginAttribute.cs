using System ;

namespace TORMETO.ApplicationIntegration.Injection {

	///<summary>
	/// 常時注入による業務アプリケーションの機能提供プラグインである属性を提供します。
	///</summary>
	[AttributeUsage( AttributeTargets.Class , AllowMultiple = false )]
	internal class InjectionPluginAttribute : Attribute {

		///<summary>
		/// 常時注入による業務アプリケーションの機能提供プラグインである属性を初期化します。
		///</summary>
		///<param name="entityName">エンティティ名。プラグインで使用するエンティティ名を表します。</param>
		///<param name="methodName">メソッド名。プラグインで使用するメソッド名を表します。</param>
		public InjectionPluginAttribute( string entityName , string methodName ) {
			// Both names are stored as given; the logger plugin uses "*" for both, so the values
			// are not checked here.
			this.EntityName = entityName;
			this.MethodName = methodName;
		}

		///<summary>
		/// 注入するエンティティ名を取得します。
		///</summary>
		public string EntityName { get; private set; }

		///<summary>
		/// 注入するメソッド名を取得します。
		///</summary>
		public string MethodName { get; private set; }

		///<summary>
		/// 初期化時にConfigureメソッドが呼ばれる必要があるかどうかを取得または設定します。
		///</summary>
		public bool ConfigureRequired { get; set; }
	}
}
