/*
 * Holds CheckExist, a query parameter name, as its only constant.
 */
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>照会条件等のパラメーター定数の定義クラス</summary>
    internal static class Parameter
    {
		public const string CheckExist = "CheckExist";
    }
}
