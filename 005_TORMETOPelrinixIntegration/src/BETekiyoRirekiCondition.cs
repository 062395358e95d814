/*
 * Serves as a search condition that carries no criteria. Validate always passes, so
 * GetInvalidMessage always returns an empty string.
 */
using System;

using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 摘要履歴条件
    /// </summary>
    [Serializable]
    public class BETekiyoRirekiCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// Stays empty because this class never assigns it.
        /// </summary>
        private string m_InvalidMessage = String.Empty;         // バリデーションエラー時のメッセージ

        #region コンストラクタ
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BETekiyoRirekiCondition()
            : base()
        {
        }
        #endregion

        #region バリデーション

        /// <summary>
        /// バリデーションエラー時のメッセージを取得する
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        /// <summary>
        /// バリデーション
        /// </summary>
        /// <returns>妥当な場合 true、妥当でない場合 false</returns>
        public bool Validate()
        {
            // Accepts every instance, since there is nothing to check.
            return true;
        }
        #endregion
    }
}
