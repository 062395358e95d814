/*
 * Holds the common menu-header values: company name and logged-on user name, fixed at
 * construction, plus an administrator flag and a specific item text that remain settable.
 */
using System;

namespace TORMETO.BaseFramework.Menu
{
    sealed class MenuHeaderCommonItem
    {
        public MenuHeaderCommonItem(string companyName, string logOnUserName)
        {
            // Null for either name throws ArgumentNullException naming that parameter; empty
            // strings are accepted.
            if (companyName == null)
            {
                throw new ArgumentNullException("companyName");
            }

            if (logOnUserName == null)
            {
                throw new ArgumentNullException("logOnUserName");
            }

            CompanyName = companyName;
            LogOnUserName = logOnUserName;
        }

        public string CompanyName { get; }

        public string LogOnUserName { get; }

        public bool IsAdministrator { get; set; }

        public string SpecificItemText { get; set; }
    }
}
