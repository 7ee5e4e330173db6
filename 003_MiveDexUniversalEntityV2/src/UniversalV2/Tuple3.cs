/*
 * A triple that extends the pair, so it can be passed wherever a pair of its first two types is
 * expected.
 */
namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 三元组
    /// </summary>
    public class Tuple<T1, T2, T3> : Tuple<T1, T2>
    {
        public Tuple(T1 first, T2 second, T3 third)
            : base(first, second)
        {
            Third = third;
        }

        public T3 Third { get; private set; }
    }
}
