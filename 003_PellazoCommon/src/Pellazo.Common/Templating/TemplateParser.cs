/*
 * Turns template text into the node tree that TemplateEngine renders, one line at a time: a line
 * is escaped text, a directive, or text split around {{ }} placeholders. A stack of open #if and
 * #foreach blocks decides which list each new node joins. Syntax errors throw a
 * TemplateRuntimeException built by Error with the 1-based line.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Pellazo.Common.Templating
{
    internal static class TemplateParser
    {
        /// <summary>
        /// An ASCII identifier not starting with a digit, then '=', then a non-blank expression:
        /// 'Title = "Orders"' gives Title and "Orders".
        /// </summary>
        private static readonly Regex SetHead = new(@"^([A-Za-z_][A-Za-z0-9_]*)\s*=\s*(\S.*)$", RegexOptions.CultureInvariant);

        /// <summary>
        /// 'col in Columns' gives col and Columns; the word in needs blanks on both sides.
        /// </summary>
        private static readonly Regex ForeachHead = new(@"^([A-Za-z_][A-Za-z0-9_]*)\s+in\s+(\S.*)$", RegexOptions.CultureInvariant);

        public static RootNode Parse(string template)
        {
            var root = new RootNode();
            // The innermost block is on top. Owner serves the #else check and the unclosed-block
            // error, and Target receives the nodes of the following lines.
            var open = new Stack<(Node Owner, List<Node> Target)>();
            var lineNumber = 0;
            var start = 0;

            while (start < template.Length)
            {
                lineNumber++;
                var newline = template.IndexOf('\n', start);
                // The slice keeps its '\n', so text keeps its breaks as written; an empty template
                // yields an empty root.
                var end = newline < 0 ? template.Length : newline + 1;
                var line = template[start..end];
                start = end;

                // Stripping '\n' then '\r' lets directives be found under either line ending.
                var content = line.TrimEnd('\n').TrimEnd('\r');
                var target = open.Count == 0 ? root.Children : open.Peek().Target;
                var indent = content.Length - content.TrimStart(' ', '\t').Length;

                // Drops one of the two '#', then scans the line for placeholders: '  ##if DEBUG'
                // becomes '  #if DEBUG'.
                if (string.CompareOrdinal(content, indent, "##", 0, 2) == 0)
                {
                    ParseText(line.Remove(indent, 1), lineNumber, target);
                    continue;
                }

                var word = ReadDirective(content, indent);
                if (word is null)
                {
                    ParseText(line, lineNumber, target);
                    continue;
                }

                // A directive line adds no text node, so it writes nothing, not even its break;
                // #else and #end ignore this rest.
                var head = content[(indent + 1 + word.Length)..].Trim();
                switch (word)
                {
                    case "set":
                    {
                        var m = SetHead.Match(head);
                        if (!m.Success)
                        {
                            throw Error("Invalid #set; expected '#set Name = expression'", lineNumber);
                        }

                        target.Add(new SetNode(lineNumber, m.Groups[1].Value, m.Groups[2].Value.TrimEnd()));
                        break;
                    }

                    case "if":
                    {
                        var node = new IfNode(lineNumber, head);
                        target.Add(node);
                        open.Push((node, node.ThenNodes));
                        break;
                    }

                    case "else":
                    {
                        // Only an #if without an else list may take #else, so a second #else, or
                        // one inside a #foreach, throws; the same #end then closes the else list.
                        if (open.Count == 0 || open.Peek().Owner is not IfNode { ElseNodes: null } ifNode)
                        {
                            throw Error("#else without matching #if", lineNumber);
                        }

                        open.Pop();
                        ifNode.ElseNodes = new List<Node>();
                        open.Push((ifNode, ifNode.ElseNodes));
                        break;
                    }

                    case "end":
                    {
                        if (open.Count == 0)
                        {
                            throw Error("#end without matching #if or #foreach", lineNumber);
                        }

                        open.Pop();
                        break;
                    }

                    case "foreach":
                    {
                        var m = ForeachHead.Match(head);
                        if (!m.Success)
                        {
                            throw Error("Invalid #foreach; expected '#foreach item in expression'", lineNumber);
                        }

                        var node = new ForeachNode(lineNumber, m.Groups[1].Value, m.Groups[2].Value.TrimEnd());
                        target.Add(node);
                        open.Push((node, node.Body));
                        break;
                    }
                }
            }

            // Reported at the opening line of the innermost unclosed block.
            if (open.Count > 0)
            {
                var owner = open.Peek().Owner;
                throw Error(owner is IfNode ? "#if is not closed by #end" : "#foreach is not closed by #end", owner.Line);
            }

            return root;
        }

        /// <summary>
        /// The closing dot is what TemplateEngine trims off an evaluation error's message before
        /// wrapping it again with the line.
        /// </summary>
        internal static TemplateRuntimeException Error(string message, int line)
        {
            return new TemplateRuntimeException($"{message} (line {line}).");
        }

        private static string? ReadDirective(string content, int indent)
        {
            if (indent >= content.Length || content[indent] != '#')
            {
                return null;
            }

            // A digit or underscore right after the letters means a longer name, so '#if1' is
            // text; '#endregion' reads as 'endregion' and is text too.
            var i = indent + 1;
            while (i < content.Length && char.IsLetter(content[i]))
            {
                i++;
            }

            if (i < content.Length && (char.IsDigit(content[i]) || content[i] == '_'))
            {
                return null;
            }

            var word = content[(indent + 1)..i];
            return word is "set" or "if" or "else" or "end" or "foreach" ? word : null;
        }

        private static void ParseText(string line, int lineNumber, List<Node> target)
        {
            var pos = 0;
            while (true)
            {
                // Splits around each {{ }} pair without creating empty text nodes: 'Hi {{ Name
                // }}!\n' gives 'Hi ', placeholder Name, then '!\n'.
                var open = line.IndexOf("{{", pos, StringComparison.Ordinal);
                if (open < 0)
                {
                    break;
                }

                var close = line.IndexOf("}}", open + 2, StringComparison.Ordinal);
                if (close < 0)
                {
                    throw Error("Placeholder '{{' is not closed by '}}' on the same line", lineNumber);
                }

                if (open > pos)
                {
                    target.Add(new TextNode(lineNumber, line[pos..open]));
                }

                target.Add(new OutputNode(lineNumber, line[(open + 2)..close].Trim()));
                pos = close + 2;
            }

            if (pos < line.Length)
            {
                target.Add(new TextNode(lineNumber, line[pos..]));
            }
        }
    }
}
