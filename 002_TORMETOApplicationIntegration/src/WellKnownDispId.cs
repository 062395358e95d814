/*
 * Standard COM dispatch IDs marking a collection's default indexer and its enumerator method.
 */
namespace TORMETO.ApplicationIntegration
{
    internal static class WellKnownDispId
    {
        public const int DISPID_VALUE = 0x00000000;
        public const int DISPID_NEWENUM = -4;
    }

}
