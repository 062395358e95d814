/*
 * Holds one supplier unit-price row. It carries the supplier code and two names, the company's own
 * product code and name, the supplier's product code, the price, registration and update audit
 * fields, and spare values. Three coded settings, master kind, price decimal places and usage
 * kind, are kept as internal enums behind public short properties whose setters reject codes not
 * declared in the enum with TormetoIntegratedException. The constructor sets these three through
 * the checking public setters, so construction itself depends on 0 being a declared member of
 * MasterType, Digit and PermissionType.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 仕入先単価情報テーブルエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterShiresakiTanka : BusinessEntityBase
    {
        /// <summary>
        /// 仕入先コードを取得または設定します。
        /// </summary>
        public string ShiresakiCode { get; set; }

        /// <summary>
        /// 仕入先名１を取得または設定します。
        /// </summary>
        public string ShiresakiMei1 { get; set; }

        /// <summary>
        /// 仕入先名２を取得または設定します。
        /// </summary>
        public string ShiresakiMei2 { get; set; }

        /// <summary>
        /// 自社商品コードを取得または設定します。
        /// </summary>
        public string JisyaSyohinCode { get; set; }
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
                return (short)MasterKubunEnum;
            }
            set
            {
                // Only codes declared in MasterType pass; the short is widened to int for
                // Enum.IsDefined.
                if (Enum.IsDefined(typeof(MasterType), (int)value))
                {
                    MasterKubunEnum = (MasterType)value;
                }
                else
                {
                    // On rejection the old value stays, and the message names the rejected number
                    // and the field.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
                }
            }
        }

        /// <summary>
        /// 単価小数桁を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 単価小数桁を取得または設定します。
        /// </summary>
        public short TankaKeta
        {
            get
            {
                return (short)TankaKetaEnum;
            }
            set
            {
                // Digit is the same enum that the set composition entity uses for its
                // decimal-place fields, so both accept the same codes.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    TankaKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
            }
        }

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
                // Checked against PermissionType in the same way as the other coded fields.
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
        /// 先方商品コードを取得または設定します。
        /// </summary>
        public string SenpoSyohinCode { get; set; }

        /// <summary>
        /// 単価を取得または設定します。
        /// </summary>
        public decimal Tanka { get; set; }

        /// <summary>
        /// 登録ユーザーを取得または設定します。
        /// </summary>
        public int TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラムを取得または設定します。
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// 登録日を取得または設定します。
        /// </summary>
        public System.DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新ユーザーを取得または設定します。
        /// </summary>
        public int KosinUser { get; set; }

        /// <summary>
        /// 更新プログラムを取得または設定します。
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        /// 更新日を取得または設定します。
        /// </summary>
        public System.DateTime Kosinbi { get; set; }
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
        /// コンストラクタ
        /// </summary>
        public BEMasterShiresakiTanka()
            : base()
        {
            // Text fields start empty instead of null.
            ShiresakiCode = string.Empty;
            ShiresakiMei1 = string.Empty;
            ShiresakiMei2 = string.Empty;
            JisyaSyohinCode = string.Empty;
            SyohinMei = string.Empty;
            // Unlike the zeroing in BEMasterSetd, these three assignments go through the
            // validating setters, so if 0 is not declared in one of these enums, the constructor
            // throws.
            MasterKubun = 0;
            TankaKeta = 0;
            ShiyoKubun = 0;
            SenpoSyohinCode = string.Empty;
            // A new row has a zero price until one is assigned.
            Tanka = 0;
            TorokuUser = 0;
            TorokuProgram = string.Empty;
            // Registration and update times both default to the local clock, read in two separate
            // calls, so the two values can differ by a few ticks.
            Torokubi = System.DateTime.Now;
            KosinUser = 0;
            KosinProgram = string.Empty;
            Kosinbi = System.DateTime.Now;
            YobiShort1 = 0;
            YobiInt1 = 0;
            YobiDecimal1 = 0;
        }
    }
}
