/*
 * Serializable record of one add-in's deployment state; AddinDeploySettings fills it from one
 * settings section per add-in and writes it back there.
 */
namespace TORMETO.BaseFramework
{
    using System;

    /// <summary>
    /// アドインの管理情報を取り扱います。
    /// </summary>
    [Serializable]
    public class AddinDeployItem : BusinessEntityBase
    {
        /// <summary>
        /// アドインIDを取得、または設定します。
        /// </summary>
        [ToStringParameter]
        public String AddinId { get; set; }

        [ToStringParameter]
        public String DataVersion { get; set; }

        /// <summary>
        /// Stored as text; missing or unparsable text loads as 0.
        /// </summary>
        public Int64 PackageSize { get; set; }

        public String PackageHash { get; set; }

        /// <summary>
        /// アドインの処理状態を取得、または設定します。
        /// </summary>
        [ToStringParameter]
        public AddinDeployStatus DeployStatus { get; set; }
    }
}
