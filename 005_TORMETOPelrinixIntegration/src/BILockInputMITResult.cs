/*
 * Holds lock results for BEInputMIT records under the XML type name BILockResult, and creates both
 * lists empty so callers can add to them at once.
 */
namespace TORMETO.Pelrinix.Integration
{
    [System.Serializable]
    [System.Xml.Serialization.XmlType("BILockResult")]
    public class BILockInputMITResult : BILockResultBase
    {
        public System.Collections.Generic.List<BEInputMIT> ArrayOfBEInputMIT { get; set; }

        public BILockInputMITResult()
        {
            this.ArrayOfBELock = new System.Collections.Generic.List<TORMETO.Pelrinix.BusinessEntity.BELock>();
            this.ArrayOfBEInputMIT = new System.Collections.Generic.List<BEInputMIT>();
        }
    }
}
