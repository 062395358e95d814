/*
 * Holds one product-master record for XML exchange, keeping plain text, decimal, integer and date
 * values alongside coded settings. Each coded setting is stored in an internal enum-typed property
 * that the serializer skips. A public short property exposes it as a number, and its setter checks
 * the number against the enum before storing, so a bad value in an incoming document fails instead
 * of being kept. The two validity-period fields are softer: an invalid date becomes IntDate.Empty
 * rather than an error. The constructor fills every field with a default and creates the unit list
 * this record owns.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// TORMETO.Pelrinix.BusinessEntity.MasterBE_商品マスタ
    /// </summary>
    [Serializable]
    public class BEMasterSms : BusinessEntityBase
    {
        /// <summary>
        /// BEのバージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// 商品名2
        /// </summary>
        public string SyohinMei2 { get; set; }

        /// <summary>
        /// 商品コード2
        /// </summary>
        public string SyohinCode2 { get; set; }

        /// <summary>
        /// 商品コード3
        /// </summary>
        public string SyohinCode3 { get; set; }

        /// <summary>
        /// 商品区分1
        /// </summary>
        public string SyohinKubun1 { get; set; }

        /// <summary>
        /// 商品区分2
        /// </summary>
        public string SyohinKubun2 { get; set; }

        /// <summary>
        /// 商品区分3
        /// </summary>
        public string SyohinKubun3 { get; set; }

        /// <summary>
        /// 商品区分4
        /// </summary>
        public string SyohinKubun4 { get; set; }

        /// <summary>
        /// 商品区分5
        /// </summary>
        public string SyohinKubun5 { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu { get; set; }

        /// <summary>
        /// 企画型番
        /// </summary>
        public string KikakuKataban { get; set; }

        /// <summary>
        /// 色
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Size
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// Sokoコード
        /// </summary>
        public string SokoCode { get; set; }

        /// <summary>
        /// 主仕入先
        /// </summary>
        public string SyuShiresaki { get; set; }

        /// <summary>
        /// 標準価格
        /// </summary>
        public decimal HyojunKakaku { get; set; }

        /// <summary>
        /// 原価
        /// </summary>
        public decimal Genka { get; set; }

        /// <summary>
        /// 売価1
        /// </summary>
        public decimal Baika1 { get; set; }

        /// <summary>
        /// 売価2
        /// </summary>
        public decimal Baika2 { get; set; }

        /// <summary>
        /// 売価3
        /// </summary>
        public decimal Baika3 { get; set; }

        /// <summary>
        /// 売価4
        /// </summary>
        public decimal Baika4 { get; set; }

        /// <summary>
        /// 売価5
        /// </summary>
        public decimal Baika5 { get; set; }

        /// <summary>
        /// 仕入単価
        /// </summary>
        public decimal ShireTanka { get; set; }

        /// <summary>
        /// 在庫単価
        /// </summary>
        public decimal ZaikoTanka { get; set; }

        /// <summary>
        /// システム区分(int)
        /// </summary>
        [XmlIgnore]
        internal SystemType SystemKubunEnum { get; set; }

        /// <summary>
        /// システム区分(short)
        /// </summary>
        public short SystemKubun
        {
            // Reading goes straight through to SystemKubunEnum, so the public number and the
            // internal enum can never disagree; the serializer writes this number.
            get
            {
                // The enum's numeric value is narrowed to short, the same width the setter
                // accepts.
                return (short)this.SystemKubunEnum;
            }
            set
            {
                // The short is widened to int and looked up among SystemType's declared members; a
                // number with no matching member, for example one outside every declared value, is
                // refused here rather than cast into an undeclared enum value.
                if (Enum.IsDefined(typeof(SystemType), (int)value))
                {
                    this.SystemKubunEnum = (SystemType)value;
                    // Returning here is what skips the throw below; only numbers that passed the
                    // check ever reach the backing property.
                    return;
                }
                // On rejection the exception message carries the offending number and this field's
                // label, and SystemKubunEnum keeps its earlier value (the constructor default
                // Common if nothing was set).
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "システム区分"));
            }
        }

        /// <summary>
        /// マスタ区分(int)
        /// </summary>
        [XmlIgnore]
        internal MasterType MasterKubunEnum { get; set; }

        /// <summary>
        /// マスタ区分(short)
        /// </summary>
        public short MasterKubun
        {
            get
            {
                return (short)this.MasterKubunEnum;
            }
            set
            {
                // Same guard as the other coded fields, checked against MasterType; the
                // constructor starts this at SmsMaster, so an incoming value only replaces it when
                // MasterType declares it.
                if (Enum.IsDefined(typeof(MasterType), (int)value))
                {
                    this.MasterKubunEnum = (MasterType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
            }
        }

        /// <summary>
        /// 在庫管理(int)
        /// </summary>
        [XmlIgnore]
        internal RevOnOffType ZaikoKanriEnum { get; set; }

        /// <summary>
        /// 在庫管理(short)
        /// </summary>
        public short ZaikoKanri
        {
            get
            {
                return (short)this.ZaikoKanriEnum;
            }
            set
            {
                // ZaikoKanri, JissekiKanri and LotKanri all validate against RevOnOffType, so the
                // same set of numbers is legal for all three; defaults differ (On, On, Off).
                if (Enum.IsDefined(typeof(RevOnOffType), (int)value))
                {
                    this.ZaikoKanriEnum = (RevOnOffType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫管理"));
            }
        }

        /// <summary>
        /// 実績管理(int)
        /// </summary>
        [XmlIgnore]
        internal RevOnOffType JissekiKanriEnum { get; set; }

        /// <summary>
        /// 実績管理(short)
        /// </summary>
        public short JissekiKanri
        {
            get
            {
                return (short)this.JissekiKanriEnum;
            }
            set
            {
                // Shares RevOnOffType with stock management; a number legal for one of these flags
                // is legal for the other.
                if (Enum.IsDefined(typeof(RevOnOffType), (int)value))
                {
                    this.JissekiKanriEnum = (RevOnOffType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "実績管理"));
            }
        }

        /// <summary>
        /// 税区分(int)
        /// </summary>
        [XmlIgnore]
        internal TaxKbn ZeiKubunEnum { get; set; }

        /// <summary>
        /// 税区分(short)
        /// </summary>
        public short ZeiKubun
        {
            get
            {
                return (short)this.ZeiKubunEnum;
            }
            set
            {
                // Validated against TaxKbn; the constructor default is Buppin, and a rejected
                // number leaves that default in place.
                if (Enum.IsDefined(typeof(TaxKbn), (int)value))
                {
                    this.ZeiKubunEnum = (TaxKbn)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "税区分"));
            }
        }

        /// <summary>
        /// 税込区分(int)
        /// </summary>
        [XmlIgnore]
        internal TaxType ZeikomiKubunEnum { get; set; }

        /// <summary>
        /// 税込区分(short)
        /// </summary>
        public short ZeikomiKubun
        {
            get
            {
                return (short)this.ZeikomiKubunEnum;
            }
            set
            {
                // Validated against TaxType, not TaxKbn, so legal numbers here can differ from
                // those accepted by ZeiKubun; the default is TaxOut.
                if (Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    this.ZeikomiKubunEnum = (TaxType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "税込区分"));
            }
        }

        /// <summary>
        /// 単価小数桁(int)
        /// </summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 単価小数桁(short)
        /// </summary>
        public short TankaKeta
        {
            get
            {
                return (short)this.TankaKetaEnum;
            }
            set
            {
                // TankaKeta, SuryoKeta, IrisuKeta and HakosuKeta all use Digit, so each accepts
                // exactly Digit's declared numbers and starts at Digit.Ichi.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.TankaKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
            }
        }

        /// <summary>
        /// 数量小数桁(int)
        /// </summary>
        [XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 数量小数桁(short)
        /// </summary>
        public short SuryoKeta
        {
            get
            {
                return (short)this.SuryoKetaEnum;
            }
            set
            {
                // Same Digit check as TankaKeta; the two are stored independently, so changing one
                // never moves the other.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.SuryoKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
            }
        }

        /// <summary>
        /// 商品項目1
        /// </summary>
        public decimal SyohinKomoku1 { get; set; }

        /// <summary>
        /// 商品項目2
        /// </summary>
        public decimal SyohinKomoku2 { get; set; }

        /// <summary>
        /// 商品項目3
        /// </summary>
        public decimal SyohinKomoku3 { get; set; }

        /// <summary>
        /// 売上計算
        /// </summary>
        public short UriageKeisan { get; set; }

        /// <summary>
        /// 仕入計算
        /// </summary>
        public short ShireKeisan { get; set; }

        /// <summary>
        /// 使用区分(int)
        /// </summary>
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum { get; set; }

        /// <summary>
        /// 使用区分(short)
        /// </summary>
        public short ShiyoKubun
        {
            get
            {
                return (short)this.ShiyoKubunEnum;
            }
            set
            {
                // Validated against PermissionType; the constructor starts it at Permission.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    this.ShiyoKubunEnum = (PermissionType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "使用区分"));
            }
        }

        /// <summary>
        /// 登録社員コード
        /// </summary>
        public int TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラム名
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// 登録日
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新社員コード
        /// </summary>
        public int KosinUser { get; set; }

        /// <summary>
        /// 更新プログラム名
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        /// 更新日
        /// </summary>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// 商品予備short1
        /// </summary>
        public short SyohinYobiShort1 { get; set; }

        /// <summary>
        /// 商品予備short2
        /// </summary>
        public short SyohinYobiShort2 { get; set; }

        /// <summary>
        /// 商品予備short3
        /// </summary>
        public short SyohinYobiShort3 { get; set; }

        /// <summary>
        /// 商品予備int1
        /// </summary>
        public int SyohinYobiInt1 { get; set; }

        /// <summary>
        /// 商品予備int2
        /// </summary>
        public int SyohinYobiInt2 { get; set; }

        /// <summary>
        /// 商品予備int3
        /// </summary>
        public int SyohinYobiInt3 { get; set; }

        /// <summary>
        /// 商品予備decimal1
        /// </summary>
        public decimal SyohinYobiDecimal1 { get; set; }

        /// <summary>
        /// 商品予備decimal2
        /// </summary>
        public decimal SyohinYobiDecimal2 { get; set; }

        /// <summary>
        /// 商品予備decimal3
        /// </summary>
        public decimal SyohinYobiDecimal3 { get; set; }

        /// <summary>
        /// 商品予備string1
        /// </summary>
        public string SyohinYobiString1 { get; set; }

        /// <summary>
        /// 商品予備string2
        /// </summary>
        public string SyohinYobiString2 { get; set; }

        /// <summary>
        /// 商品予備string3
        /// </summary>
        public string SyohinYobiString3 { get; set; }

        /// <summary>
        /// 単価登録社員コード
        /// </summary>
        public int TankaTorokuUser { get; set; }

        /// <summary>
        /// 単価登録プログラム名
        /// </summary>
        public string TankaTorokuProgram { get; set; }

        /// <summary>
        /// 単価登録日
        /// </summary>
        public DateTime TankaTorokubi { get; set; }

        /// <summary>
        /// 単価更新社員コード
        /// </summary>
        public int TankaKosinUser { get; set; }

        /// <summary>
        /// 単価更新プログラム名
        /// </summary>
        public string TankaKosinProgram { get; set; }

        /// <summary>
        /// 単価更新日
        /// </summary>
        public DateTime TankaKosinbi { get; set; }

        /// <summary>
        /// 単価予備short1
        /// </summary>
        public short TankaYobiShort1 { get; set; }

        /// <summary>
        /// 単価予備int1
        /// </summary>
        public int TankaYobiInt1 { get; set; }

        /// <summary>
        /// 単価予備decimal1
        /// </summary>
        public decimal TankaYobiDecimal1 { get; set; }

        /// <summary>
        /// 入数小数桁(int)
        /// </summary>
        [XmlIgnore]
        internal Digit IrisuKetaEnum { get; set; }

        /// <summary>
        /// 入数小数桁(short)
        /// </summary>
        public short IrisuKeta
        {
            get
            {
                return (short)this.IrisuKetaEnum;
            }
            set
            {
                // Digit check as for the other decimal-place fields; rejection throws with this
                // field's label.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.IrisuKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));
            }
        }

        /// <summary>
        /// 箱数小数桁(int)
        /// </summary>
        [XmlIgnore]
        internal Digit HakosuKetaEnum { get; set; }

        /// <summary>
        /// 箱数小数桁(short)
        /// </summary>
        public short HakosuKeta
        {
            get
            {
                return (short)this.HakosuKetaEnum;
            }
            set
            {
                // Digit check again; HakosuKeta has no companion quantity field on this record,
                // only the setting.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.HakosuKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));
            }
        }

        /// <summary>
        /// 数量端数(int)
        /// </summary>
        [XmlIgnore]
        internal FractionRoundType SuryoHasuEnum { get; set; }

        /// <summary>
        /// 数量端数(short)
        /// </summary>
        public short SuryoHasu
        {
            get
            {
                return (short)this.SuryoHasuEnum;
            }
            set
            {
                // Validated against FractionRoundType; the default is RoundDown.
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    this.SuryoHasuEnum = (FractionRoundType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "数量端数"));
            }
        }

        /// <summary>
        /// 有効期間開始(int)
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate { get; set; }

        /// <summary>
        /// 有効期間開始(int)
        /// </summary>
        public int YukoKikanKaishi
        {
            // The stored IntDate is turned back into a plain int through IntDate's own conversion,
            // so the XML sees a number.
            get { return (int)this.YukoKikanKaishiIntDate; }
            // Unlike the coded fields this setter never throws: the int is converted to IntDate,
            // passed to ValidateTool.ValidateIntDate, and if that returns false the field silently
            // becomes IntDate.Empty, so a bad incoming date is lost rather than reported.
            set { this.YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// 有効期間終了(int)
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }

        /// <summary>
        /// 有効期間終了(int)
        /// </summary>
        public int YukoKikanSyuryo
        {
            // Mirrors YukoKikanKaishi: the end date is read back as an int through IntDate's
            // conversion.
            get { return (int)this.YukoKikanSyuryoIntDate; }
            // An invalid end date also becomes IntDate.Empty without error; nothing here compares
            // it with the start date.
            set { this.YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// 単位区分リスト
        /// </summary>
        private readonly List<BEMasterSmst> m_TaniKubunList;
        /// <summary>
        /// 単位区分リスト
        /// </summary>
        public List<BEMasterSmst> TaniKubunList
        {
            // Only a getter exists and the field is readonly, so the list instance created in the
            // constructor is the one every caller and the serializer share; entries can be added
            // or removed, but the list itself cannot be swapped or set to null.
            get { return this.m_TaniKubunList; }
        }

        /// <summary>
        /// 売上単位区分(int)
        /// </summary>
        [XmlIgnore]
        internal PkbnType UriageTaniKubunEnum { get; set; }

        /// <summary>
        /// 売上単位区分(short)
        /// </summary>
        public short UriageTaniKubun
        {
            get
            {
                return (short)this.UriageTaniKubunEnum;
            }
            set
            {
                // Validated against PkbnType, the same enum BEMasterSmst uses for its unit code;
                // the default is Sonomama.
                if (Enum.IsDefined(typeof(PkbnType), (int)value))
                {
                    this.UriageTaniKubunEnum = (PkbnType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上単位区分"));
            }
        }

        /// <summary>
        /// 仕入単位区分(int)
        /// </summary>
        [XmlIgnore]
        internal PkbnType ShireTaniKubunEnum { get; set; }

        /// <summary>
        /// 仕入単位区分(short)
        /// </summary>
        public short ShireTaniKubun
        {
            get
            {
                return (short)this.ShireTaniKubunEnum;
            }
            set
            {
                // Same PkbnType check as the sales unit code; purchase and sales unit codes are
                // stored separately.
                if (Enum.IsDefined(typeof(PkbnType), (int)value))
                {
                    this.ShireTaniKubunEnum = (PkbnType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入単位区分"));
            }
        }

        /// <summary>
        /// ロット管理(int)
        /// </summary>
        [XmlIgnore]
        internal RevOnOffType LotKanriEnum { get; set; }

        /// <summary>
        /// ロット管理(short)
        /// </summary>
        public short LotKanri
        {
            get
            {
                return (short)this.LotKanriEnum;
            }
            set
            {
                // RevOnOffType check; lot management starts Off, unlike stock and results
                // management.
                if (Enum.IsDefined(typeof(RevOnOffType), (int)value))
                {
                    this.LotKanriEnum = (RevOnOffType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "ロット管理"));
            }
        }

        /// <summary>
        /// コメント
        /// </summary>
        [AllowNewLine]
        public string Comment { get; set; }

        /// <summary>
        /// 単位区分リストの作成
        /// </summary>
        private List<BEMasterSmst> CreateTaniKubunList(string code, decimal irisu)
        {
            List<BEMasterSmst> result = new List<BEMasterSmst>();
            new List<PkbnType>() { PkbnType.ManyXn, PkbnType.ManyNXChe, PkbnType.ManyOpe, PkbnType.ManyOpeChe }.ForEach(pkbn =>
                result.Add(
                    new BEMasterSmst
                    {
                        SyohinCode = code,
                        TaniKubun = (short)pkbn,
                        Irisu = irisu,
                        Tani = irisu == Decimal.Zero ? String.Empty : "単位",
                        Comment = irisu == Decimal.Zero ? String.Empty : "コメント"
                    }
                ));
            return result;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BEMasterSms()
            : base()
        {
            // Text fields start as empty strings rather than null, so code reading a fresh record
            // can use them without null checks.
            SyohinCode = String.Empty;
            SyohinMei = String.Empty;
            SyohinMei2 = String.Empty;
            SyohinCode2 = String.Empty;
            SyohinCode3 = String.Empty;
            // The five category codes start as the string "0", not empty, and so does SokoCode
            // below.
            SyohinKubun1 = "0";
            SyohinKubun2 = "0";
            SyohinKubun3 = "0";
            SyohinKubun4 = "0";
            SyohinKubun5 = "0";
            Tani = String.Empty;
            Irisu = Decimal.Zero;
            KikakuKataban = String.Empty;
            Color = String.Empty;
            Size = String.Empty;
            SokoCode = "0";
            SyuShiresaki = String.Empty;
            HyojunKakaku = Decimal.Zero;
            Genka = Decimal.Zero;
            Baika1 = Decimal.Zero;
            Baika2 = Decimal.Zero;
            Baika3 = Decimal.Zero;
            Baika4 = Decimal.Zero;
            Baika5 = Decimal.Zero;
            ShireTanka = Decimal.Zero;
            ZaikoTanka = Decimal.Zero;
            // Defaults go straight into the enum-backed properties, which skips the public
            // setters' checks; these values are enum members, so they are legal by construction.
            SystemKubunEnum = SystemType.Common;
            MasterKubunEnum = MasterType.SmsMaster;
            ZaikoKanriEnum = RevOnOffType.On;
            JissekiKanriEnum = RevOnOffType.On;
            ZeiKubunEnum = TaxKbn.Buppin;
            ZeikomiKubunEnum = TaxType.TaxOut;
            TankaKetaEnum = Digit.Ichi;
            SuryoKetaEnum = Digit.Ichi;
            SyohinKomoku1 = Decimal.Zero;
            SyohinKomoku2 = Decimal.Zero;
            SyohinKomoku3 = Decimal.Zero;
            UriageKeisan = 0;
            ShireKeisan = 0;
            ShiyoKubunEnum = PermissionType.Permission;
            TorokuUser = 0;
            TorokuProgram = String.Empty;
            // Each timestamp calls DateTime.Now separately, in local time, so the four dates of a
            // new record can differ by a few ticks.
            Torokubi = DateTime.Now;
            KosinUser = 0;
            KosinProgram = String.Empty;
            Kosinbi = DateTime.Now;
            SyohinYobiShort1 = 0;
            SyohinYobiShort2 = 0;
            SyohinYobiShort3 = 0;
            SyohinYobiInt1 = 0;
            SyohinYobiInt2 = 0;
            SyohinYobiInt3 = 0;
            SyohinYobiDecimal1 = Decimal.Zero;
            SyohinYobiDecimal2 = Decimal.Zero;
            SyohinYobiDecimal3 = Decimal.Zero;
            SyohinYobiString1 = String.Empty;
            SyohinYobiString2 = String.Empty;
            SyohinYobiString3 = String.Empty;
            TankaTorokuUser = 0;
            TankaTorokuProgram = String.Empty;
            TankaTorokubi = DateTime.Now;
            TankaKosinUser = 0;
            TankaKosinProgram = String.Empty;
            TankaKosinbi = DateTime.Now;
            TankaYobiShort1 = 0;
            TankaYobiInt1 = 0;
            TankaYobiDecimal1 = Decimal.Zero;
            // All four decimal-place settings start at Digit.Ichi.
            IrisuKetaEnum = Digit.Ichi;
            HakosuKetaEnum = Digit.Ichi;
            // Rounding starts as RoundDown until a value is assigned.
            SuryoHasuEnum = FractionRoundType.RoundDown;
            // Both validity dates start as IntDate.Empty, the same value an invalid assignment
            // produces, so the two cases read back alike.
            YukoKikanKaishiIntDate = IntDate.Empty;
            YukoKikanSyuryoIntDate = IntDate.Empty;
            // The only assignment of the readonly list; it starts empty, and TaniKubunList hands
            // out this instance.
            m_TaniKubunList = new List<BEMasterSmst>();
            // Sales and purchase unit codes both start at Sonomama, matching the default in
            // BEMasterSmst.
            UriageTaniKubunEnum = PkbnType.Sonomama;
            ShireTaniKubunEnum = PkbnType.Sonomama;
            LotKanriEnum = RevOnOffType.Off;
            // Version of this entity's layout carried with the record; a new instance always
            // reports 1.
            BEVersion = 1;
            Comment = String.Empty;
        }
    }
}
