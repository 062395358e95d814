/*
 * Holds one part row tied to a product code and branch number, with quantity, price and amount
 * values plus spare fields, for serialized exchange. Each coded value is stored as an internal
 * enum or IntDate and exposed as a public short or int. The public wrapper is the one serializers
 * see: reading converts the typed value back to a number, and writing checks it first. Undefined
 * enum codes throw TormetoIntegratedException, while invalid dates are quietly stored as
 * IntDate.Empty. The constructor fills every backing value so a fresh instance reads back without
 * setter errors.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    [Serializable()]
    public class BEMasterPard : BusinessEntityBase
    {
        #region Class
        public string SeihinCode { get; set; }

        public short Edaban { get; set; }

        public Int32 SyohinId { get; set; }

        public string BuhinCode { get; set; }

        public string BuhinMei { get; set; }

        public decimal Irisu { get; set; }

        /// <summary>
        /// Typed form for code in this assembly; XmlIgnore keeps it out of the XML, so ShiyoKubun
        /// below is the only serialized form of the same value.
        /// </summary>
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum { get; set; }
        public short ShiyoKubun
        {
            get
            {
                return (short)ShiyoKubunEnum;
            }
            set
            {
                // Only values that name a PermissionType member pass; a number with no matching
                // member is rejected here, and ShiyoKubunEnum keeps its previous value.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    // The message embeds the rejected number and the field label, so callers can
                    // tell which of the several coded fields failed.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }
        public decimal Hakosu { get; set; }

        [XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }
        /// <summary>
        /// Same pattern as ShiyoKubun but checked against Digit; SuryoKeta, TankaKeta, HakosuKeta
        /// and IrisuKeta all share the Digit check and differ only in the label used in the error
        /// text.
        /// </summary>
        public short SuryoKeta
        {
            get
            {
                return (short)SuryoKetaEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
            }
        }

        public decimal KoseiSuryo { get; set; }

        [XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }
        public short TankaKeta
        {
            get
            {
                return (short)TankaKetaEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    TankaKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
            }
        }
        public decimal ZaikoTanka { get; set; }

        public decimal Kingaku { get; set; }

        public short YobiShort1 { get; set; }

        public int YobiInt1 { get; set; }

        public decimal YobiDecimal1 { get; set; }

        public string YobiString1 { get; set; }
        #endregion

        #region Subに集約する為非公開
        [XmlIgnore]
        internal Digit HakosuKetaEnum { get; set; }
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
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));
                }
            }
        }

        [XmlIgnore]
        internal Digit IrisuKetaEnum { get; set; }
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
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));
                }
            }
        }

        [XmlIgnore]
        internal FractionRoundType SuryoHasuEnum { get; set; }
        /// <summary>
        /// Checked against FractionRoundType; the constructor starts it at RoundDown, so that is
        /// the value read back until a valid code is assigned.
        /// </summary>
        public short SuryoHasu
        {
            get
            {
                return (short)SuryoHasuEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    SuryoHasuEnum = (FractionRoundType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量端数"));
                }
            }
        }

        [XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate { get; set; }
        public Int32 YukoKikanKaishi
        {
            get
            {
                return (int)YukoKikanKaishiIntDate;
            }
            set
            {
                // Unlike the enum setters, a date that ValidateIntDate rejects does not throw; it
                // is replaced by IntDate.Empty, so the getter afterwards returns the cast of Empty
                // rather than the number that was passed in.
                YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        [XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }
        public Int32 YukoKikanSyuryo
        {
            get
            {
                return (int)YukoKikanSyuryoIntDate;
            }
            set
            {
                // Same replace-on-failure rule as YukoKikanKaishi; the start and end dates are
                // checked independently, and nothing here compares one with the other.
                YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Defaults: empty strings rather than null, zeros for numbers, PermissionType.Permission for
        /// usage, Trunc for rounding, and empty validity dates. Setting the enum backing properties
        /// directly skips the public setters' checks.
        /// </summary>
        public BEMasterPard()
        {
            // String fields start as empty rather than null, so callers can read, trim or compare
            // them without null checks.
            SeihinCode = string.Empty;
            Edaban = 0;
            SyohinId = 0;
            BuhinCode = string.Empty;
            BuhinMei = string.Empty;
            Irisu = 0;
            ShiyoKubunEnum = PermissionType.Permission;
            Hakosu = 0;
            SuryoKetaEnum = Digit.Zero;
            KoseiSuryo = 0;
            TankaKetaEnum = Digit.Zero;
            ZaikoTanka = 0;
            Kingaku = 0;
            YobiShort1 = 0;
            YobiInt1 = 0;
            YobiDecimal1 = 0;
            YobiString1 = string.Empty;

            HakosuKetaEnum = Digit.Zero;
            IrisuKetaEnum = Digit.Zero;
            SuryoHasuEnum = FractionRoundType.RoundDown;
            // Both validity dates start as IntDate.Empty, the same value the date setters fall
            // back to on invalid input, so an unset date and a rejected date read the same.
            YukoKikanKaishiIntDate = IntDate.Empty;
            YukoKikanSyuryoIntDate = IntDate.Empty;
        }
        #endregion

    }
}
