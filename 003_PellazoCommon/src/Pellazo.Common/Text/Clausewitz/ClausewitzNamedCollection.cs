/*
 * A container node that carries the name and operator the binder filters on; the operator defaults
 * to Assign, and OperatorToken gives its text form.
 */
using System.Diagnostics;

namespace Pellazo.Common.Text.Clausewitz;

[DebuggerDisplay("{Name,nq} {OperatorToken,nq}")]
public sealed class ClausewitzNamedCollection : ClausewitzContainerNode, INamedNode
{
    public ClausewitzNamedCollection(string name, ClausewitzOperator op = ClausewitzOperator.Assign)
    {
        Name = name;
        Operator = op;
    }

    public string Name { get; }

    public ClausewitzOperator Operator { get; }

    public string OperatorToken => Operator.ToToken();
}
