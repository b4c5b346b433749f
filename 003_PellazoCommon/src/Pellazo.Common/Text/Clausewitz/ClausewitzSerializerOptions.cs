/*
 * Formatting switches for ClausewitzSerializer; the defaults give tab indentation, platform
 * newlines, spaced operators and quoting only where required.
 */
namespace Pellazo.Common.Text.Clausewitz;

public sealed class ClausewitzSerializerOptions
{
    public string Indent { get; set; } = "\t";
    public string NewLine { get; set; } = Environment.NewLine;
    public bool SpaceAroundOperators { get; set; } = true;
    public bool QuoteAllStrings { get; set; }
}
