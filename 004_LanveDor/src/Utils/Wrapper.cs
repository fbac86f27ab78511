namespace LanveDor.Utils
{
    /// <summary>
    /// Carries a value as one navigation parameter (e.g. the exception that ended start-up).
    /// </summary>
    public class Wrapper<T>
    {
        public Wrapper(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }

    public static class Wrapper
    {
        public static Wrapper<T> Wrap<T>(T value)
        {
            return new Wrapper<T>(value);
        }
    }
}
