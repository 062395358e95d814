/*
 * Holds the application ID "Mn" and a settable Edition, null until assigned.
 */
namespace TORMETO.BaseFramework.MyNumber
{
    public static class MyNumberDef
    {
        public const string AppId = "Mn";

        public static string Edition;
    }
}
