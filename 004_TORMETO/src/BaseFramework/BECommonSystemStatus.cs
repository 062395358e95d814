using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// アプリケーションシステムステータスを表現するビジネスエンティティクラスです。
	/// </summary>
	[Serializable]
	public class BECommonSystemStatus : BusinessEntityBase, IBusinessEntityBase
	{
		#region パブリックプロパティ

		/// <summary>
		/// アプリケーション略称を取得／設定する
		/// </summary>
		/// <remarks>基本データ領域のアプリケーション略称</remarks>
		public string AppAlias{ get; set; }

		/// <summary>
		/// 通常データ領域のパスが必須フラグかどうか
		/// </summary>
		public bool DefaultDataPathRequired { get; set; }

		/// <summary>
		/// システム管理者のみ利用可能かどうか
		/// </summary>
		public bool SystemAdminOnlyTarget { get; set; }
		#endregion

		#region IBusinessEntityBase の実装

        /// <summary>
        /// エンティティの妥当性を評価する
        /// </summary>
        /// <returns>妥当性を満たした場合は true を返す</returns>
        public bool Validate()
        {
            // This entity never reports itself invalid.
            return true;
        }

        /// <summary>
        /// エンティティの評価結果に関するメッセージを取得する
        /// </summary>
        /// <returns>メッセージ</returns>
        public string GetInvalidMessage()
        {
            return string.Empty;
        }
		#endregion
	}
}
