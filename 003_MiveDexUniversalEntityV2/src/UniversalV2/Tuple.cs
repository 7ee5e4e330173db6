/*
 * An immutable pair whose First and Second are set once by the constructor. The three-item tuple
 * builds on this type.
 */
namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 二元组
    /// </summary>
    public class Tuple<T1, T2>
    {
        public Tuple(T1 first, T2 second)
        {
            First = first;
            Second = second;
        }

        public T1 First { get; private set; }

        public T2 Second { get; private set; }
    }
}
