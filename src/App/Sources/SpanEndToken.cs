/*
 * Parser subclass that adds one token summary to the inherited span.
 */
using App.Parsing;
namespace App.Sources
{
    internal class SpanEndToken : SpanParserBase
    {
        private readonly NodeSummary token;
        public NodeSummary GetToken() { return token; }
    }
}
