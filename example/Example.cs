/*
 * Runs the unified parser over the native parser: sets three options, prints what type and value
 * each reached the native side with, then prints the fields and JSON parsed from the first
 * command-line argument.
 */
#:project ../src/Evsanix.BarcodePicker.Unified.csproj
var nativeParser = new EvsanixBarcodePicker.Android.Parser.Parser();
var parser = new Evsanix.BarcodePicker.Unified.Parser(nativeParser);

// ratio is a double; the tests expect a double option to arrive on the native side as null.
parser.SetOptions(new() { ["strict"] = true, ["maxLength"] = 48, ["ratio"] = 0.5 });
foreach (var option in nativeParser.Options)
{
    Console.WriteLine($"{option.Key}: {option.Value?.GetType().Name ?? "null"} {option.Value?.Value}");
}

foreach (var field in parser.ParseString(args[0]).Fields)
{
    Console.WriteLine($"({field.Name}) {field.RawString}");
}

Console.WriteLine(parser.ParseRawData(System.Text.Encoding.ASCII.GetBytes(args[0])).JsonString);
