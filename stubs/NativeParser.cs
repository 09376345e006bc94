// Stand-in for the SDK's native Android parser: it reads bracketed GS1 element strings, "(01)123(10)AB".
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace EvsanixBarcodePicker.Android.Parser
{
    public class Parser
    {
        public IDictionary<string, Java.Lang.Object> Options { get; private set; }

        public ParserResult ParseString(string str)
        {
            var fields = Regex.Matches(str, @"\((\d+)\)([^(]*)").Select(match => new Field(match.Groups[1].Value, match.Groups[2].Value)).ToList();
            return fields.Count > 0 ? new ParserResult(fields) : throw new ArgumentException("No bracketed element: " + str);
        }

        public ParserResult ParseRawData(byte[] rawData)
        {
            return ParseString(Encoding.ASCII.GetString(rawData));
        }

        public void SetOptions(IDictionary<string, Java.Lang.Object> options)
        {
            Options = options;
        }
    }

    public class ParserResult(List<Field> fields)
    {
        public Dictionary<string, Field> FieldsByName => fields.ToDictionary(element => element.Name);

        public string JsonString => new JsonObject(fields.Select(element => KeyValuePair.Create<string, JsonNode>(element.Name, element.RawString))).ToJsonString();

        public List<Field> GetFields()
        {
            return fields;
        }
    }

    public class Field(string name, string rawString)
    {
        public string Name => name;
        public string RawString => rawString;
        public string Parsed => rawString;
    }
}
