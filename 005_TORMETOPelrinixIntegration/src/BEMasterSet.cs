/*
 * Groups one set header with its detail rows and a version number for exchange.
 */
using TORMETO.BaseFramework;
using System;
using System.Collections.Generic;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// セット品情報取得データ
    /// </summary>
    [Serializable()]
    public class BEMasterSet : BusinessEntityBase
    {
        #region Property
        /// <summary>
        /// BE構成バージョン
        /// </summary>
        public Int32 BEVersion { get; set; }

        /// <summary>
        /// セット情報
        /// </summary>
        public BEMasterSeth MasterSeth { get; set; }

        /// <summary>
        /// セット明細情報リスト
        /// </summary>
        public List<BEMasterSetd> MasterSetdList
        {
            // Only a getter is exposed, so callers add or remove details on the same list rather
            // than replacing it.
            get { return this.m_MasterSetdList; }
        }
        private readonly List<BEMasterSetd> m_MasterSetdList = new List<BEMasterSetd>();
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public BEMasterSet()
        {
            this.MasterSeth = new BEMasterSeth();
            // New instances start with a header object and version 1.
            this.BEVersion = 1;
        }
        #endregion

    }
}
