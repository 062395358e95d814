/*
 * Carries one row of a lot search result: identifiers, stock quantities and two dates. The expiry
 * date and last arrival date are stored as IntDate values, hidden from XML and exposed through int
 * wrappers whose setters replace any date ValidateIntDate rejects with IntDate.Empty. The quantity
 * decimal-place setting is stored as a Digit enum and exposed as a short that rejects undefined
 * values. The constructor zeroes every stored value.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>ロット情報検索のビジネスエンティティ</summary>
    [Serializable()]
    public class BESakuinLot : TORMETO.BaseFramework.BusinessEntityBase
    {
        /// <summary>ビジネスエンティティのバージョンを取得・設定する。</summary>
        public int BEVersion { get; set; }
        /// <summary>ロットＩＤを取得・設定する。</summary>
        public int LotId { get; set; }
        /// <summary>ロットＮｏを取得・設定する。</summary>
        public string LotNo { get; set; }

        /// <summary>有効期限を取得・設定するために使用される整数値。</summary>
        [XmlIgnore()]
        public TORMETO.BaseFramework.IntDate YukoKigenIntDate { get; set; }
        /// <summary>有効期限を取得・設定する。</summary>
        public int YukoKigen
        {
            // IntDate converts to int on return. Because the setter filters values, this always
            // reflects either an accepted date or IntDate.Empty.
            get { return YukoKigenIntDate; }
            set
            {
                //期限が無効の場合は、空の日付をセットする
                YukoKigenIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }
        /// <summary>現在庫数を取得・設定する。</summary>
        public decimal GenZaikosu { get; set; }
        /// <summary>受注残数を取得・設定する。</summary>
        public decimal JuchuZansu { get; set; }
        /// <summary>有効在庫数を取得・設定する。</summary>
        public decimal YukoZaikosu { get; set; }
        /// <summary>仮出荷残数を取得・設定する。</summary>
        public decimal KariSyukaZansu { get; set; }

        /// <summary>最終入荷日を取得・設定するために使用される整数値。</summary>
        [XmlIgnore()]
        public TORMETO.BaseFramework.IntDate SaisyuNyukabiIntDate { get; set; }
        /// <summary>最終入荷日を取得・設定する。</summary>
        public int SaisyuNyukabi
        {
            get
            {
                return SaisyuNyukabiIntDate;
            }
            set
            {
                // This applies the same rule as YukoKigen: a date that ValidateIntDate rejects is
                // stored as IntDate.Empty rather than raising an error.
                SaisyuNyukabiIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }

        /// <summary>数量小数桁(Enum)</summary>
        [XmlIgnore()]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>数量小数桁を取得・設定する。</summary>
        public short SuryoKeta
        {
            get { return (short)SuryoKetaEnum; }
            set
            {
                // Only defined Digit members are stored. For example, 99 with no matching member
                // throws '99'は数量小数桁として無効です。 and leaves the previous value.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    SuryoKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
            }
        }

        /// <summary>コンストラクタ</summary>
        public BESakuinLot()
        {
            this.BEVersion = 1;
            this.LotId = 0;
            this.LotNo = string.Empty;
            this.YukoKigenIntDate = IntDate.Empty;
            this.GenZaikosu = decimal.Zero;
            this.JuchuZansu = decimal.Zero;
            this.YukoZaikosu = decimal.Zero;
            this.KariSyukaZansu = decimal.Zero;
            this.SaisyuNyukabiIntDate = IntDate.Empty;
            // This assigns the enum directly and bypasses the SuryoKeta check, so the starting
            // value is whatever Digit member, if any, has the value 0.
            this.SuryoKetaEnum = 0;
        }
    }
}
