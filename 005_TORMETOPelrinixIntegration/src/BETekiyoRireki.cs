using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 摘要履歴
    /// </summary>
    [Serializable]
    public class BETekiyoRireki : BusinessEntityBase
    {
        #region 公開プロパティ
        
        /// <summary>
        /// BEバージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo { get; set; }
        #endregion

        #region コンストラクタ
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BETekiyoRireki()
            :base()
        {
            // BEバージョン
            this.BEVersion = 1;   // 初期値設定

            // 摘要
            this.Tekiyo = String.Empty;   // 初期値設定
        }
        #endregion
    }
}
