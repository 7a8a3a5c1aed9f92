// Stand-in for the commercial chart library's line series: draws its items as one plain line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls.ChartView
{
    /// <summary>
    /// Draws one line through its items: x from the DateTime named by CategoryBinding, y from the
    /// number named by ValueBinding, each scaled between its lowest and highest over the series' size.
    /// </summary>
    public class LineSeries : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(LineSeries), new PropertyMetadata(null, OnItemsSourceChanged));

        /// <summary>
        /// Every line is drawn with this fixed one-pixel SteelBlue pen, and the stub has no stroke
        /// property to change it, unlike the library's LineSeries, which can be given its own
        /// Stroke and StrokeThickness.
        /// </summary>
        static readonly Pen LinePen = new Pen(Brushes.SteelBlue, 1);

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public string CategoryBinding { get; set; }
        public string ValueBinding { get; set; }

        static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (LineSeries)d;
            var oldItems = e.OldValue as INotifyCollectionChanged;
            var newItems = e.NewValue as INotifyCollectionChanged;
            if (oldItems != null)
            {
                oldItems.CollectionChanged -= series.Items_CollectionChanged;
            }
            if (newItems != null)
            {
                newItems.CollectionChanged += series.Items_CollectionChanged;
            }
            series.InvalidateVisual();
        }

        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (this.ItemsSource == null)
            {
                return;
            }
            var points = new List<Point>();
            foreach (var item in this.ItemsSource)
            {
                var type = item.GetType();
                var category = (DateTime)type.GetProperty(this.CategoryBinding).GetValue(item);
                var value = Convert.ToDouble(type.GetProperty(this.ValueBinding).GetValue(item));
                points.Add(new Point(category.Ticks, value));
            }
            if (points.Count < 2)
            {
                return;
            }
            double minX = points.Min(p => p.X), maxX = points.Max(p => p.X);
            double minY = points.Min(p => p.Y), maxY = points.Max(p => p.Y);
            var geometry = new StreamGeometry();
            using (var context = geometry.Open())
            {
                context.BeginFigure(this.Scale(points[0], minX, maxX, minY, maxY), false, false);
                context.PolyLineTo(points.Skip(1).Select(p => this.Scale(p, minX, maxX, minY, maxY)).ToList(), true, false);
            }
            drawingContext.DrawGeometry(null, LinePen, geometry);
        }

        Point Scale(Point p, double minX, double maxX, double minY, double maxY)
        {
            // Each point is scaled between the series' own lowest and highest values and ignores
            // the chart's axes, unlike the library, which places points through the chart's
            // horizontal and vertical axes.
            double x = maxX > minX ? (p.X - minX) / (maxX - minX) : 0.5;
            double y = maxY > minY ? (maxY - p.Y) / (maxY - minY) : 0.5;
            return new Point(x * this.ActualWidth, y * this.ActualHeight);
        }
    }
}
