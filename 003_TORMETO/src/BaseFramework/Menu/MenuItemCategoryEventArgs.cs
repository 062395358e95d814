/*
 * Event data naming the menu node a category event refers to; only code in this assembly can
 * create it, and a null node throws ArgumentNullException.
 */
using System;
using TORMETO.BaseFramework.Menu;

namespace TORMETO.BaseFramework.Menu
{
    public class MenuItemCategoryEventArgs : EventArgs
    {
        public IMenuNode MenuNode { get; }

        internal MenuItemCategoryEventArgs(IMenuNode menuNode)
        {
            if (menuNode == null)
            {
                throw new ArgumentNullException("menuNode");
            }

            MenuNode = menuNode;
        }
    }
}
