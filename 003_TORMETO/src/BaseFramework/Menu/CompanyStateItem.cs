/*
 * Mutable holder for one company-state label: whether it is shown, its style and its text.
 */
namespace TORMETO.BaseFramework.Menu
{
    public sealed class CompanyStateItem
    {
        public CompanyStateItem()
        {
        }

        public bool Visible { get; set; }

        public CompanyStateLabelStyle LabelStyle { get; set; }

        public string Text { get; set; }
    }
}
