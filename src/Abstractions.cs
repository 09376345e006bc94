/*
 * Defines the platform-neutral parser contract: IParser takes raw bytes or a string and returns a
 * ParserResult, which holds the fields in order, a lookup by field name and a JSON form.
 * SetOptions takes option values as plain objects.
 */
namespace Evsanix.BarcodePicker.Unified.Abstractions
{
    public interface IParser
    {
        ParserResult ParseRawData(byte[] rawData);

        ParserResult ParseString(string str);

        void SetOptions(Dictionary<string, object> optionMap);
    }

    public class ParserResult
    {
        /// <summary>
        /// Keeps the given array and dictionary as they are, with no copy or null check, so later
        /// changes by the caller show through.
        /// </summary>
        public ParserResult(Field[] fields, Dictionary<string, Field> fieldsByName, string jsonString)
        {
            Fields = fields;
            FieldsByName = fieldsByName;
            JsonString = jsonString;
        }

        public Field[] Fields { get; }
        public Dictionary<string, Field> FieldsByName { get; }
        public string JsonString { get; }
    }

    public class Field
    {
        public Field(string name, string rawString, object parsed)
        {
            Name = name;
            RawString = rawString;
            Parsed = parsed;
        }

        public string Name { get; }
        public string RawString { get; }
        /// <summary>
        /// Typed as object so a field can carry any parsed value.
        /// </summary>
        public object Parsed { get; }
    }
}
