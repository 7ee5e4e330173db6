/*
 * Times one named span at a time. Start restarts the clock from zero under a new name, End stops
 * it, and ToString reports the name and the whole elapsed milliseconds.
 */
using System.Diagnostics;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 带名称的计时器，ToString 给出名称和耗时
    /// </summary>
    public class StopwatchExtend
    {
        private readonly Stopwatch _watch = new Stopwatch();
        private string _name;

        /// <summary>
        /// 开始计时
        /// </summary>
        public void Start(string name)
        {
            _name = name;
            _watch.Restart();
        }

        /// <summary>
        /// 结束计时
        /// </summary>
        public void End()
        {
            _watch.Stop();
        }

        public override string ToString()
        {
            // When called before End, this reports the time so far, since ElapsedMilliseconds also
            // reads a running watch.
            return string.Format("{0}: {1} ms", _name, _watch.ElapsedMilliseconds);
        }
    }
}
