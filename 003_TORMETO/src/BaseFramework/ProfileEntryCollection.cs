/*
 * Exposes the Entry elements of one profile section as a collection. Every query builds a node
 * path and asks the shared XmlSettings for the matching elements. The path is the parent section's
 * path plus "/Entry", for example Section?name=Print/Entry. Nothing is cached, so Count and Keys
 * reflect the document at the moment of the call, and the indexer wraps a key in a ProfileEntry
 * without touching the XML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace TORMETO.BaseFramework
{
    [DebuggerStepThrough]
    public class ProfileEntryCollection
    {

        internal ProfileEntryCollection(XmlSettings settings, ProfileSection parent)
        {
            this.m_Settings = settings;
            this.m_Parent = parent;
        }

        public ProfileEntry this[string key]
        {
            get
            {
                // Empty keys are rejected as well as null, both with ArgumentNullException. The
                // key is trimmed, so " Width " and "Width" address the same entry.
                if (string.IsNullOrEmpty(key))
                {
                    throw new ArgumentNullException("key", "引数 key に null を指定することはできません。");
                }
                return new ProfileEntry(this.m_Settings, this, key.Trim());
            }
        }

        public int Count
        {
            get
            {
                string path = this.MakeNodePath();
                return this.m_Settings.GetElements(path).Count;
            }
        }

        public List<string> Keys
        {
            get
            {
                var keys = new List<string>();
                string path = this.MakeNodePath();
                foreach (XmlNode node in this.m_Settings.GetElements(path))
                {
                    // Entry nodes without a key attribute still count toward Count but are skipped
                    // here, so Keys can be shorter than Count.
                    XmlAttribute att = node.Attributes["key"];
                    if (att != null)
                    {
                        keys.Add(att.Value);
                    }
                }
                return keys;
            }
        }

        public void RemoveAll()
        {
            this.m_Settings.RemoveElements(this.MakeNodePath());
        }

        internal string GetNodePath()
        {
            return this.m_Parent.GetNodePath() + "/";
        }

        private string MakeNodePath()
        {
            return $"{this.GetNodePath()}{"Entry"}";
        }

        // Fields
        private readonly XmlSettings m_Settings;
        private ProfileSection m_Parent;
    }
}
