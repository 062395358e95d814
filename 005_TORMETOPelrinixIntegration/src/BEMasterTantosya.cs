/*
 * Plain data entity for one staff master row: code, name, department code and update date. All are
 * public read-write properties with defaults set in the constructor.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 担当者マスターデータ用エンティティ
    /// </summary>
    [Serializable]
    public class BEMasterTantosya : BusinessEntityBase
    {
        /// <summary>担当者コード</summary>
        public string TantosyaCode { get; set; }
        /// <summary>担当者名</summary>
        public string TantosyaMei { get; set; }
        /// <summary>部門</summary>
        public string BumonCode { get; set; }
        /// <summary>更新日</summary>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTantosya()
            : base()
        {
            TantosyaCode = string.Empty;
            TantosyaMei = string.Empty;
            // The department code defaults to the string "0", not to an empty string like the code
            // and name.
            BumonCode = "0";
            // Local time at construction.
            Kosinbi = DateTime.Now;
        }
    }
}
