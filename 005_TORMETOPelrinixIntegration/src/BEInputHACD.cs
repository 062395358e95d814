/*
 * Carries the input values for one order detail (B14_HACD) line: HeaderId, Sequence and Edaban,
 * plus the product, quantity, price, tax and arrival figures. Coded fields are kept in internal
 * enum properties and exposed as public short properties. Each short setter accepts only a defined
 * enum member and throws TormetoIntegratedException otherwise. The delivery date Noki is kept as
 * an IntDate and exposed as an int, but an invalid date is replaced with IntDate.Empty instead of
 * raising an error. The constructor gives most strings String.Empty and most numbers zero, so a
 * fresh instance can be read without null checks on those members.
 */
namespace TORMETO.Pelrinix.Integration
{
    #region using句

    using System;
    using System.Xml.Serialization;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.Pelrinix.Tools;
    using TORMETO.ApplicationIntegration;

    #endregion

    /// <summary>
    /// 発注明細（B14_HACD）の入力値を保持する
    /// </summary>
    [Serializable]
    public class BEInputHACD : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// ヘッダＩＤ
        /// </summary>
        public int HeaderId { get; set; }

        /// <summary>
        /// 明細項番
        /// </summary>
        public int Sequence { get; set; }

        /// <summary>
        /// 枝番
        /// </summary>
        public short Edaban { get; set; }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get; set; }

        #region マスター区分(MasterType)
        /// <summary>
        /// Because this member is internal and marked XmlIgnore, only the short MasterKubun below
        /// carries this code in XML. Code inside the assembly can still set the enum directly,
        /// which skips the range check.
        /// </summary>
        [XmlIgnore()]
        internal MasterType MasterKubunEnum { get; set; }
        /// <summary>
        /// The getter is a plain cast of the stored enum. If nothing has been assigned, it returns
        /// 0, the default of any enum.
        /// </summary>
        public short MasterKubun
        {
            get { return (short)this.MasterKubunEnum; }
            set
            {
                // The short is widened to int and checked against the members MasterType declares.
                // Only an exact member value passes, so a value is never clamped to a nearby
                // member.
                if (Enum.IsDefined(typeof(MasterType), (int)value))
                {
                    this.MasterKubunEnum = (MasterType)value;
                }
                else
                {
                    // The message quotes the rejected value before the field's label. For example,
                    // if 7 is not a member, the message is '7'はマスター区分として無効です。. The throw happens
                    // before any assignment, so the previous code is kept.
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "マスター区分");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 単位区分(PkbnType)
        /// <summary>
        /// Same pattern as MasterKubun: PkbnType storage is hidden from XML, and the public short
        /// TaniKubun is the validated entry point.
        /// </summary>
        [XmlIgnore()]
        internal PkbnType TaniKubunEnum { get; set; }
        public short TaniKubun
        {
            get { return (short)this.TaniKubunEnum; }
            set
            {
                // An invalid 単位区分 fails at the moment it is assigned, including when an
                // XmlSerializer fills TaniKubun from XML.
                if (Enum.IsDefined(typeof(PkbnType), (int)value))
                {
                    this.TaniKubunEnum = (PkbnType)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "単位区分");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 税区分(TaxKbn)
        /// <summary>
        /// 税区分 follows the same pattern: it is stored as an enum, exposed as a short and checked
        /// against TaxKbn.
        /// </summary>
        [XmlIgnore()]
        internal TaxKbn ZeiKubunEnum { get; set; }
        public short ZeiKubun
        {
            get { return (short)this.ZeiKubunEnum; }
            set
            {
                if (Enum.IsDefined(typeof(TaxKbn), (int)value))
                {
                    this.ZeiKubunEnum = (TaxKbn)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "税区分");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 税込区分(TaxType)
        /// <summary>
        /// ZeiKubun and ZeikomiKubun are checked against separate enums, TaxKbn and TaxType, so
        /// each has its own set of accepted values.
        /// </summary>
        [XmlIgnore()]
        internal TaxType ZeikomiKubunEnum { get; set; }
        public short ZeikomiKubun
        {
            get { return (short)this.ZeikomiKubunEnum; }
            set
            {
                if (Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    this.ZeikomiKubunEnum = (TaxType)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "税込区分");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 単価小数桁(Digit)
        /// <summary>
        /// TankaKeta, SuryoKeta, IrisuKeta and HakosuKeta all validate against the same Digit enum,
        /// so they share one set of accepted digit counts.
        /// </summary>
        [XmlIgnore()]
        internal Digit TankaKetaEnum { get; set; }
        public short TankaKeta
        {
            get { return (short)this.TankaKetaEnum; }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.TankaKetaEnum = (Digit)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "単価小数桁");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 数量小数桁(Digit)
        [XmlIgnore()]
        internal Digit SuryoKetaEnum { get; set; }
        public short SuryoKeta
        {
            get { return (short)this.SuryoKetaEnum; }
            set
            {
                // The check is identical to TankaKeta's. Only the label in the error message
                // differs (数量小数桁).
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "数量小数桁");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2 { get; set; }

        /// <summary>
        /// 規格型番
        /// </summary>
        public string KikakuKataban { get; set; }

        /// <summary>
        /// 色
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// サイズ
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode { get; set; }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu { get; set; }

        /// <summary>
        /// 箱数
        /// </summary>
        public decimal Hakosu { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal Kingaku { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string Biko { get; set; }

        /// <summary>
        /// 標準仕入単価
        /// </summary>
        public decimal HyojunShireTanka { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu { get; set; }

        /// <summary>
        /// 外税額
        /// </summary>
        public decimal SotoZeigaku { get; set; }

        /// <summary>
        /// 内税額
        /// </summary>
        public decimal UchiZeigaku { get; set; }

        /// <summary>
        /// 諸掛計算
        /// </summary>
        public short SyokanKeisan { get; set; }

        /// <summary>
        /// 商品項目１
        /// </summary>
        public decimal SyohinKomoku1 { get; set; }

        /// <summary>
        /// 商品項目２
        /// </summary>
        public decimal SyohinKomoku2 { get; set; }

        /// <summary>
        /// 商品項目３
        /// </summary>
        public decimal SyohinKomoku3 { get; set; }

        /// <summary>
        /// 取引項目１
        /// </summary>
        public decimal ShireKomoku1 { get; set; }

        /// <summary>
        /// 取引項目２
        /// </summary>
        public decimal ShireKomoku2 { get; set; }

        /// <summary>
        /// 取引項目３
        /// </summary>
        public decimal ShireKomoku3 { get; set; }

        #region 入荷済フラグ(ArrivedType)
        /// <summary>
        /// 入荷済フラグ is stored as ArrivedType and, like the other coded fields, appears in XML only
        /// through the short NyukazumiFlag.
        /// </summary>
        [XmlIgnore()]
        internal ArrivedType NyukazumiFlagEnum { get; set; }
        public short NyukazumiFlag
        {
            get { return (short)this.NyukazumiFlagEnum; }
            set
            {
                // An undefined ArrivedType value throws TormetoIntegratedException.
                if (Enum.IsDefined(typeof(ArrivedType), (int)value))
                {
                    this.NyukazumiFlagEnum = (ArrivedType)value;
                }
                else
                {
                    // The message uses the label 入荷済フラグ. Because the throw comes before any
                    // assignment, NyukazumiFlagEnum keeps its prior value.
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "入荷済フラグ");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        /// <summary>
        /// 入荷累計
        /// </summary>
        public decimal NyukaRuikei { get; set; }

        /// <summary>
        /// 引当受注番号
        /// </summary>
        public int HikiateJuchuNo { get; set; }

        /// <summary>
        /// 構成数量
        /// </summary>
        public decimal KoseiSuryo { get; set; }

        /// <summary>
        /// 必要数
        /// </summary>
        public decimal Hitsuyosu { get; set; }

        public short YobiShort1 { get; set; }

        /// <summary>
        /// 予備Short2
        /// </summary>
        public short YobiShort2 { get; set; }

        /// <summary>
        /// 予備Short3
        /// </summary>
        public short YobiShort3 { get; set; }

        /// <summary>
        /// 予備Int１
        /// </summary>
        public int YobiInt1 { get; set; }

        /// <summary>
        /// 予備Int2
        /// </summary>
        public int YobiInt2 { get; set; }

        /// <summary>
        /// 予備Int3
        /// </summary>
        public int YobiInt3 { get; set; }

        /// <summary>
        /// 予備Decimal1
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備Decimal2
        /// </summary>
        public decimal YobiDecimal2 { get; set; }

        /// <summary>
        /// 予備Decimal3
        /// </summary>
        public decimal YobiDecimal3 { get; set; }

        /// <summary>
        /// 予備String1
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        /// 予備String2
        /// </summary>
        public string YobiString2 { get; set; }

        /// <summary>
        /// 予備String3
        /// </summary>
        public string YobiString3 { get; set; }

        #region 入数小数桁(Digit)
        /// <summary>
        /// The IrisuKeta and HakosuKeta pair repeats the Digit check used for TankaKeta and
        /// SuryoKeta.
        /// </summary>
        [XmlIgnore()]
        internal Digit IrisuKetaEnum { get; set; }
        public short IrisuKeta
        {
            get { return (short)this.IrisuKetaEnum; }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.IrisuKetaEnum = (Digit)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "入数小数桁");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 箱数小数桁(Digit)
        [XmlIgnore()]
        internal Digit HakosuKetaEnum { get; set; }
        public short HakosuKeta
        {
            get { return (short)this.HakosuKetaEnum; }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.HakosuKetaEnum = (Digit)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "箱数小数桁");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 数量端数(FractionRoundType)
        /// <summary>
        /// 数量端数 is validated against FractionRoundType, the same enum BEInputHACH uses for
        /// KingakuHasu, so both accept the same rounding codes.
        /// </summary>
        [XmlIgnore()]
        internal FractionRoundType SuryoHasuEnum { get; set; }
        public short SuryoHasu
        {
            get { return (short)this.SuryoHasuEnum; }
            set
            {
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    this.SuryoHasuEnum = (FractionRoundType)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "数量端数");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 納期(IntDateを用いた変換)
        /// <summary>
        /// 納期(TORMETOTimeのIntDateとの相互変換)
        /// </summary>
        [XmlIgnore()]
        internal IntDate NokiIntDate { get; set; }
        /// <summary>
        /// 納期
        /// </summary>
        public int Noki
        {
            // Reading Noki casts the stored IntDate back to int. After an invalid assignment it
            // returns the int form of IntDate.Empty, not the value that was set.
            get { return (int)this.NokiIntDate; }
            set
            {
                // Unlike the enum-backed codes, an invalid date does not throw:
                // ValidateTool.ValidateIntDate decides, and a rejected value is silently replaced
                // by IntDate.Empty. Callers must compare Noki with IntDate.Empty to detect a bad
                // input.
                this.NokiIntDate = ValidateTool.ValidateIntDate((IntDate)value)
                    ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion

        /// <summary>
        /// バラ数量
        /// </summary>
        public decimal BaraSuryo { get; set; }

        /// <summary>
        /// バラ入荷累計
        /// </summary>
        public decimal BaraNyukaRuikei { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputHACD()
        {
            // Fields are set one by one. Properties not listed, such as SyohinCode and Kingaku,
            // keep their type defaults: null for strings and 0 for numbers.
            this.HeaderId = 0;
            this.Sequence = 0;
            this.Edaban = 0;
            this.SyohinMei = String.Empty;
            this.SyohinMei2 = String.Empty;
            this.KikakuKataban = String.Empty;
            this.Color = String.Empty;
            this.Size = String.Empty;
            this.SokoCode = String.Empty;
            // Decimal.Zero equals 0m, so the quantity, price and tax amounts all start at zero.
            this.Irisu = Decimal.Zero;
            this.Hakosu = Decimal.Zero;
            this.Suryo = Decimal.Zero;
            this.Tani = String.Empty;
            this.Tanka = Decimal.Zero;
            this.Biko = String.Empty;
            this.HyojunShireTanka = Decimal.Zero;
            this.ZeiRitsu = Decimal.Zero;
            this.SotoZeigaku = Decimal.Zero;
            this.UchiZeigaku = Decimal.Zero;
            this.SyokanKeisan = 0;
            this.SyohinKomoku1 = Decimal.Zero;
            this.SyohinKomoku2 = Decimal.Zero;
            this.SyohinKomoku3 = Decimal.Zero;
            this.ShireKomoku1 = Decimal.Zero;
            this.ShireKomoku2 = Decimal.Zero;
            this.ShireKomoku3 = Decimal.Zero;
            // Assigning the enum property directly bypasses the NyukazumiFlag setter, so no
            // Enum.IsDefined check runs here. The literal 0 converts implicitly to any enum type.
            this.NyukazumiFlagEnum = 0;
            this.NyukaRuikei = Decimal.Zero;
            this.HikiateJuchuNo = 0;
            this.KoseiSuryo = Decimal.Zero;
            this.Hitsuyosu = Decimal.Zero;
            this.YobiShort1 = 0;
            this.YobiShort2 = 0;
            this.YobiShort3 = 0;
            this.YobiInt1 = 0;
            this.YobiInt2 = 0;
            this.YobiInt3 = 0;
            this.YobiDecimal1 = Decimal.Zero;
            this.YobiDecimal2 = Decimal.Zero;
            this.YobiDecimal3 = Decimal.Zero;
            this.YobiString1 = String.Empty;
            this.YobiString2 = String.Empty;
            this.YobiString3 = String.Empty;
            // Noki starts as IntDate.Empty through its internal property, the same value the Noki
            // setter falls back to for an invalid date.
            this.NokiIntDate = IntDate.Empty;
            this.BaraSuryo = Decimal.Zero;
            this.BaraNyukaRuikei = Decimal.Zero;
        }

        #endregion
    }
}
