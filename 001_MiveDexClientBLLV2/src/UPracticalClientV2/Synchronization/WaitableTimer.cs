/*
 * Turns a one-shot System.Threading.Timer into a waitable event. The timer callback sets the event
 * after the due time, and WaitOne blocks on that event.
 */
using System;
using System.Threading;

namespace MiveDex.UPracticalClientV2.Synchronization
{
    /// <summary>
    /// 可等待定时器：到达指定时间后 WaitOne 返回
    /// </summary>
    public sealed class WaitableTimer : IDisposable
    {
        private readonly EventWaitHandle _event;
        private readonly Timer _timer;

        /// <param name="manualReset">true 为手动复位（触发后一直保持有信号）</param>
        /// <param name="dueTime">等待时长</param>
        public WaitableTimer(bool manualReset, TimeSpan dueTime)
        {
            _event = new EventWaitHandle(false, manualReset ? EventResetMode.ManualReset : EventResetMode.AutoReset);
            // An infinite period makes the timer fire only once.
            _timer = new Timer(Signal, null, dueTime, Timeout.InfiniteTimeSpan);
        }

        private void Signal(object state)
        {
            try
            {
                // Dispose may close the event while a callback is running; the exception Set then
                // throws is ignored.
                _event.Set();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// 阻塞直到定时器到时
        /// </summary>
        public bool WaitOne()
        {
            // With auto reset one wait consumes the signal, and the timer never fires again to set
            // it.
            return _event.WaitOne();
        }

        public void Dispose()
        {
            _timer.Dispose();
            _event.Close();
        }
    }
}
