using TORMETO.BaseFramework;
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// セット情報データ
    /// </summary>
    [Serializable()]
    public class BEMasterSeth : BusinessEntityBase
    {
        #region Property
        /// <summary>
        /// セット製品（商品）コード
        /// </summary>
        public Int16 SetSyohinCode { get; set; }

        /// <summary>
        /// セット製品名（品名）
        /// </summary>
        public string SetSyohinMei { get; set; }

        /// <summary>
        /// 明細数
        /// </summary>
        public Int16 Meisaisu { get; set; }

        /// <summary>
        /// 登録ユーザID
        /// </summary>
        public Int32 TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラムID
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// 登録日
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新ユーザID
        /// </summary>
        public Int32 KosinUser { get; set; }

        /// <summary>
        /// 更新プログラムID
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        /// 更新日
        /// </summary>
        public DateTime Kosinbi { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public BEMasterSeth()
        {
            // Meisaisu is a separate count and is not tied to the number of detail rows kept in
            // BEMasterSet.
            this.SetSyohinCode = 0;
            this.SetSyohinMei = string.Empty;
            this.Meisaisu = 0;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Both timestamps default to the creation time, so a record that never sets them still
            // reports that moment rather than an empty date.
            this.Torokubi = DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = DateTime.Now;
        }
        #endregion

    }
}
