using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// バージョン情報を表現するビジネスエンティティクラスです。
	/// </summary>
	[Serializable]
	public class BECommonSystemVersion : BusinessEntityBase, IBusinessEntityBase
	{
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
