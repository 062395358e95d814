/*
 * Hands out and enumerates the profile's sections by reading Section elements from the shared
 * XmlSettings. The indexer trims the name and wraps it in a new ProfileSection on each call
 * without checking that the section exists. Count and Names query the document each time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace TORMETO.BaseFramework
{
    [DebuggerStepThrough]
    public class ProfileSectionCollection
    {
        private readonly XmlSettings m_Settings;

        internal ProfileSectionCollection(XmlSettings settings)
        {
            this.m_Settings = settings;
        }

        public ProfileSection this[string sectionName]
        {
            get
            {
                // Empty names are refused as well as null, both with ArgumentNullException.
                if (string.IsNullOrEmpty(sectionName))
                {
                    throw new ArgumentNullException("sectionName", "引数 sectionName に null を指定することはできません。");
                }
                return new ProfileSection(this.m_Settings, sectionName.Trim());
            }
        }

        public int Count
        {
            get
            {
                return this.m_Settings.GetElements("Section").Count;
            }
        }

        public List<string> Names
        {
            get
            {
                var names = new List<string>();
                foreach (XmlNode node in this.m_Settings.GetElements("Section"))
                {
                    // Section elements without a name attribute count toward Count but are left
                    // out of Names.
                    XmlAttribute att = node.Attributes["name"];
                    if (att != null)
                    {
                        names.Add(att.Value);
                    }
                }
                return names;
            }
        }
    }
}
