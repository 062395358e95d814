/*
 * Serializable business entity holding a header ID and a fusen string; the constructor gives both
 * explicit starting values instead of leaving the string null.
 */
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// BusinessEntity 発注残消込コメント 
    /// </summary>
    [Serializable]
    public class BEInputSYKC : TORMETO.BaseFramework.BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// ヘッダID
        /// </summary>
        public int HeaderId { get; set; }

        /// <summary>
        /// 付箋文字列
        /// </summary>
        public string FusenString { get; set; }

        #endregion

        #region 初期化

        /// <summary>
        /// 初期化。
        /// </summary>
        public BEInputSYKC()
            : base()
        {
            this.HeaderId = 0;

            // Starting as an empty string means readers of FusenString see null only if a caller
            // assigns null.
            this.FusenString = string.Empty;
        }

        #endregion
    }
}
