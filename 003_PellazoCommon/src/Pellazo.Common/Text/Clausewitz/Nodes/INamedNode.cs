/*
 * Contract for Clausewitz nodes that expose a name string.
 */
namespace Pellazo.Common.Text.Clausewitz;

public interface INamedNode {
    string Name { get; }
}
