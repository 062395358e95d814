// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
namespace TORMETO.Pelrinix.Tools
{
    /// <summary>
    /// 不正値メッセージの書式
    /// </summary>
    public static class InvalidValueMessage
    {
        /// <summary>
        /// 列挙値の不正。{0}: 指定値、{1}: 項目名
        /// </summary>
        public const string INVALID_ENUM_VALUE_FORMAT = "'{0}'は{1}として無効な値です。";
    }
}
