/*
 * Streams a sine wave into a collection that a chart can bind to, driven by a dispatcher timer
 * that the Start and Stop buttons start and stop. Each tick adds one point, drops the oldest past
 * 1000, and suspends change notifications, resuming them only on every 101st tick.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.ChartView;
using System.Windows.Threading;

namespace WPFApp
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Sine argument in radians; it grows by 0.01 per tick, so one full wave spans about 628
        /// ticks.
        /// </summary>
        double angle = 0;
        readonly DispatcherTimer timer;
        /// <summary>
        /// Counts ticks since notifications were last resumed.
        /// </summary>
        int items = 0;

        public RadObservableCollection<ChartDataObject> CurrentPosValues { get; private set; }

        public MainWindow()
        {
            InitializeComponent();

            this.timer = new DispatcherTimer();
            this.CurrentPosValues = new RadObservableCollection<ChartDataObject>();

            this.timer.Tick += Timer_Tick;
            this.timer.Interval = TimeSpan.FromMilliseconds(5);
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            var m = new ChartDataObject();
            m.Date = DateTime.Now;
            m.Value = (float)Math.Sin(angle);
            angle += .01;
            // Removes the oldest point before adding, so the collection never holds more than 1000
            // points.
            if (this.CurrentPosValues.Count == 1000)
            {
                this.CurrentPosValues.RemoveAt(0);
            }
            this.CurrentPosValues.Add(m);

            // Ticks 1 to 100 of each cycle suspend notifications; tick 101 resumes them and resets
            // the counter to 0.
            if (items < 100)
            {
                this.CurrentPosValues.SuspendNotifications();
                items++;
            } 
            else
            {
                this.CurrentPosValues.ResumeNotifications();
                items = 0;
            }
        }

        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
            this.timer.Start();
        }

        private void StopButton_Click(object sender, RoutedEventArgs e)
        {
            this.timer.Stop();
        }
    }
}
