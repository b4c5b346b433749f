/*
 * Base for nodes that hold ordered children. Add sets each child's Parent to this container, and
 * EnumerateDepthFirst walks the subtree in pre-order, yielding each node before its descendants.
 */
namespace Pellazo.Common.Text.Clausewitz;

public abstract class ClausewitzContainerNode : ClausewitzNode
{
    public IReadOnlyList<ClausewitzNode> Children => _children;

    internal void Add(ClausewitzNode node)
    {
        ArgumentNullException.ThrowIfNull(node);
        node.Parent = this;
        _children.Add(node);
    }

    /// <summary>
    /// Each call builds a new query over the children.
    /// </summary>
    public ClausewitzQuery Query() => new(_children);

    public IEnumerable<ClausewitzNode> EnumerateDepthFirst()
    {
        foreach (var child in _children)
        {
            yield return child;
            if (child is ClausewitzContainerNode container)
            {
                foreach (var nested in container.EnumerateDepthFirst())
                {
                    yield return nested;
                }
            }
        }
    }

    private readonly List<ClausewitzNode> _children = [];
}
