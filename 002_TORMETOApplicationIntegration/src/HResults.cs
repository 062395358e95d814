/*
 * Defines the COM HRESULT success codes S_OK and S_FALSE as integer constants.
 */
namespace TORMETO.ApplicationIntegration
{
    internal static class HResults
    {
        public const int S_OK = 0;
        public const int S_FALSE = 1;
    }
}
