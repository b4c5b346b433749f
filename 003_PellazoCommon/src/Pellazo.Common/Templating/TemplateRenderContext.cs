using System;
using System.Collections.Generic;

namespace Pellazo.Common.Templating
{
    /// <summary>
    /// Names, values and functions available to the expressions of a template.
    /// </summary>
    public sealed class TemplateRenderContext
    {
        /// <summary>
        /// A list used as a stack so the same name can be pushed more than once by nested loops.
        /// </summary>
        private readonly List<KeyValuePair<string, object?>> _locals = new();

        /// <summary>
        /// Values supplied by the caller (for example table names and enum tables).
        /// </summary>
        public Dictionary<string, object?> Symbols { get; } = new(StringComparer.Ordinal);

        /// <summary>
        /// Values set by the template header (<c>#set</c>); they take precedence over <see cref="Symbols"/>.
        /// </summary>
        public Dictionary<string, object?> Globals { get; } = new(StringComparer.Ordinal);

        /// <summary>
        /// Functions callable from expressions, receiving their evaluated arguments.
        /// </summary>
        public Dictionary<string, Func<IReadOnlyList<object?>, object?>> Functions { get; } = new(StringComparer.Ordinal);

        /// <summary>
        /// Looks up a loop variable, innermost scope first.
        /// </summary>
        /// <param name="name">The variable name.</param>
        /// <param name="value">The variable value when found.</param>
        /// <returns><c>true</c> when a loop variable with this name is in scope.</returns>
        public bool TryGetLocal(string name, out object? value)
        {
            // Scanning from the end finds the innermost binding first.
            for (var i = _locals.Count - 1; i >= 0; i--)
            {
                if (string.Equals(_locals[i].Key, name, StringComparison.Ordinal))
                {
                    value = _locals[i].Value;
                    return true;
                }
            }

            value = null;
            return false;
        }

        /// <summary>
        /// Every push must be matched by one PopLocal. PopLocal with nothing pushed throws from
        /// RemoveAt.
        /// </summary>
        internal void PushLocal(string name, object? value)
        {
            _locals.Add(new KeyValuePair<string, object?>(name, value));
        }

        internal void PopLocal()
        {
            _locals.RemoveAt(_locals.Count - 1);
        }
    }
}
