/*
 * Carries the entry data for one 出荷先: names, address and contact fields, and staff and department
 * codes. Most members are plain auto-properties; the one coded setting, 使用区分, is stored in an
 * internal enum property hidden from XML and exposed as a short whose setter accepts only numbers
 * PermissionType declares, throwing otherwise. The constructor starts every string as empty and
 * every number at zero.
 */
using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Integration;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     出荷先の入力情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputInfoXms : BusinessEntityBase
    {
        /// <summary>
        /// Set to 1 by the constructor; nothing in this class reads or checks it afterwards.
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        ///     出荷先コードのだ。
        /// </summary>
        public string SyukasakiCode { get; set; }

        /// <summary>
        ///     相手先ＩＤのだ。
        /// </summary>
        public int AitesakiId { get; set; }

        /// <summary>
        ///     出荷先名１のだ。
        /// </summary>
        public string SyukasakiMei1 { get; set; }

        /// <summary>
        ///     出荷先名２のだ。
        /// </summary>
        public string SyukasakiMei2 { get; set; }

        /// <summary>
        ///     住所１のだ。
        /// </summary>
        public string Jyusyo1 { get; set; }

        /// <summary>
        ///     住所２のだ。
        /// </summary>
        public string Jyusyo2 { get; set; }

        /// <summary>
        ///     郵便番号のだ。
        /// </summary>
        public string YubinBango { get; set; }

        /// <summary>
        ///     電話番号のだ。
        /// </summary>
        public string TelNo { get; set; }

        /// <summary>
        ///     ＦＡＸ番号のだ。
        /// </summary>
        public string FAXNo { get; set; }

        /// <summary>
        ///     敬称のだ。
        /// </summary>
        public string AitesakiKeisyo { get; set; }

        /// <summary>
        ///     先方担当者敬称のだ。
        /// </summary>
        public string SenpoTantosyaKeisyo { get; set; }

        /// <summary>
        ///     メールアドレスのだ。(Ｅメール１)
        /// </summary>
        public string AitesakiMailAddress { get; set; }

        /// <summary>
        ///     先方担当者メールアドレスのだ。(Ｅメール２)
        /// </summary>
        public string SenpoTantosyaMailAddress { get; set; }

        /// <summary>
        ///     先方担当者コードのだ。
        /// </summary>
        public int SenpoTantosyaId { get; set; }

        /// <summary>
        ///     先方担当者名のだ。
        /// </summary>
        public string SenpoTantosyaMei { get; set; }

        /// <summary>
        ///     部門コードのだ。
        /// </summary>
        public string BumonCode { get; set; }

        /// <summary>
        ///     部門名のだ。
        /// </summary>
        public string BumonMei { get; set; }

        /// <summary>
        ///     倉庫のだ。
        /// </summary>
        public string BumonSoko { get; set; }

        /// <summary>
        ///     担当者コードのだ。
        /// </summary>
        public string TantosyaCode { get; set; }

        /// <summary>
        ///     担当者名のだ。
        /// </summary>
        public string TantosyaMei { get; set; }

        /// <summary>
        ///     使用区分のバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal PermissionType ShiyoKubunEnum { get; set; }

        /// <summary>
        ///     使用区分のだ。
        /// </summary>
        public short ShiyoKubun
        {
            // Returns the stored PermissionType as a short, 0 right after construction.
            get { return (short)ShiyoKubunEnum; }
            // The short is widened to int and checked with Enum.IsDefined, so only a number
            // matching a named PermissionType member is stored.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    // Reached only after the check, so ShiyoKubunEnum keeps a named member once
                    // this setter has run.
                    ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    // An undefined number throws TormetoIntegratedException with the field name
                    // 使用区分.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }

        /// <summary>
        ///     備考のだ。
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Assigns ShiyoKubunEnum directly rather than through ShiyoKubun, so the starting value is
        /// not checked by IsDefined.
        /// </summary>
        public BEInputInfoXms()
        {
            // Sets the version to 1 on every new instance; deserialized data can overwrite it.
            BEVersion = 1;
            // Strings start as empty rather than null, so readers can use them without null
            // checks.
            SyukasakiCode = System.String.Empty; 
            // AitesakiId and SenpoTantosyaId are ints and start at 0, while the code fields are
            // strings and start empty.
            AitesakiId = 0;
            SyukasakiMei1 = System.String.Empty; 
            SyukasakiMei2 = System.String.Empty; 
            Jyusyo1 = System.String.Empty; 
            Jyusyo2 = System.String.Empty; 
            YubinBango = System.String.Empty; 
            TelNo = System.String.Empty; 
            FAXNo = System.String.Empty; 
            AitesakiKeisyo = System.String.Empty; 
            SenpoTantosyaKeisyo = System.String.Empty; 
            AitesakiMailAddress = System.String.Empty; 
            SenpoTantosyaMailAddress = System.String.Empty; 
            SenpoTantosyaId = 0;
            SenpoTantosyaMei = System.String.Empty; 
            BumonCode = System.String.Empty; 
            BumonMei = System.String.Empty; 
            BumonSoko = System.String.Empty; 
            TantosyaCode = System.String.Empty; 
            TantosyaMei = System.String.Empty; 
            // default(PermissionType) is the enum's zero value, so ShiyoKubun reads 0 until
            // assigned.
            ShiyoKubunEnum = default(PermissionType);
            // Last member set; after this no string member of a new object is null.
            Comment = System.String.Empty; 
        }
    }
}
