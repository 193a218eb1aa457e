// Stand-ins of java.lang's boxed values, strings and Runnable.
namespace Java.Lang
{
    public interface ICharSequence
    {
        string ToString();
    }

    public interface IRunnable
    {
        void Run();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string _value;

        public String(string value) => _value = value ?? "";

        public override string ToString() => _value;

        public override bool Equals(object obj) => obj is String s && s._value == _value;

        public override int GetHashCode() => _value.GetHashCode();
    }

    /// <summary>
    /// Equals is not overridden, so two Boolean(true) instances are unequal here, unlike Java's
    /// Boolean.equals; Integer is the same.
    /// </summary>
    public sealed class Boolean : Object
    {
        public static readonly Boolean True = new Boolean(true);

        public Boolean(bool value) => Value = value;

        public bool Value { get; }

        public static explicit operator bool(Boolean value) => value.Value;

        public override string ToString() => Value ? "true" : "false";
    }

    public sealed class Integer : Object
    {
        public Integer(int value) => Value = value;

        public int Value { get; }

        public static explicit operator int(Integer value) => value.Value;

        public override string ToString() => Value.ToString();
    }
}
