/*
 * Base for all tree nodes; only this assembly can set Parent.
 */
using System.Diagnostics;

namespace Pellazo.Common.Text.Clausewitz;

[DebuggerDisplay("{GetType().Name,nq}")]
public abstract class ClausewitzNode : INode
{
    public ClausewitzContainerNode? Parent { get; internal set; }
}
