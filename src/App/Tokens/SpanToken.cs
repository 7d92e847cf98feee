/*
 * Parser subclass adding a text summary alongside the inherited span.
 */
using App.Parsing;
namespace App.Tokens
{
    internal class SpanToken : SpanParserBase
    {
        private readonly NodeSummary text;
        public NodeSummary Text { get { return text; } }
    }
}
