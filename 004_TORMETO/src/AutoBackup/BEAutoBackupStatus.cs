using System;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップ設置状況情報。
    /// </summary>
    [Serializable]
    public class BEAutoBackupStatus : BusinessResult
    {
        #region フィールド

        private string m_InvalidMessage;

        #endregion

        #region 公開処理

        /// <summary>
        /// エンティティの妥当性を検査します。
        /// </summary>
        /// <returns>
        /// エンティティが妥当である場合は true。
        /// </returns>
        public bool Validate()
        {
            // The check has no rules, so the message is always null and the result is always true.
            m_InvalidMessage = null;

            return true;
        }

        /// <summary>
        /// 妥当性の検査に失敗する理由を説明する文字列を取得します。
        /// </summary>
        /// <remarks>
        /// 妥当性の検査に成功する場合は <c>null</c> 参照を返します。
        /// </remarks>
        /// <returns>
        /// 妥当性の検査に失敗する理由を説明する文字列。
        /// 失敗する理由が無い場合は <c>null</c> 参照
        /// </returns>
        public string GetInvalidMessage()
        {
            // This is always null, because Validate never sets a message.
            return m_InvalidMessage;
        }

        #endregion
    }
}
