using System;

namespace WPFApp
{
    /// <summary>
    /// One point of the chart: when it was taken and its value.
    /// </summary>
    public class ChartDataObject
    {
        public DateTime Date { get; set; }
        public float Value { get; set; }
    }
}
