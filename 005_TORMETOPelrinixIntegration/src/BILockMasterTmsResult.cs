using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System.Xml.Serialization;
 
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// InputDataMasterTms処理をソケット経由で実行した際、指定ファイルに書き出すロック情報と製品情報のクラスです。XmlSerializeされます。
    /// This is the class to output lock information and product information into a specified file when you execute InputDataMasterTms Method via socket. The class is XmlSerialized.
    /// </summary>
    [Serializable]
    [XmlType("BILockResult")]
    public class BILockMasterTmsResult : BILockResultBase
    {
        /// <summary>
        /// BEMasterTmsの配列を保持するプロパティです。
        /// This is the property which holds the arrays of BEMasterTms.
        /// </summary>
        public List<BEMasterTms> ArrayOfBEMasterTms { get; set; }
 
        /// <summary>
        /// BILockMasterTmsResultクラスの新しいインスタンスを初期化します。
        /// This initializes a new instance of the class.
        /// </summary>
        public BILockMasterTmsResult()
            : base()
        {
            // ArrayOfBELock is inherited from the base class, and it is filled here so that both
            // lists always start empty rather than null, and a caller can add locks and records
            // without a null check.
            this.ArrayOfBELock = new List<BELock>();
            // Starting from an empty list means that a result with no master records still
            // serializes with an empty collection instead of leaving the element out.
            this.ArrayOfBEMasterTms = new List<BEMasterTms>();
        }
    }
}
