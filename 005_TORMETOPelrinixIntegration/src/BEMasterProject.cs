/*
 * Holds one project master row, with its code, name, usage flag, audit user, program and time
 * fields, and spare values, for serialized exchange. The usage flag is kept as an internal
 * PermissionType and exposed as a short that rejects undefined codes with
 * TormetoIntegratedException. The constructor fills every field, so a new instance has no null
 * strings.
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
    public class BEMasterProject : BusinessEntityBase
    {
        #region Class
        public string ProCode { get; set; }

        public string ProMei { get; set; }

        /// <summary>
        /// Not serialized; ShiyoKubun below is the numeric form that serializers read and write.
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
                // Only a declared PermissionType code is stored; any other number throws and
                // leaves the previous value in place.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }

        public Int32 TorokuUser { get; set; }

        public string TorokuProgram { get; set; }

        public DateTime Torokubi { get; set; }

        public Int32 KosinUser { get; set; }

        public string KosinProgram { get; set; }

        public DateTime Kosinbi { get; set; }

        public short YobiShort1 { get; set; }

        public short YobiShort2 { get; set; }

        public short YobiShort3 { get; set; }

        public Int32 YobiInt1 { get; set; }

        public Int32 YobiInt2 { get; set; }

        public Int32 YobiInt3 { get; set; }

        public decimal YobiDecimal1 { get; set; }

        public decimal YobiDecimal2 { get; set; }

        public decimal YobiDecimal3 { get; set; }

        public string YobiString1 { get; set; }

        public string YobiString2 { get; set; }

        public string YobiString3 { get; set; }
        #endregion

        #region Constructor
        public BEMasterProject()
        {
            ProCode = string.Empty;
            ProMei = string.Empty;
            // Set through the enum directly, so the public setter's check does not run for this
            // default.
            ShiyoKubunEnum = PermissionType.Permission;
            TorokuUser = 0;
            TorokuProgram = string.Empty;
            // Both timestamps take the local clock at construction, so a new instance already
            // carries a time even if the caller never sets one; the two calls can differ slightly.
            Torokubi = DateTime.Now;
            KosinUser = 0;
            KosinProgram = string.Empty;
            Kosinbi = DateTime.Now;
            YobiShort1 = 0;
            YobiShort2 = 0;
            YobiShort3 = 0;
            YobiInt1 = 0;
            YobiInt2 = 0;
            YobiInt3 = 0;
            YobiDecimal1 = 0;
            YobiDecimal2 = 0;
            YobiDecimal3 = 0;
            YobiString1 = string.Empty;
            YobiString2 = string.Empty;
            YobiString3 = string.Empty;
        }
        #endregion

    }
}
