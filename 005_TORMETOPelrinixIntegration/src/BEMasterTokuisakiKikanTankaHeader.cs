/*
 * Header of a customer period-price master record: code, name, validity period, and registration
 * and update audit fields. The period is stored as IntDate and exposed as int. As in the detail
 * entity, a date that ValidateTool.ValidateIntDate rejects is replaced with IntDate.Empty instead
 * of throwing.
 */
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得意先別期間単価マスターヘッダー用エンティティ
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiKikanTankaHeader : BusinessEntityBase
    {
        #region プロパティ
        /// <summary>得意先別期間単価コード</summary>
        public string TokuisakiKikanTankaCode { get; set; }
        /// <summary>得意先別期間単価名</summary>
        public string TokuisakiKikanTankaMei { get; set; }
        /// <summary>有効期間(開始)</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate { get; set; }
        /// <summary>有効期間(開始)</summary>
        public int YukoKikanKaishi
        {
            get { return (int)YukoKikanKaishiIntDate; }
            // Invalid input does not raise an error; it becomes IntDate.Empty.
            set { YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }
        /// <summary>有効期間(終了)</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }
        /// <summary>有効期間(終了)</summary>
        public int YukoKikanSyuryo
        {
            get { return (int)YukoKikanSyuryoIntDate; }
            // Checked on its own, with no comparison against the start date.
            set { YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }
        /// <summary>登録ユーザー</summary>
        public int TorokuUser { get; set; }
        /// <summary>登録プログラム名</summary>
        public string TorokuProgram { get; set; }
        /// <summary>登録日</summary>
        public DateTime Torokubi  { get; set; }
        /// <summary>更新ユーザー</summary>
        public int KosinUser { get; set; }
        /// <summary>更新プログラム名</summary>
        public string KosinProgram { get; set; }
        /// <summary>更新日</summary>
        public DateTime Kosinbi { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiKikanTankaHeader()
            : base()
        {
            TokuisakiKikanTankaCode = string.Empty;
            TokuisakiKikanTankaMei = string.Empty;
            YukoKikanKaishiIntDate = IntDate.Empty;
            YukoKikanSyuryoIntDate = IntDate.Empty;
            // Both user fields start at 0.
            TorokuUser = 0;
            TorokuProgram = string.Empty;
            // Registration and update times come from separate DateTime.Now calls, so they can
            // differ slightly.
            Torokubi = DateTime.Now;
            KosinUser = 0;
            KosinProgram = string.Empty;
            Kosinbi = DateTime.Now;
        }
    }
}
