/*
 * Root of a parsed Clausewitz tree holding the top-level nodes. It is not a
 * ClausewitzContainerNode, so its children are given a null Parent.
 */
using System.Diagnostics;

namespace Pellazo.Common.Text.Clausewitz;

[DebuggerDisplay("Document: {Children.Count} children")]
public sealed class ClausewitzDocument : INode
{
    public IReadOnlyList<ClausewitzNode> Children => _children;

    internal void Add(ClausewitzNode node)
    {
        ArgumentNullException.ThrowIfNull(node);
        node.Parent = null;
        _children.Add(node);
    }

    public ClausewitzQuery Query() => new(_children);

    public override string ToString() => $"Document ({_children.Count} children)";

    private readonly List<ClausewitzNode> _children = [];
}
