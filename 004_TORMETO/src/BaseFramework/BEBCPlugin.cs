namespace TORMETO.BaseFramework
{
    /// <summary>
    /// DataProxy.xmlのPlugin要素内の情報を扱うエンティティクラスです
    /// </summary>
    public class BEBCPlugin : BusinessEntityBase
    {
        /// <summary>
        /// プラグインタイプ最大バイト数
        /// </summary>
        public const int PluginTypeLength = 20;

        /// <summary>
        /// アセンブリ名称最大バイト数
        /// </summary>
        public const int AssemblyNameLength = 128;

        /// <summary>
        /// タイプ名称最大バイト数
        /// </summary>
        public const int TypeNameLength = 128;

        /// <summary>
        /// プラグイン種類
        /// </summary>
        public string PluginType { get; set; }

        /// <summary>
        /// アセンブリ名称
        /// </summary>
        public string AssemblyName { get; set; }

        /// <summary>
        /// 名称空間を含んだ完全なタイプ名
        /// </summary>
        public string TypeName { get; set; }
    }
}
