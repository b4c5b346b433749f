/*
 * Public entry point that parses Clausewitz text into a ClausewitzDocument. Each call creates a
 * fresh ParserCore and forwards its progress callbacks as ProgressChanged events, raised
 * synchronously on the calling thread. Peek reuses the first-element-only mode to read just the
 * leading entry's key. The static helpers build a throwaway parser, so their progress events have
 * no subscribers.
 */
using Pellazo.Common.Models;

namespace Pellazo.Common.Text.Clausewitz;

public sealed class ClausewitzParser
{
		public event EventHandler<ProgressInfo>? ProgressChanged;
		
        public string? Peek(string content)
        {
	        ArgumentNullException.ThrowIfNull(content);
	        var document = Parse(content, firstElementOnly: true);
			var node = document.Children.Count > 0 ? document.Children[0] : null;
			// A collection or named value yields its name and a tag yields its text; empty,
			// whitespace-only or comment-only input yields null.
			return node switch
			{
				ClausewitzNamedCollection collection => collection.Name,
				ClausewitzNamedValue value => value.Name,
				ClausewitzTag tag => tag.Value,
				_ => null
			};
        }
	    
        public ClausewitzDocument Parse(string content)
        {
            return Parse(content, false);
        }
        
        public ClausewitzDocument Parse(string content, bool firstElementOnly)
        {
	        ArgumentNullException.ThrowIfNull(content);
	        var parser = new ParserCore(content, RaiseProgress, firstElementOnly);
	        return parser.ParseDocument();
        }
        
        public static string? PeekStatic(string content) => new ClausewitzParser().Peek(content);
        public static ClausewitzDocument ParseStatic(string content) => new ClausewitzParser().Parse(content);
        public static ClausewitzDocument ParseStatic(string content, bool firstElementOnly) => new ClausewitzParser().Parse(content, firstElementOnly);

        private void RaiseProgress(int position, int length)
        {
	        ProgressChanged?.Invoke(this, new ProgressInfo()
	        {
		        Maximum = length, Value = position
	        });
        }
}
