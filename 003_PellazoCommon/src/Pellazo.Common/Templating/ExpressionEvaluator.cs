/*
 * Parses one template expression into a small record tree and evaluates it against a
 * TemplateRenderContext. The grammar has no operators: it is a primary (string or integer literal,
 * true/false/null, a parenthesised expression, an identifier or a function call) followed by any
 * number of .Member accesses. The parser walks the text with a single cursor, and each Parse
 * method advances the cursor past what it read. Evaluation recurses over the tree: identifiers
 * resolve through locals, then Globals, then Symbols; member access reads dictionaries or public
 * properties; calls look up Functions and pass the evaluated arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Pellazo.Common.Templating
{
    internal static class ExpressionEvaluator
    {
        public static object? Evaluate(string expressionText, TemplateRenderContext context)
        {
            ArgumentNullException.ThrowIfNull(expressionText);
            ArgumentNullException.ThrowIfNull(context);

            var p = new ExpressionParser(expressionText);
            var expr = p.ParseExpression();
            // Without this check, trailing text would be ignored. "a b" parses a, stops before b
            // and throws Unexpected token at 'b'.
            p.ExpectEnd();

            return Evaluate(expr, context);
        }

        private static object? Evaluate(Expression expression, TemplateRenderContext context)
        {
            if (expression is LiteralExpression lit)
            {
                return lit.Value;
            }

            if (expression is IdentifierExpression id)
            {
                // This lookup order means a local hides a global of the same name, and a global
                // hides a registered symbol.
                if (context.TryGetLocal(id.Name, out var local))
                {
                    return local;
                }

                if (context.Globals.TryGetValue(id.Name, out var global))
                {
                    return global;
                }

                if (context.Symbols.TryGetValue(id.Name, out var symbol))
                {
                    return symbol;
                }

                throw new TemplateRuntimeException($"Unknown identifier '{id.Name}'.");
            }

            if (expression is MemberAccessExpression ma)
            {
                var target = Evaluate(ma.Target, context)
                             ?? throw new TemplateRuntimeException(
                                 $"Cannot access member '{ma.MemberName}' on null.");

                // Special-case dictionaries
                if (target is Dictionary<string, object> dict)
                {
                    // A missing key in a Dictionary<string, object>, the type enum tables use,
                    // throws instead of falling back to property lookup.
                    if (!dict.TryGetValue(ma.MemberName, out var value))
                    {
                        throw new TemplateRuntimeException(
                            $"Unknown member '{ma.MemberName}'.");
                    }

                    return value;
                }

                // For other dictionaries, a missing key falls through to property lookup, so a
                // Hashtable without a "Count" key yields its Count property.
                if (target is IDictionary idict && idict.Contains(ma.MemberName))
                {
                    return idict[ma.MemberName];
                }

                // Fallback: property on object ...
                var prop = target.GetType().GetProperty(
                    ma.MemberName,
                    BindingFlags.Public | BindingFlags.Instance);

                // Indexers are skipped because GetValue without index arguments cannot read them.
                if (prop != null && prop.GetIndexParameters().Length == 0)
                {
                    return prop.GetValue(target);
                }

                throw new TemplateRuntimeException(
                    $"Member access is only supported on enum tables/dictionaries. Target was '{target.GetType().Name}'.");
            }

            if (expression is CallExpression call)
            {
                if (!context.Functions.TryGetValue(call.FunctionName, out var func))
                {
                    throw new TemplateRuntimeException($"Unknown function '{call.FunctionName}'.");
                }

                // All arguments are evaluated left to right before the call. An error in any
                // argument therefore surfaces before the function's own argument-count check.
                var args = new List<object?>();
                foreach (var arg in call.Args)
                {
                    args.Add(Evaluate(arg, context));
                }

                // Values reach the function unconverted; wrappers registered through
                // ContextRegistration do the count check and type conversion.
                return func(args);
            }

            throw new TemplateRuntimeException("Unknown expression type: " + expression.GetType().Name);
        }


        private abstract record Expression;

        private sealed record LiteralExpression(object? Value) : Expression;

        private sealed record IdentifierExpression(string Name) : Expression;

        private sealed record MemberAccessExpression(Expression Target, string MemberName) : Expression;

        private sealed record CallExpression(string FunctionName, List<Expression> Args) : Expression;

        /// <summary>
        /// Recursive-descent parser over _s; _i is the index of the next unread character and only
        /// moves forward.
        /// </summary>
        private sealed class ExpressionParser
        {
            private readonly string _s;
            private int _i;

            public ExpressionParser(string s)
            {
                _s = s;
            }

            public Expression ParseExpression()
            {
                // FIRST: handle identifiers / parentheses / literals / calls.
                var expr = ParsePrimary();

                // After a primary, we can allow member access chains like Foo.Bar.Baz
                SkipWs();
                // Chains bind left to right, so a.b.c becomes Member(Member(a, b), c). They also
                // follow calls and parentheses, as in f().x.
                while (Peek('.'))
                {
                    Consume('.');
                    SkipWs();
                    var member = ParseIdentifier();
                    expr = new MemberAccessExpression(expr, member);
                    SkipWs();
                }

                return expr;
            }

            public void ExpectEnd()
            {
                SkipWs();
                if (_i != _s.Length)
                {
                    throw new TemplateRuntimeException("Unexpected token at '" + _s.Substring(_i) + "'.");
                }
            }

            private Expression ParsePrimary()
            {
                SkipWs();

                // string literal
                if (Peek('"'))
                {
                    var strLit = ParseStringLiteral();
                    return new LiteralExpression(strLit);
                }

                // number literal (int64)
                if (PeekDigit() || (Peek('-') && PeekDigit(1)))
                {
                    var numLit = ParseNumberLiteral();
                    return new LiteralExpression(numLit);
                }

                // keywords: true/false/null
                if (TryReadKeyword("true"))
                {
                    return new LiteralExpression(true);
                }

                if (TryReadKeyword("false"))
                {
                    return new LiteralExpression(false);
                }

                if (TryReadKeyword("null"))
                {
                    return new LiteralExpression(null);
                }

                // parenthesized expression
                if (Peek('('))
                {
                    // Parentheses only group: the inner expression is returned unchanged, and any
                    // .Member after ')' is handled by the caller's chain loop.
                    Consume('(');
                    var insideExpr = ParseExpression();
                    SkipWs();
                    Consume(')');
                    return insideExpr;
                }

                // identifier (variable, loop var, symbol) OR function call
                var firstIdent = ParseIdentifier();
                SkipWs();

                // function call: Name '(' args ')'
                if (Peek('('))
                {
                    Consume('(');
                    var args = new List<Expression>();
                    SkipWs();

                    // An empty list such as f() skips the loop. A trailing comma, as in f(a,),
                    // makes the next ParseExpression reach ')' and fail with Expected identifier.
                    if (!Peek(')'))
                    {
                        while (true)
                        {
                            var argExpr = ParseExpression();
                            args.Add(argExpr);

                            SkipWs();
                            if (!Peek(','))
                            {
                                break;
                            }

                            Consume(',');
                            SkipWs();
                        }
                    }

                    Consume(')');

                    return new CallExpression(firstIdent, args);
                }

                return new IdentifierExpression(firstIdent);
            }

            private string ParseIdentifier()
            {
                SkipWs();

                // The first character must be a letter (any Unicode letter per char.IsLetter) or
                // an underscore; later characters may also be digits.
                if (_i >= _s.Length || (!char.IsLetter(_s[_i]) && _s[_i] != '_'))
                {
                    throw new TemplateRuntimeException("Expected identifier.");
                }

                var start = _i;
                _i++;

                while (_i < _s.Length &&
                       (char.IsLetterOrDigit(_s[_i]) || _s[_i] == '_'))
                {
                    _i++;
                }

                return _s[start.._i];
            }

            private string ParseStringLiteral()
            {
                Consume('"');

                var sb = new StringBuilder();

                while (_i < _s.Length)
                {
                    var ch = _s[_i++];

                    if (ch == '"')
                    {
                        return sb.ToString();
                    }

                    if (ch == '\\')
                    {
                        if (_i >= _s.Length)
                        {
                            throw new TemplateRuntimeException("Unterminated escape sequence in string literal.");
                        }

                        var esc = _s[_i++];
                        // Listed escapes map to control characters or literal quote and backslash;
                        // any other escaped character is kept as itself, so \q yields q.
                        sb.Append(esc switch
                        {
                            '\\' => '\\',
                            '"' => '"',
                            'n' => '\n',
                            'r' => '\r',
                            't' => '\t',
                            _ => esc
                        });
                        continue;
                    }

                    sb.Append(ch);
                }

                // Reached when the text ends before a closing quote.
                throw new TemplateRuntimeException("Unterminated string literal.");
            }

            /// <summary>
            /// Reads an optional minus sign and decimal digits only, with no fraction or exponent.
            /// "1.5" reads 1, the chain loop then takes '.', and ParseIdentifier fails on 5. Values
            /// outside the long range fail TryParse and throw Invalid number literal.
            /// </summary>
            private long ParseNumberLiteral()
            {
                SkipWs();
                var start = _i;

                if (Peek('-'))
                {
                    _i++;
                }

                while (_i < _s.Length && char.IsDigit(_s[_i]))
                {
                    _i++;
                }

                var text = _s[start.._i];
                if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value))
                {
                    return value;
                }

                throw new TemplateRuntimeException($"Invalid number literal '{text}'.");
            }

            /// <summary>
            /// Compares ordinally at the cursor and advances only on a match that is followed by a
            /// non-identifier character or the end of text. Its SkipWs still moves the cursor past
            /// whitespace when it returns false.
            /// </summary>
            private bool TryReadKeyword(string kw)
            {
                SkipWs();
                var len = kw.Length;
                if (_i + len > _s.Length)
                {
                    return false;
                }

                if (string.CompareOrdinal(_s, _i, kw, 0, len) != 0)
                {
                    return false;
                }

                // word boundary check: next char must not be letter/digit/underscore
                var after = _i + len;
                if (after < _s.Length)
                {
                    if (char.IsLetterOrDigit(_s[after]) || _s[after] == '_')
                    {
                        return false;
                    }
                }

                _i += len;
                return true;
            }

            private void SkipWs()
            {
                while (_i < _s.Length && char.IsWhiteSpace(_s[_i]))
                {
                    _i++;
                }
            }

            private bool Peek(char c, int lookahead = 0)
            {
                // Positions past the end read as no match, so callers need no bounds checks.
                var idx = _i + lookahead;
                return idx < _s.Length && _s[idx] == c;
            }

            private bool PeekDigit(int lookahead = 0)
            {
                var idx = _i + lookahead;
                return idx < _s.Length && char.IsDigit(_s[idx]);
            }

            /// <summary>
            /// When the next character differs, this throws without consuming anything. It does not
            /// skip whitespace, so callers run SkipWs first.
            /// </summary>
            private void Consume(char c)
            {
                if (!Peek(c))
                {
                    throw new TemplateRuntimeException($"Expected '{c}'.");
                }

                _i++;
            }
        }
    }
}
