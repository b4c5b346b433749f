using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Pellazo.Common.Templating
{
    /// <summary>
    /// Renders text templates against a <see cref="TemplateRenderContext"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A directive is a line whose first non-blank text is <c>#set</c>, <c>#if</c>, <c>#else</c>, <c>#end</c>
    /// or <c>#foreach</c> as a whole word; the whole line, line break included, writes nothing. Any other
    /// <c>#word</c> (such as <c>#region</c> or <c>#nullable</c>) is plain text.
    /// </para>
    /// <list type="bullet">
    /// <item><c>#set Name = expression</c>: only in the header, the leading run of <c>#set</c> lines; stores a global.</item>
    /// <item><c>#if expression</c> … [<c>#else</c> …] <c>#end</c>: null, false, "" and empty sequences are false.</item>
    /// <item><c>#foreach item in expression</c> … <c>#end</c>: iterates any sequence except a string; <c>item</c>
    /// is a local inside the body and hides globals and symbols of the same name.</item>
    /// <item>A line starting (after blanks) with <c>##</c> is written with one <c>#</c> removed, so <c>##if DEBUG</c>
    /// writes <c>#if DEBUG</c>.</item>
    /// <item><c>{{ expression }}</c> within a line writes the value (invariant culture); null writes nothing.</item>
    /// </list>
    /// <para>
    /// Expressions are literals (<c>"text"</c>, integers, <c>true</c>, <c>false</c>, <c>null</c>), names, function
    /// calls <c>Name(arg, …)</c> and member access <c>a.B</c>. Line breaks are kept as written. Errors throw
    /// <see cref="TemplateRuntimeException"/> naming the template line.
    /// </para>
    /// </remarks>
    public class TemplateEngine
    {
        /// <summary>
        /// Renders a template.
        /// </summary>
        /// <param name="template">The template text.</param>
        /// <param name="context">The symbols and functions the template may use.</param>
        /// <returns>The rendered text.</returns>
        public string Render(string template, TemplateRenderContext context)
        {
            ArgumentNullException.ThrowIfNull(template);
            ArgumentNullException.ThrowIfNull(context);

            var root = TemplateParser.Parse(template);
            // The SetNodes stay in root.Children, but RenderNodes has no case for them, so the
            // header writes nothing.
            HeaderEvaluator.EvaluateHeaderSets(root, context);

            var output = new StringBuilder(template.Length);
            RenderNodes(root.Children, context, output);
            return output.ToString();
        }

        private static void RenderNodes(List<Node> nodes, TemplateRenderContext context, StringBuilder output)
        {
            foreach (var node in nodes)
            {
                switch (node)
                {
                    case TextNode text:
                        output.Append(text.Text);
                        break;

                    case OutputNode placeholder:
                        var value = Evaluate(placeholder.ExpressionText, placeholder.Line, context);
                        // Invariant culture makes 1.5 render as "1.5" under any current culture.
                        // Appending a null string adds nothing.
                        output.Append(value is IFormattable formattable
                            ? formattable.ToString(null, CultureInfo.InvariantCulture)
                            : value?.ToString());
                        break;

                    case IfNode ifNode:
                        if (IsTrue(Evaluate(ifNode.ConditionText, ifNode.Line, context)))
                        {
                            RenderNodes(ifNode.ThenNodes, context, output);
                        }
                        else if (ifNode.ElseNodes != null)
                        {
                            RenderNodes(ifNode.ElseNodes, context, output);
                        }

                        break;

                    case ForeachNode foreachNode:
                        var source = Evaluate(foreachNode.SourceText, foreachNode.Line, context);
                        // A string is an IEnumerable of chars, so it is rejected explicitly rather
                        // than iterated character by character.
                        if (source is not IEnumerable items || source is string)
                        {
                            throw TemplateParser.Error(
                                $"#foreach source '{foreachNode.SourceText}' is not a sequence", foreachNode.Line);
                        }

                        foreach (var item in items)
                        {
                            // The finally keeps pushes and pops paired when the body throws. A
                            // nested loop with the same variable name hides the outer one until it
                            // pops.
                            context.PushLocal(foreachNode.VariableName, item);
                            try
                            {
                                RenderNodes(foreachNode.Body, context, output);
                            }
                            finally
                            {
                                context.PopLocal();
                            }
                        }

                        break;
                }
            }
        }

        private static object? Evaluate(string expressionText, int line, TemplateRenderContext context)
        {
            try
            {
                return ExpressionEvaluator.Evaluate(expressionText, context);
            }
            catch (TemplateRuntimeException ex)
            {
                throw TemplateParser.Error(ex.Message.TrimEnd('.'), line);
            }
        }

        /// <summary>
        /// Only null, false, an empty string and an empty sequence are false. Numbers, including 0,
        /// fall to the default and count as true.
        /// </summary>
        private static bool IsTrue(object? value)
        {
            switch (value)
            {
                case null:
                    return false;
                case bool b:
                    return b;
                case string s:
                    return s.Length > 0;
                case IEnumerable sequence:
                    // Only the first element is requested, and the enumerator is disposed so a
                    // lazy source releases its resources.
                    var enumerator = sequence.GetEnumerator();
                    try
                    {
                        return enumerator.MoveNext();
                    }
                    finally
                    {
                        (enumerator as IDisposable)?.Dispose();
                    }

                default:
                    return true;
            }
        }
    }
}
