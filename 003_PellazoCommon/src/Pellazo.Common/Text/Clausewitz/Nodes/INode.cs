namespace Pellazo.Common.Text.Clausewitz;

/// <summary>
/// Marks a Clausewitz document and its nodes; a bound property of this type receives the raw node.
/// </summary>
public interface INode {
}
