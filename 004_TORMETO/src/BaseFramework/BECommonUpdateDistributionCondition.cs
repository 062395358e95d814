/*
 * Carries the search conditions for distribution records: an application ID, an alias, an install
 * mode, an updater type and a list of module names. Validate and GetInvalidMessage have the same
 * shape as in the distribution entity, but no field rules are applied.
 */
using System.Collections.Generic;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    ///     更新プログラム配布情報検索条件ビジネスエンティティクラス。<br /> 
    /// </summary>
    /// <remarks>
    ///     更新プログラム配布情報の検索条件を保持するクラスです。<br/>
    /// </remarks>
    public class BECommonUpdateDistributionCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// アプリケーション識別ID。
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// アプリケーション別名。
        /// </summary>
        public string AppAlias { get; set; }

        /// <summary>
        /// モジュール名。
        /// </summary>
        public List<string> Module { get; set; }

        /// <summary>
        /// インストールモード。
        /// </summary>
        public string InstallMode { get; set; }

        /// <summary>
        /// アップデータ処理タイプ。
        /// </summary>
        public UpdateProgramType UpdateProgramType { get; set; }


        /// <summary>不正プロパティメッセージ。</summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BECommonUpdateDistributionCondition()
        {
            // Module starts as an empty list rather than null, so callers can add module names to
            // it directly.
            this.Module = new List<string>();
        }



        /// <summary>不正なプロパティが存在する場合、<see cref="Validate"/> の実行により設定される不正プロパティメッセージを取得します。</summary>
        /// <returns>不正プロパティメッセージ。</returns>
        public string GetInvalidMessage()
        {
            // Holds the empty string from the field initializer, and Validate resets it to empty.
            return this.m_InvalidMessage;
        }

        /// <summary>インスタンスの値を検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        public bool Validate()
        {
            // No field rule appends to message, so the length check below finds it empty and true
            // is returned.
            var message = new StringBuilder();
            this.m_InvalidMessage = string.Empty;
            if (0 < message.Length)
            {
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }
    }
}
