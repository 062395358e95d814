namespace TORMETO.BaseFramework
{
    /// <summary>
    /// Entity 直列化クラスのファクトリクラスです。
    /// </summary>
    public static class EntitySerializerFactory
    {
        /// <summary>
        /// Entity 直列化を行うオブジェクトを作成します。
        /// </summary>
        /// <returns>Entity 直列化を行うオブジェクト</returns>
        public static EntitySerializer Create()
        {
            // Each call returns a new instance, so callers never share formatter state.
            // BinaryFormatter is the only format offered.
            return new EntitySerializer_BinaryFormatter();
        }
    }
}
