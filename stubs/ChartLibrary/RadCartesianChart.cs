// Stand-in for the commercial chart library's chart and axes: only what this program's XAML uses.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.ChartView")]

namespace Telerik.Windows.Controls.ChartView
{
    /// <summary>
    /// Holds its series as children, each drawn over the whole chart. The axes are kept, not drawn.
    /// </summary>
    public class RadCartesianChart : Grid
    {
        public object HorizontalAxis { get; set; }
        public object VerticalAxis { get; set; }
    }

    public class DateTimeContinuousAxis
    {
    }

    public class LinearAxis
    {
    }
}
