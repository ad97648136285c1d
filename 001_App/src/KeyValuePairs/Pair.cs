/*
 * Mutable holder for two values of independent types, each read and written through its own
 * accessor.
 */
namespace KeyValuePairs {
    public class Pair<T1, T2> {
        private T1 first;
        private T2 second;

        public T1 First() { return first; }
        public void SetFirst(T1 value) { first = value; }
        public T2 Second() { return second; }
        public void SetSecond(T2 value) { second = value; }
    }
}
