/*
 * Holds one unit-price master record as a serializable entity: a version number, one header object
 * and a list of detail rows, all created by the constructor so none of them starts out null.
 */
using System;
using System.Collections.Generic;

using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 単位単価マスタのBusinessEntityです
    /// </summary>
    [Serializable]
    public class BEMasterTaniTanka : BusinessEntityBase
    {
        #region　メンバ変数

        /// <summary>
        /// Readonly and exposed only through a get-only property, so callers and XML
        /// deserialization add rows to this one list rather than replacing it.
        /// </summary>
        private readonly List<BEMasterTaniTankaDetail> m_MasterTaniTankaDetailList;
        #endregion

        #region　プロパティ

        /// <summary>
        /// BEのバージョンを取得/設定する
        /// </summary>
        public int BEVersion
        {
            get;
            set;
        }

        /// <summary>
        /// 単位単価マスタのヘッダー情報を取得する
        /// </summary>        
        public BEMasterTaniTankaHeader MasterTaniTankaHeader
        {
            get;
            set;
        }

        /// <summary>
        /// 単位単価マスタの詳細情報を取得する
        /// </summary>        
        public List<BEMasterTaniTankaDetail> MasterTaniTankaDetailList
        {
            get
            {
                return this.m_MasterTaniTankaDetailList;
            }
        }


        #endregion

        #region　コンストラクタ
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>        
        public BEMasterTaniTanka()
        {
            // New instances start at version 1; the public setter lets callers change it
            // afterwards.
            this.BEVersion = 1;
            this.MasterTaniTankaHeader = new BEMasterTaniTankaHeader();
            this.m_MasterTaniTankaDetailList =
                new List<BEMasterTaniTankaDetail>();
        }
        #endregion
    }
}
