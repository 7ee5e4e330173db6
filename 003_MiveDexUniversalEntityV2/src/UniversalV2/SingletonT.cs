/*
 * Each type T gets its own lazily built shared instance.
 */
using System;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 单例：首次访问 Instance 时创建，整个进程只有一个实例
    /// </summary>
    public static class SingletonT<T> where T : class, new()
    {
        /// <summary>
        /// The true flag makes the first creation thread-safe, so racing callers still build only
        /// one T.
        /// </summary>
        private static readonly Lazy<T> _instance = new Lazy<T>(() => new T(), true);

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static T Instance
        {
            get { return _instance.Value; }
        }
    }
}
