/*
 * Holds an organization's type and caption, and offers ReplaceCompanyText, which replaces each
 * occurrence of 会社 in a text with the configured caption. The configuration is read through
 * MenuConfigReader on first use and cached in a static field for every later call.
 */
using System;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// 組織体に関する名称のクラスです。
    /// </summary>
    [Serializable]
    public class Organization
    {
        private static Organization s_Organization;

        /// <summary>組織体の種類。</summary>
        public OrganizationType Type { get; set; }

        /// <summary>会社に関する名称。</summary>
        public string Caption { get; set; }

        public static string ReplaceCompanyText(string text)
        {
            if (s_Organization == null)
            {
                // A failed read returns the text unchanged and leaves the cache null, so the next
                // call reads the configuration again.
                try
                {
                    s_Organization = MenuConfigReader.GetOrganization();
                }
                catch
                {
                    return text;
                }
            }
            if (string.IsNullOrEmpty(s_Organization.Caption))
            {
                return text;
            }
            // Example: with Caption 法人, the text 会社名 becomes 法人名; with an empty Caption the text
            // comes back unchanged.
            return text.Replace("会社", s_Organization.Caption);
        }
    }
}
