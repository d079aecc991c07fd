// Stand-in for the Telerik control library's grid, built on WPF's DataGrid.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public class RadGridView : GridView.GridViewControl
    {
    }
}

namespace Telerik.Windows.Controls.GridView
{
    // A column for each public property of the items, a row for each item and no new-item row
    public class GridViewControl : DataGrid
    {
        public GridViewControl()
        {
            CanUserAddRows = false;
        }
    }
}
