// Stand-in for the Telerik control library's grid, built on WPF's DataGrid.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    // A column for each public property of the items, a row for each item and no new-item row
    public class RadGridView : DataGrid
    {
        public RadGridView()
        {
            CanUserAddRows = false;
        }
    }
}
