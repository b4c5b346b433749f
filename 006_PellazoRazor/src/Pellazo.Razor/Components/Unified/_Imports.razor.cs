/*
 * Declares an empty class whose one method, Execute, does nothing.
 */
namespace Pellazo.Razor.Components.Unified;
public class _Imports
{
    protected void Execute() { }
}
