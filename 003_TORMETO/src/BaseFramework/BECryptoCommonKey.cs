/*
 * Serializable holder for a symmetric cipher setup: algorithm name, key and block sizes, and key
 * and IV as strings.
 */
namespace TORMETO.BaseFramework
{
    using System;

    [Serializable()]
    public class BECryptoCommonKey
    {
        public String Algorithm { get; set; }

        public Int32 KeySize { get; set; }

        public Int32 BlockSize { get; set; }

        public String Key { get; set; }

        public String IV { get; set; }
    }
}
