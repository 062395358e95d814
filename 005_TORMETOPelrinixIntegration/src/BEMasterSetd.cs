/*
 * Carries one row of set composition data: a set code and branch number, the component product,
 * its quantities and several coded settings. Each coded setting is stored as an internal enum and
 * exposed as a public short whose setter accepts only a value declared in that enum and otherwise
 * throws TormetoIntegratedException. The two validity dates instead fall back silently to
 * IntDate.Empty when ValidateTool rejects them. XmlSerializer writes only public members, so the
 * short and int forms are the ones that travel, and their checking setters run again when XML is
 * read back.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// セット構成情報エンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterSetd : BusinessEntityBase
    {
        /// <summary>
        /// セット商品コードを取得または設定します。
        /// </summary>
        public short SetSyohinCode { get; set; }

        /// <summary>
        /// 枝番を取得または設定します。
        /// </summary>
        public short Edaban { get; set; }

        /// <summary>
        /// 商品内部IDを取得または設定します。
        /// </summary>
        public int SyohinId { get; set; }

        /// <summary>
        /// 商品コードを取得または設定します。
        /// </summary>
        public string SyohinCode { get; set; }

        /// <summary>
        /// 商品名を取得または設定します。
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// マスター区分を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal MasterType MasterKubunEnum { get; set; }

        /// <summary>
        /// マスター区分を取得または設定します。
        /// </summary>
        public short MasterKubun
        {
            get
            {
                // Casting the enum to short gives either the code the setter accepted or the 0 the
                // constructor stored.
                return (short)MasterKubunEnum;
            }
            set
            {
                // The short is widened to int for Enum.IsDefined; only codes declared in
                // MasterType are stored, so this path never puts an undeclared value into
                // MasterKubunEnum.
                if (Enum.IsDefined(typeof(MasterType), (int)value))
                {
                    MasterKubunEnum = (MasterType)value;
                }
                else
                {
                    // The value is rejected rather than clamped, so the previous MasterKubunEnum
                    // stays in place; the message embeds the rejected number and the field's name.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
                }
            }
        }

        /// <summary>
        /// 単位区分を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PkbnType TaniKubunEnum { get; set; }

        /// <summary>
        /// 単位区分を取得または設定します。
        /// </summary>
        public short TaniKubun
        {
            get
            {
                return (short)TaniKubunEnum;
            }
            set
            {
                // Same rule as MasterKubun, checked against PkbnType.
                if (Enum.IsDefined(typeof(PkbnType), (int)value))
                {
                    TaniKubunEnum = (PkbnType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単位区分"));
                }
            }
        }

        /// <summary>
        /// 入数を取得または設定します。
        /// </summary>
        public decimal Irisu { get; set; }

        /// <summary>
        /// 使用区分を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PermissionType ShiyoKubunEnum { get; set; }

        /// <summary>
        /// 使用区分を取得または設定します。
        /// </summary>
        public short ShiyoKubun
        {
            get
            {
                return (short)ShiyoKubunEnum;
            }
            set
            {
                // Same rule, checked against PermissionType.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }

        /// <summary>
        /// 箱数を取得または設定します。
        /// </summary>
        public decimal Hakosu { get; set; }

        /// <summary>
        /// 構成数量を取得または設定します。
        /// </summary>
        public decimal KoseiSuryo { get; set; }

        /// <summary>
        /// 実績管理を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal OnOffType JissekiKanriEnum { get; set; }

        /// <summary>
        /// 実績管理を取得または設定します。
        /// </summary>
        public short JissekiKanri
        {
            get
            {
                return (short)JissekiKanriEnum;
            }
            set
            {
                // Same rule, checked against OnOffType.
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    JissekiKanriEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "実績管理"));
                }
            }
        }

        /// <summary>
        /// 数量小数桁を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 数量小数桁を取得または設定します。
        /// </summary>
        public short SuryoKeta
        {
            get
            {
                return (short)SuryoKetaEnum;
            }
            set
            {
                // SuryoKeta, HakosuKeta and IrisuKeta all check against the same Digit enum, so
                // they accept exactly the same set of codes.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
            }
        }

        /// <summary>
        /// 予備Shortを取得または設定します。
        /// </summary>
        public short YobiShort1 { get; set; }

        /// <summary>
        /// 予備Intを取得または設定します。
        /// </summary>
        public int YobiInt1 { get; set; }

        /// <summary>
        /// 予備Decimalを取得または設定します。
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備Stringを取得または設定します。
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        /// 箱数小数桁を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit HakosuKetaEnum { get; set; }

        /// <summary>
        /// 箱数小数桁を取得または設定します。
        /// </summary>
        public short HakosuKeta
        {
            get
            {
                return (short)HakosuKetaEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    HakosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));
                }
            }
        }

        /// <summary>
        /// 入数小数桁を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit IrisuKetaEnum { get; set; }

        /// <summary>
        /// 入数小数桁を取得または設定します。
        /// </summary>
        public short IrisuKeta
        {
            get
            {
                return (short)IrisuKetaEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    IrisuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));
                }
            }
        }

        /// <summary>
        /// 数量端数を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal FractionRoundType SuryoHasuEnum { get; set; }

        /// <summary>
        /// 数量端数を取得または設定します。
        /// </summary>
        public short SuryoHasu
        {
            get
            {
                return (short)SuryoHasuEnum;
            }
            set
            {
                // Same rule, checked against FractionRoundType.
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    SuryoHasuEnum = (FractionRoundType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "数量端数"));
                }
            }
        }

        /// <summary>
        /// 有効期間開始日を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate { get; set; }

        /// <summary>
        /// 有効期間開始日を取得または設定します。
        /// </summary>
        public int YukoKikanKaishi
        {
            get
            {
                // The explicit cast turns the stored IntDate back into the int form that the
                // public property and the XML carry.
                return (int)YukoKikanKaishiIntDate;
            }
            set
            {
                // Unlike the coded fields, a date that ValidateTool.ValidateIntDate rejects does
                // not throw; IntDate.Empty is stored instead, and the getter then returns that
                // value's int form rather than the number that was assigned.
                YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 有効期間終了日を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }

        /// <summary>
        /// 有効期間終了日を取得または設定します。
        /// </summary>
        public int YukoKikanSyuryo
        {
            get
            {
                return (int)YukoKikanSyuryoIntDate;
            }
            set
            {
                // Same fallback as the start date; each date is checked on its own, so nothing
                // here requires the end date to follow the start date.
                YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSetd()
            : base()
        {
            SetSyohinCode = 0;
            Edaban = 0;
            SyohinId = 0;
            // String fields start as empty strings rather than null.
            SyohinCode = string.Empty;
            SyohinMei = string.Empty;
            // The coded settings are zeroed through their internal enum properties, which skips
            // the IsDefined checks in the public setters, so 0 is stored even if an enum declares
            // no member with that value.
            MasterKubunEnum = 0;
            TaniKubunEnum = 0;
            Irisu = 0;
            ShiyoKubunEnum = 0;
            Hakosu = 0;
            KoseiSuryo = 0;
            // JissekiKanri is the one coded setting that does not start at 0; a new row reads back
            // the short value of OnOffType.On.
            JissekiKanriEnum = OnOffType.On;
            SuryoKetaEnum = 0;
            YobiShort1 = 0;
            YobiInt1 = 0;
            YobiDecimal1 = 0;
            YobiString1 = string.Empty;
            HakosuKetaEnum = 0;
            IrisuKetaEnum = 0;
            SuryoHasuEnum = 0;
            // Both dates start as IntDate.Empty, the same value a rejected date falls back to, so
            // an unset date and a rejected one cannot be told apart.
            YukoKikanKaishiIntDate = IntDate.Empty;
            YukoKikanSyuryoIntDate = IntDate.Empty;

        }
    }
}
