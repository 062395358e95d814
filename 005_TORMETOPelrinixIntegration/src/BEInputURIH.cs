using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System.Xml.Serialization;
 
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注伝票ヘッダのクラスです。XmlSerializeされます。
    /// This is the class of order form header. The class is XmlSerialized.
    /// </summary>
    [Serializable]
    public class BEInputURIH : BusinessEntityBase
    {
        /// <summary>
        /// I．受注（見積）No を取得・設定します。この値に１以上がセットされている場合は修正扱いになります。
        /// I． order(estimate) No. This acquires and sets the value. If one or more numeric values is set, it will be handled as a revise.
        /// </summary>
        public int Id { get; set; }
 
        /// <summary>
        /// 消費税計算 Enum型です。
        /// This is the Enum type of the consumption tax calculation.
        /// </summary>
        [XmlIgnore()]
        internal FractionRoundType ZeiKeisanEnum { get; set; }
        /// <summary>
        /// ２．消費税計算を取得・設定します。
        /// This acquires and sets 2.consumption tax calculation.
        /// </summary>
        public short ZeiKeisan
        {
            get
            {
                return (short)this.ZeiKeisanEnum;
            }
            set
            {
                // The same rule applies here: only codes defined in FractionRoundType are
                // accepted, so ZeiKeisanEnum can never hold an out-of-range value.
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    this.ZeiKeisanEnum = (FractionRoundType)value;
                }
                else
                {
                    // A bad code stops deserialization or assignment with this exception, and the
                    // previous value is left unchanged.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税計算"));
                }
            }
        }
 
        /// <summary>
        /// 出荷日 数値型IntDateです。
        /// This is the numeric type IntDate of the shipping date.
        /// </summary>
        [XmlIgnore()]
        internal IntDate SyukabiIntDate { get; set; }
        /// <summary>
        /// ３．出荷日を取得・設定します。
        /// This acquires and sets 3.shipping date.
        /// </summary>
        public int Syukabi
        {
            get
            {
                return (int)this.SyukabiIntDate;
            }
            set
            {
                // An invalid date is not rejected; it is stored quietly as IntDate.Empty instead
                // of throwing, which differs from the coded fields, so a bad shipping date is easy
                // to miss.
                this.SyukabiIntDate = (ValidateTool.ValidateIntDate((IntDate)value)) ? (IntDate)value : IntDate.Empty;
            }
        }
 
        /// <summary>
        /// ４．伝票番号を取得・設定します。
        /// This acquires and sets 4.slip number.
        /// </summary>
        public int DenpyoNo { get; set; }
        /// <summary>
        /// ５．出荷先コードを取得・設定します。
        /// This acquires and sets 5.shipment destination code.
        /// </summary>
        public string SyukasakiCode { get; set; }
        /// <summary>
        /// ６．相手先ＩＤを取得・設定します。
        /// This acquires and sets 6.customer Id.
        /// </summary>
        public int AitesakiId { get; set; }
        /// <summary>
        /// ７．出荷先名１を取得・設定します。
        /// This acquires and sets 7.shipment destination name1.
        /// </summary>
        public string SyukasakiMei1 { get; set; }
        /// <summary>
        /// ８．出荷先名２を取得・設定します。
        /// This acquires and sets 8.shipment destination name2.
        /// </summary>
        public string SyukasakiMei2 { get; set; }
        /// <summary>
        /// ９．住所１を取得・設定します。
        /// This acquires and sets 9.address1.
        /// </summary>
        public string Jyusyo1 { get; set; }
        /// <summary>
        /// １０．住所２を取得・設定します。
        /// This acquires and sets 10.address2.
        /// </summary>
        public string Jyusyo2 { get; set; }
        /// <summary>
        /// １１．郵便番号を取得・設定します。
        /// This acquires and sets 11.zip code.
        /// </summary>
        public string YubinBango { get; set; }
        /// <summary>
        /// １２．電話番号を取得・設定します。
        /// This acquires and sets 12.phone Number.
        /// </summary>
        public string TelNo { get; set; }
        /// <summary>
        /// １３．ＦＡＸを取得・設定します。
        /// This acquires and sets 13.fax.
        /// </summary>
        public string FAXNo { get; set; }
        /// <summary>
        /// １４．敬称を取得・設定します。
        /// This acquires and sets 14.honorific title.
        /// </summary>
        public string Keisyo { get; set; }
        /// <summary>
        /// １５．メールアドレスを取得・設定します。
        /// This acquires and sets 15.mail address.
        /// </summary>
        public string MailAddress { get; set; }
        /// <summary>
        /// １６．先方担当者を取得・設定します。
        /// This acquires and sets 16.other person in charge.
        /// </summary>
        public int SenpoTantosyaId { get; set; }
        /// <summary>
        /// １７．先方担当者名を取得・設定します。
        /// This acquires and sets 17.other person in charge name.
        /// </summary>
        public string SenpoTantosyaMei { get; set; }
        /// <summary>
        /// １８．部門コードを取得・設定します。
        /// This acquires and sets 18.division code.
        /// </summary>
        public string BumonCode { get; set; }
        /// <summary>
        /// １９．部門名を取得・設定します。
        /// This acquires and sets 19.division name.
        /// </summary>
        public string BumonMei { get; set; }
        /// <summary>
        /// ２０．部門倉庫を取得・設定します。
        /// This acquires and sets 20.division Warehouse.
        /// </summary>
        public string BumonSoko { get; set; }
        /// <summary>
        /// ２１．担当者コードを取得・設定します。
        /// This acquires and sets 21.person in charge code.
        /// </summary>
        public string TantosyaCode { get; set; }
        /// <summary>
        /// ２２．担当者名を取得・設定します。
        /// This acquires and sets 22.person in charge name.
        /// </summary>
        public string TantosyaMei { get; set; }
        /// <summary>
        /// ２３．PJコードを取得・設定します。
        /// This acquires and sets 23.PJCode.
        /// </summary>
        public string ProCode { get; set; }
        /// <summary>
        /// ２４．PJ名を取得・設定します。
        /// This acquires and sets 24.PJname.
        /// </summary>
        public string ProMei { get; set; }
 
        /// <summary>
        /// データ区分 Enum型です。
        /// This is the Enum type of the data classification.
        /// </summary>
        [XmlIgnore()]
        internal UriDkbn SyukaDataKubunEnum { get; set; }
        /// <summary>
        /// ２５．データ区分を取得・設定します。
        /// This acquires and sets 25.data classification.
        /// </summary>
        public short SyukaDataKubun
        {
            get
            {
                return (short)this.SyukaDataKubunEnum;
            }
            set
            {
                // Only codes defined in UriDkbn are accepted; any other short value throws and
                // leaves SyukaDataKubunEnum as it was.
                if (Enum.IsDefined(typeof(UriDkbn), (int)value))
                {
                    this.SyukaDataKubunEnum = (UriDkbn)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "データ区分"));
                }
            }
        }
 
        /// <summary>
        /// ２６．起票者を取得・設定します。
        /// This acquires and sets 26.drawee.
        /// </summary>
        public int TorokuUser { get; set; }
        /// <summary>
        /// ２７．起票プログラムを取得・設定します。
        /// This acquires and sets 27.draw up program.
        /// </summary>
        public string TorokuProgram { get; set; }
        /// <summary>
        /// ２８．起票日を取得・設定します。
        /// This acquires and sets 28.drawee date.
        /// </summary>
        public DateTime Torokubi { get; set; }
        /// <summary>
        /// ２９．更新者を取得・設定します。
        /// This acquires and sets 29.update user.
        /// </summary>
        public int KosinUser { get; set; }
        /// <summary>
        /// ３０．更新プログラムを取得・設定します。
        /// This acquires and sets 30.update program.
        /// </summary>
        public string KosinProgram { get; set; }
        /// <summary>
        /// ３１．更新日を取得・設定します。
        /// This acquires and sets 31.update day.
        /// </summary>
        public DateTime Kosinbi { get; set; }
        /// <summary>
        /// ３２．予備Short１を取得・設定します。
        /// This acquires and sets 32.spare Short 1.
        /// </summary>
        public short YobiShort1 { get; set; }
        /// <summary>
        /// ３３．予備Short２を取得・設定します。
        /// This acquires and sets 33.spare Short 2.
        /// </summary>
        public short YobiShort2 { get; set; }
        /// <summary>
        /// ３４．予備Short３を取得・設定します。
        /// This acquires and sets 34.spare Short 3.
        /// </summary>
        public short YobiShort3 { get; set; }
        /// <summary>
        /// ３５．予備Int１を取得・設定します。
        /// This acquires and sets 35.spare Int 1.
        /// </summary>
        public int YobiInt1 { get; set; }
        /// <summary>
        /// ３６．予備Int２を取得・設定します。
        /// This acquires and sets 36.spare Int 2.
        /// </summary>
        public int YobiInt2 { get; set; }
        /// <summary>
        /// ３７．予備Decimal１を取得・設定します。
        /// This acquires and sets 37.spare Decimal 1.
        /// </summary>
        public decimal YobiDecimal1 { get; set; }
        /// <summary>
        /// ３８．予備Decimal２を取得・設定します。
        /// This acquires and sets 38.spare Decimal 2.
        /// </summary>
        public decimal YobiDecimal2 { get; set; }
        /// <summary>
        /// ３９．予備Decimal３を取得・設定します。
        /// This acquires and sets 39.spare Decimal 3.
        /// </summary>
        public decimal YobiDecimal3 { get; set; }
        /// <summary>
        /// ４０．予備String１を取得・設定します。
        /// This acquires and sets 40.spare String 1.
        /// </summary>
        public string YobiString1 { get; set; }
        /// <summary>
        /// ４１．予備String２を取得・設定します。
        /// This acquires and sets 41.spare String 2.
        /// </summary>
        public string YobiString2 { get; set; }
        /// <summary>
        /// ４２．予備String３を取得・設定します。
        /// This acquires and sets 42.spare String 3.
        /// </summary>
        public string YobiString3 { get; set; }
 
        /// <summary>
        /// 承認フラグ Enum型です。
        /// This is the Enum type of the approval flag.
        /// </summary>
        [XmlIgnore()]
        internal ApprovalType SyoninFlagEnum { get; set; }
        /// <summary>
        /// ４３．承認フラグを取得・設定します。
        /// This acquires and sets 43.approval flag.
        /// </summary>
        public short SyoninFlag
        {
            get
            {
                return (short)this.SyoninFlagEnum;
            }
            set
            {
                // Only codes defined in ApprovalType are accepted; any other short value throws
                // and leaves SyoninFlagEnum as it was.
                if (Enum.IsDefined(typeof(ApprovalType), (int)value))
                {
                    this.SyoninFlagEnum = (ApprovalType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "承認フラグ"));
                }
            }
        }
        /// <summary>
        /// ４４．承認者を取得・設定します。
        /// This acquires and sets 44.approving officer.
        /// </summary>
        public int SyoninUser { get; set; }
 
        /// <summary>
        /// 承認日 数値型IntDateです。
        /// It is the numeric type IntDate of the approval day.
        /// </summary>
        [XmlIgnore()]
        internal IntDate SyoninbiIntDate { get; set; }
        /// <summary>
        /// ４５．承認日を取得・設定します。
        /// This acquires and sets 45.approval day.
        /// </summary>
        public int Syoninbi
        {
            get
            {
                return (int)this.SyoninbiIntDate;
            }
            set
            {
                // An invalid approval date becomes IntDate.Empty instead of raising an error.
                this.SyoninbiIntDate = (ValidateTool.ValidateIntDate((IntDate)value)) ? (IntDate)value : IntDate.Empty;
            }
        }
 
        /// <summary>
        /// BEInputURIHクラスの新しいインスタンスを初期化します。
        /// This initializes a new instance of the BEInputURIH class.
        /// </summary>
        public BEInputURIH()
            : base()
        {
            // An Id of 0 marks a new slip, because only a value of 1 or more is handled as a
            // revision.
            this.Id = (int)0;
            // By default tax is calculated with the Round fraction rule until the caller supplies
            // ZeiKeisan.
            this.ZeiKeisanEnum = FractionRoundType.RoundOff;//四捨五入
            this.DenpyoNo = (int)0;
            this.AitesakiId = (int)0;
            // SyukasakiCode is not initialized here and stays null, unlike the other string
            // fields, which start as empty strings.
            this.SyukasakiMei1 = string.Empty;
            this.SyukasakiMei2 = string.Empty;
            this.Jyusyo1 = string.Empty;
            this.Jyusyo2 = string.Empty;
            this.YubinBango = string.Empty;
            this.TelNo = string.Empty;
            this.FAXNo = string.Empty;
            this.Keisyo = string.Empty;
            this.MailAddress = string.Empty;
            this.SenpoTantosyaId = (int)0;
            this.SenpoTantosyaMei = string.Empty;
            this.BumonCode = string.Empty;
            this.BumonMei = string.Empty;
            this.BumonSoko = string.Empty;
            this.TantosyaCode = string.Empty;
            this.TantosyaMei = string.Empty;
            this.ProCode = string.Empty;
            this.ProMei = string.Empty;
            // The data classification starts as General.
            this.SyukaDataKubunEnum = UriDkbn.General;//一般
            this.TorokuUser = (int)0;
            this.TorokuProgram = string.Empty;
            // Both timestamps are taken when the object is constructed, so two calls to
            // DateTime.Now can give slightly different values, and deserialization overwrites them
            // when the XML supplies them.
            this.Torokubi = DateTime.Now;
            this.KosinUser = (int)0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = DateTime.Now;
            this.YobiShort1 = (short)0;
            this.YobiShort2 = (short)0;
            this.YobiShort3 = (short)0;
            this.YobiInt1 = (int)0;
            this.YobiInt2 = (int)0;
            this.YobiDecimal1 = 0;
            this.YobiDecimal2 = 0;
            this.YobiDecimal3 = 0;
            this.YobiString1 = string.Empty;
            this.YobiString2 = string.Empty;
            this.YobiString3 = string.Empty;
            // Approval starts as Undefined, with no approver and an empty approval date.
            this.SyoninFlagEnum = ApprovalType.UnApproved;//未決
            this.SyoninUser = (int)0;
            this.SyoninbiIntDate = IntDate.Empty;
        }
    }
}
