/*
 * Declares an empty class whose one method, Execute, does nothing.
 */
namespace Pellazo.Razor.Components.Bootstrap;
public class _Imports
{
    protected void Execute() { }
}
