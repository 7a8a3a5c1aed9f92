// Stand-in for the commercial chart library's collection: only what this program calls.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Telerik.Windows.Data
{
    /// <summary>
    /// An ObservableCollection whose notifications can be held back. One resume ends any number
    /// of suspends and, if anything changed meanwhile, raises a single Reset.
    /// </summary>
    public class RadObservableCollection<T> : ObservableCollection<T>
    {
        bool suspended;
        bool changed;

        public void SuspendNotifications()
        {
            this.suspended = true;
        }

        public void ResumeNotifications()
        {
            this.suspended = false;
            if (this.changed)
            {
                this.changed = false;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            this.changed |= this.suspended;
            if (!this.suspended)
            {
                base.OnCollectionChanged(e);
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (!this.suspended)
            {
                base.OnPropertyChanged(e);
            }
        }
    }
}
