/*
 * Holds one lot master record as a serializable entity with plain properties for identifiers,
 * names and audit fields. Two values are stored in richer types, an IntDate for the expiry date
 * and a PermissionType enum for the usage category. Both are marked XmlIgnore, so XML carries the
 * int and short wrappers instead, and their setters convert and check each incoming value. The
 * constructor gives every property a starting value, so a new instance has no null strings.
 */
using System;
using System.Xml.Serialization;

using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// ロットマスタのビジネスエンティティです
    /// </summary>
    [Serializable()]
    public class BEMasterLot : BusinessEntityBase
    {
        #region プロパティ
        #region ClassBEに対応したプロパティ
        public int BEVersion { get; set; }
        public int LotId { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinMei { get; set; }
        public string LotNo { get; set; }
        
        [XmlIgnore()]
        internal IntDate YukoKigenIntDate { get; set; }
        public int YukoKigen
        {
            // The setter never stores a rejected date, so this returns either a date that
            // ValidateIntDate accepted or the int form of IntDate.Empty.
            get { return YukoKigenIntDate; }
            set
            {
                //期限が無効の場合は、空の日付をセットする
                YukoKigenIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }
        
        [XmlIgnore()]
        internal PermissionType ShiyoKubunEnum { get; set; }
        public short ShiyoKubun
        {
            get { return (short)ShiyoKubunEnum; }
            set
            {
                // An undefined value throws and leaves the stored enum unchanged. For example, 99
                // with no matching member raises '99'は使用区分として無効です。
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    ShiyoKubunEnum = (PermissionType)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
            }
        }
        public int TorokuUser { get; set; }
        public string TorokuProgram { get; set; }
        public DateTime Torokubi { get; set; }
        public int KosinUser { get; set; }
        public string KosinProgram { get; set; }
        public DateTime Kosinbi { get; set; }
        #endregion ClassBEに対応したプロパティ
        #endregion プロパティ
        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public BEMasterLot()
        {
            this.BEVersion = 1;
            this.LotId = 0;
            this.SyohinCode = string.Empty;
            this.SyohinMei = string.Empty;
            this.LotNo = string.Empty;
            this.YukoKigenIntDate = IntDate.Empty;
            this.ShiyoKubunEnum = 0;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Both timestamps start at local construction time. XmlSerializer runs this
            // constructor first, so they are overwritten only when the XML supplies them.
            this.Torokubi = DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = DateTime.Now;
        }
        #endregion コンストラクタ
    }
}
