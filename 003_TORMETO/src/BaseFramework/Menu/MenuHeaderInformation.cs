/*
 * Pairs the common header item with the company-state item for the menu header; the company-state
 * part is public, while the common part and the constructor are internal.
 */
using System;

namespace TORMETO.BaseFramework.Menu
{
    public sealed class MenuHeaderInformation
    {
        internal MenuHeaderInformation(MenuHeaderCommonItem commonItem, CompanyStateItem companyStateItem)
        {
            // Null for either argument throws ArgumentNullException, so neither getter can return
            // null.
            if (commonItem == null)
            {
                throw new ArgumentNullException("commonItem");
            }

            if (companyStateItem == null)
            {
                throw new ArgumentNullException("companyStateItem");
            }

            CommonItem = commonItem;
            CompanyStateItem = companyStateItem;
        }

        internal MenuHeaderCommonItem CommonItem { get; }

        public CompanyStateItem CompanyStateItem { get; }
    }
}
