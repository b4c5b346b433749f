/*
 * Mutable record holding a progress range, current value and status message.
 */
namespace Pellazo.Common.Models;

public sealed record ProgressInfo
{
    public int Minimum { get; set; }
    public int Maximum { get; set; }
    public int Value { get; set; }
    public string Message { get; set; }
}
