/*
 * Represents one named section and supplies the path prefix that its entry collection extends.
 * GetNodePath yields Section?name=<name> (Section?name=Print for a section named Print), and
 * Remove deletes the elements at that path through XmlSettings.
 */
using System.Diagnostics;

namespace TORMETO.BaseFramework
{
    [DebuggerStepThrough]
    public class ProfileSection
    {
        // Methods
        internal ProfileSection(XmlSettings settings, string name)
        {
            this.m_Settings = settings;
            this.m_Name = name;
            // Built once per section object, so Entries always returns the same collection bound
            // to this section's path.
            this.m_Entries = new ProfileEntryCollection(this.m_Settings, this);
        }

        public void Remove()
        {
            this.m_Settings.RemoveElements(this.GetNodePath());
        }

        internal string GetNodePath()
        {
            return $"{ProfileSection.SectionElement}?{ProfileSection.SectionNameAttribute}={this.m_Name}";
        }

        public ProfileEntryCollection Entries
        {
            get
            {
                return this.m_Entries;
            }
        }

        // Fields
        internal const string SectionElement = "Section";
        internal const string SectionNameAttribute = "name";
        private readonly XmlSettings m_Settings;
        private ProfileEntryCollection m_Entries;
        private string m_Name;
    }
}
