/*
 * A boolean business result that also carries the minimum and maximum data version strings.
 */
using System;

namespace TORMETO.BaseFramework
{
    [Serializable]
    public class BIDataAreaVersionResult : BusinessBoolResult
    {
        public string MinDataVersion { get; set; }
        public string MaxDataVersion { get; set; }
    }
}
