/*
 * Parses the single Clausewitz file named on the command line, prints chosen entries of its
 * top-level "country" collection, then writes the whole document back out with two-space
 * indentation. Exit codes are 1 for wrong usage, 2 for a parse error and 0 on success.
 */
using Pellazo.Common.Text.Clausewitz;

if (args.Length != 1)
{
    Console.Error.WriteLine("Usage: Pellazo.Common.Example <clausewitz-file>");
    return 1;
}

ClausewitzDocument document;
try
{
    document = ClausewitzParser.ParseStatic(File.ReadAllText(args[0]));
}
catch (ClausewitzParseException ex)
{
    // Reports the failure as path(line,column): message, with the position taken from the
    // exception.
    Console.Error.WriteLine($"{args[0]}({ex.Line},{ex.Column}): {ex.Message}");
    return 2;
}

var country = document.Query().RequireNamedCollection("country").Query();

Console.WriteLine($"Top-level entries: {string.Join(", ", document.Query().Names())}");
Console.WriteLine($"tag        = {country.RequireString("tag")}");
Console.WriteLine($"name       = {country.GetString("name")}");
Console.WriteLine($"capital    = {country.GetInt32("capital")}");
Console.WriteLine($"founded    = {country.GetDate("founded"):yyyy-MM-dd}");
// Invariant culture keeps a dot as the decimal separator whatever the machine's locale, and a
// missing value prints as empty.
Console.WriteLine($"stability  = {country.GetDouble("stability")?.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
Console.WriteLine($"monarchy   = {country.GetBoolean("is_monarchy")}");
Console.WriteLine($"ideas      = {string.Join(", ", country.RequireNamedCollection("ideas").Query().Tags().Select(t => t.Value))}");
Console.WriteLine($"army       {country.RequireNamedValue("army").OperatorToken} {country.GetInt32("army")}");
Console.WriteLine($"missing    = {country.GetString("missing") ?? "(none)"}");
Console.WriteLine();
Console.WriteLine("Serialized:");
Console.Write(ClausewitzSerializer.Serialize(document, new ClausewitzSerializerOptions { Indent = "  " }));
return 0;
