/*
 * Lock result serialized under the XML type name BILockResult; it starts with empty lock and
 * BEInputSKN lists.
 */
using TORMETO.Pelrinix.BusinessEntity;
namespace TORMETO.Pelrinix.Integration
{
	using System;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	
	[XmlType("BILockResult")]
	[Serializable]
	public class BILockInputSKNResult : BILockResultBase
	{
		public List<BEInputSKN> ArrayOfBEInputSKN { get; set; }
		
		public BILockInputSKNResult() : base()
		{
			ArrayOfBELock = new List<BELock>();
			ArrayOfBEInputSKN = new List<BEInputSKN>();
		}
	}
}
