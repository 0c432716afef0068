/*
 * Defers collection-change notifications while IsBindingPaused is true by queuing each event, then
 * replays them in their original order when the flag is cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Common
{
    public class PausibleObservableCollection<T> : ObservableCollection<T>
    {
        private bool _isBindingPaused;

        public bool IsBindingPaused
        {
            get { return _isBindingPaused; }
            set
            {
                _isBindingPaused = value;
                if (!value)
                {
                    // Replay goes through the override, which now forwards to the base;
                    // PropertyChanged for Count and the indexer is not held back.
                    while (_notificationQueue.Count > 0)
                    {
                        OnCollectionChanged(_notificationQueue.Dequeue());
                    }
                }
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (IsBindingPaused)
            {
                _notificationQueue.Enqueue(e);
            }
            else
            {
                base.OnCollectionChanged(e);
            }
        }

        private readonly Queue<NotifyCollectionChangedEventArgs> _notificationQueue = new Queue<NotifyCollectionChangedEventArgs>();
    }
}
