/*
 * Contract for per-application license settings, keyed by an application alias. The alias can be
 * checked for an existing file, resolved to a path, or loaded as an ActivationProduct that Save
 * writes back.
 */
using System.Windows.Forms;
using TORMETO.BaseFramework;

namespace TORMETO.Subscription
{
    public interface ITormetoLicenseConfig
    {
        /// <summary>
        /// 指定したアプリケーション固有のサブスクリプションシステムの設定ファイルが存在するか
        /// </summary>
        /// <param name="targetAppAlias">
        /// 対象のアプリケーションのエイリアス名
        /// </param>
        /// <returns>ファイルが存在する：true、存在しない：false</returns>
        bool Exists(string targetAppAlias);

        string GetLicenseConfigPath(string targetAppAlias);

        ActivationProduct Load(string targetAppAlias);

        /// <summary>
        /// 保存
        /// </summary>
        void Save(ActivationProduct target);
    }
}
