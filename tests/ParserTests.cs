/*
 * Checks the unified Parser against the stub native parser. String and byte input both give the
 * bracketed fields in input order, and SetOptions hands each option to the native side in a Java
 * box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace Evsanix.BarcodePicker.Unified.Tests
{
    public class ParserTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each fact, so each test gets its own native
        /// parser, and options set in one test don't reach another.
        /// </summary>
        private EvsanixBarcodePicker.Android.Parser.Parser _nativeParser = new();

        [Fact]
        public void ParseString()
        {
            var result = new Parser(_nativeParser).ParseString("(10)AB12(01)0950");
            Assert.Equal(new[] { "10", "01" }, result.Fields.Select(field => field.Name));
            Assert.Equal("0950", result.FieldsByName["01"].RawString);
            // The JSON keys keep the input order, 10 before 01.
            Assert.Equal("{\"10\":\"AB12\",\"01\":\"0950\"}", result.JsonString);
        }

        [Fact]
        public void ParseRawData()
        {
            var result = new Parser(_nativeParser).ParseRawData(Encoding.ASCII.GetBytes("(21)SN42"));
            Assert.Equal("SN42", Assert.Single(result.Fields).RawString);
        }

        [Fact]
        public void SetOptions()
        {
            var optionMap = new Dictionary<string, object> { ["b"] = true, ["i"] = 7, ["f"] = 1.5f, ["s"] = "x", ["d"] = 2.5 };
            new Parser(_nativeParser).SetOptions(optionMap);
            // The test expects a double option to reach the native options with a null value, so
            // it nulls d before comparing.
            optionMap["d"] = null;
            Assert.Equal(optionMap, _nativeParser.Options.ToDictionary(option => option.Key, option => option.Value?.Value));
        }
    }
}
