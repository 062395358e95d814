/*
 * Holds the install and version details of one module; its setters are internal, so values come
 * from code in this assembly such as VersionSettings.FromFile. Two derived properties build a
 * display product number and a customization flag from the stored strings.
 */
using System;

namespace TORMETO.BaseFramework
{
    [Serializable]
    public class ModuleVersionSettings
    {
        public string Caption { get; internal set; }
        public string ProductName { get; internal set; }
        public string ProductNumber { get; internal set; }
        public string SetupType { get; internal set; }
        public string DisplayProductNumber
        {
            get
            {
                // Both parts are required: product number "A1" with caption "Sales" gives
                // "A1(Sales)", and a missing or empty part gives an empty string.
                if (string.IsNullOrEmpty(this.ProductNumber) || string.IsNullOrEmpty(this.Caption))
                {
                    return string.Empty;
                }
                return $"{this.ProductNumber}({this.Caption})";
            }
        }
        public DateTime? InstallDate { get; internal set; }
        public string InstallMode { get; internal set; }
        public string Version { get; internal set; }
        public string Custom { get; set; }
        public bool IsCustomized
        {
            get
            {
                // Null, empty or "0" means not customized, and any other value such as "1" means
                // customized.
                return !string.IsNullOrEmpty(this.Custom) && this.Custom != "0";
            }
        }
    }
}
