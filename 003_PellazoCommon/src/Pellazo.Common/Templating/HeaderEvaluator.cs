/*
 * Evaluates a template's header, the leading run of top-level #set nodes, in order. Each result is
 * stored in context.Globals under its name, so later sets can refer to earlier ones. Before any
 * value is assigned, the rest of the tree is scanned, and a #set found after the header, including
 * inside if or foreach bodies, throws.
 */
using System.Linq;

namespace Pellazo.Common.Templating
{
    internal static class HeaderEvaluator
    {
        public static void EvaluateHeaderSets(Node root, TemplateRenderContext context)
        {
            if (root is not RootNode rootNode)
            {
                throw new TemplateRuntimeException("Root node must be a RootNode.");
            }

            // Header = leading #set nodes only.
            int i = 0;
            // For children [Set, Set, Text, Set], the header ends at i = 2, and the check below
            // then rejects the Set at index 3.
            while (i < rootNode.Children.Count && rootNode.Children[i] is SetNode)
            {
                i++;
            }

            // Any #set outside of header is an error.
            for (int k = i; k < rootNode.Children.Count; k++)
            {
                if (ContainsSetNode(rootNode.Children[k]))
                {
                    throw new TemplateRuntimeException("#set is only allowed in the template header (top-level before other content).");
                }
            }

            // Evaluate header sets in order
            for (int j = 0; j < i; j++)
            {
                var set = (SetNode)rootNode.Children[j];
                var value = ExpressionEvaluator.Evaluate(set.ExpressionText, context);
                // A repeated name overwrites the earlier value.
                context.Globals[set.Name] = value;
            }
        }

        /// <summary>
        /// Recurses into both if branches (ElseNodes may be null) and into foreach bodies; other
        /// node kinds count as leaves.
        /// </summary>
        private static bool ContainsSetNode(Node node)
        {
            if (node is SetNode)
            {
                return true;
            }

            if (node is IfNode ifNode)
            {
                if (ifNode.ThenNodes.Any(ContainsSetNode))
                {
                    return true;
                }

                if (ifNode.ElseNodes != null && ifNode.ElseNodes.Any(ContainsSetNode))
                {
                    return true;
                }
            }

            if (node is ForeachNode foreachNode)
            {
                if (foreachNode.Body.Any(ContainsSetNode))
                {
                    return true;
                }

                return false;
            }

            return false;
        }
    }
}
