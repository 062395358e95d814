// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 連携用の定数
    /// </summary>
    public static class IntegrationConst
    {
        /// <summary>
        /// 連携エンティティのバージョン 2
        /// </summary>
        public const int BE_VERSION_2 = 2;
    }
}
