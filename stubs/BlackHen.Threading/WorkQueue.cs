// Stand-in for the third-party BlackHen.Threading library (not served by any registry): a queue
// that runs WorkItem.Perform on pool threads, at most ConcurrentLimit at once, in the order added.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace BlackHen.Threading
{
    /// <summary>A unit of work run by a WorkQueue.</summary>
    public abstract class WorkItem
    {
        public abstract void Perform();
    }

    /// <summary>Runs added items on worker threads; with ConcurrentLimit 1 they run one after another.</summary>
    public class WorkQueue
    {
        private readonly Queue<WorkItem> _items = new Queue<WorkItem>();
        private int _running;

        public int ConcurrentLimit { get; set; } = Environment.ProcessorCount;

        public void Add(WorkItem item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            lock (_items)
            {
                _items.Enqueue(item);
                if (_running >= Math.Max(1, ConcurrentLimit)) return;
                _running++;
            }
            ThreadPool.QueueUserWorkItem(_ => Run());
        }

        private void Run()
        {
            while (true)
            {
                WorkItem item;
                lock (_items)
                {
                    if (_items.Count == 0)
                    {
                        _running--;
                        return;
                    }
                    item = _items.Dequeue();
                }
                try
                {
                    item.Perform();
                }
                catch (Exception ex)
                {
                    // A failing item must not end the worker (or the process); the next item still runs.
                    Trace.WriteLine("WorkItem failed: " + ex);
                }
            }
        }
    }
}
