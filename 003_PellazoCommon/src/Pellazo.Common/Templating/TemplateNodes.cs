/*
 * Node tree of a parsed template: TemplateParser fills the child lists line by line, and
 * TemplateEngine walks them in order, appending text, writing placeholder values, choosing a
 * branch or repeating a body. Its switch has no case for set nodes, so they write nothing there.
 * Each node keeps its starting line for error messages.
 */
using System.Collections.Generic;

namespace Pellazo.Common.Templating
{
    internal abstract class Node
    {
        protected Node(int line)
        {
            Line = line;
        }

        /// <summary>
        /// The 1-based template line the node starts on.
        /// </summary>
        public int Line { get; }
    }

    internal sealed class RootNode : Node
    {
        public RootNode()
            : base(1)
        {
        }

        public List<Node> Children { get; } = new();
    }

    internal sealed class TextNode : Node
    {
        public TextNode(int line, string text)
            : base(line)
        {
            Text = text;
        }

        /// <summary>
        /// Raw text including any line break, e.g. '!\n' after a placeholder.
        /// </summary>
        public string Text { get; }
    }

    internal sealed class OutputNode : Node
    {
        public OutputNode(int line, string expressionText)
            : base(line)
        {
            ExpressionText = expressionText;
        }

        public string ExpressionText { get; }
    }

    internal sealed class SetNode : Node
    {
        public SetNode(int line, string name, string expressionText)
            : base(line)
        {
            Name = name;
            ExpressionText = expressionText;
        }

        public string Name { get; }

        public string ExpressionText { get; }
    }

    /// <summary>
    /// The parser reads a null ElseNodes as 'no #else yet' when it accepts #else, then moves the
    /// open target from ThenNodes to the new list.
    /// </summary>
    internal sealed class IfNode : Node
    {
        public IfNode(int line, string conditionText)
            : base(line)
        {
            ConditionText = conditionText;
        }

        public string ConditionText { get; }

        public List<Node> ThenNodes { get; } = new();

        /// <summary>
        /// The nodes after <c>#else</c>; <c>null</c> when the block has no <c>#else</c>.
        /// </summary>
        public List<Node>? ElseNodes { get; set; }
    }

    internal sealed class ForeachNode : Node
    {
        public ForeachNode(int line, string variableName, string sourceText)
            : base(line)
        {
            VariableName = variableName;
            SourceText = sourceText;
        }

        /// <summary>
        /// Bound to each item with PushLocal and removed after each pass over Body, even when
        /// rendering throws.
        /// </summary>
        public string VariableName { get; }

        public string SourceText { get; }

        public List<Node> Body { get; } = new();
    }
}
