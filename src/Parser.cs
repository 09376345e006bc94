/*
 * Adapts an Android native parser to the unified IParser interface. Both parse methods forward
 * their input to the wrapped native parser and rebuild its result as unified ParserResult and
 * Field objects. Options are turned from CLR values into Java objects before being handed over.
 * The native parser is set once in the constructor and used by every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Field = Evsanix.BarcodePicker.Unified.Abstractions.Field;
using IParser = Evsanix.BarcodePicker.Unified.Abstractions.IParser;
using ParserResult = Evsanix.BarcodePicker.Unified.Abstractions.ParserResult;

namespace Evsanix.BarcodePicker.Unified
{
    /// <summary>
    /// Provides access to data parser.
    /// </summary>
    public class Parser : IParser
    {
        private EvsanixBarcodePicker.Android.Parser.Parser _nativeParser;

        public Parser(EvsanixBarcodePicker.Android.Parser.Parser nativeParser)
        {
            _nativeParser = nativeParser;
        }

        public ParserResult ParseRawData(byte[] rawData)
        {
            return GetParserResultFromNative(_nativeParser.ParseRawData(rawData));
        }

        public ParserResult ParseString(string str)
        {
            return GetParserResultFromNative(_nativeParser.ParseString(str));
        }

        public void SetOptions(Dictionary<string, object> optionMap)
        {
            // Values of any type other than bool, int, float or string map to null; for example, a
            // double 1.5 or a long 5 gives a null entry under its key.
            var nativeOptions = optionMap.ToDictionary(option => option.Key, option => ConvertToJavaObject(option.Value));
            _nativeParser.SetOptions(nativeOptions);
        }


        private ParserResult GetParserResultFromNative(EvsanixBarcodePicker.Android.Parser.ParserResult nativeParserResult)
        {
            var fields = nativeParserResult.GetFields().Select(GetFieldFromNative).ToArray();
            // The name map is converted apart from the array above, so a field reached by name is
            // a separate Field instance from its counterpart in the array.
            var fieldsByName = nativeParserResult.FieldsByName.ToDictionary(nativeField => nativeField.Key, nativeField => GetFieldFromNative(nativeField.Value));
            return new ParserResult(fields, fieldsByName, nativeParserResult.JsonString);
        }


        private Field GetFieldFromNative(EvsanixBarcodePicker.Android.Parser.Field nativeField)
        {
            return new Field(nativeField.Name, nativeField.RawString, nativeField.Parsed);
        }

        private Java.Lang.Object ConvertToJavaObject(object obj)
        {
            switch (obj)
            {
                case bool boolean:
                    return new Java.Lang.Boolean(boolean);
                case int number:
                    return new Java.Lang.Integer(number);
                case float number:
                    return new Java.Lang.Float(number);
                case string str:
                    return new Java.Lang.String(str);
            }

            // A null input matches no case and also ends here.
            return null;
        }
    }
}
