/*
 * Lock result carrying BEInputHAC entities, written to XML under the type name BILockResult.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    [Serializable]
    [XmlType("BILockResult")]
    public class BILockInputHACResult : BILockResultBase
    {
        public List<BEInputHAC> ArrayOfBEInputHAC { get; set; }

        public BILockInputHACResult()
        {
            // ArrayOfBELock is inherited; both lists start empty, never null.
            ArrayOfBELock = new List<TORMETO.Pelrinix.BusinessEntity.BELock>();
            ArrayOfBEInputHAC = new List<BEInputHAC>();
        }
    }
}
