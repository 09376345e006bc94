// Stand-in for Mono.Android's Java.Lang boxes, which run only on Android: each keeps the value it boxes.
namespace Java.Lang
{
    public class Object(object value)
    {
        public object Value => value;
    }

    public class Boolean(bool value) : Object(value);

    public class Integer(int value) : Object(value);

    public class Float(float value) : Object(value);

    public class String(string value) : Object(value);
}
