/*
 * Abstract parser base exposing a source span and its text code to subclasses.
 */
using System;
using App.Spans;
namespace App.Parsing
{
    internal abstract class SpanParserBase : ParserBase
    {
        private readonly SourceSpan span;
        private readonly KindCode text;
        public SourceSpan GetSpan() { return span; }
        public KindCode GetText() { return text; }

        /// <summary>
        /// Rejects a null code, then asks SpanParser for a match; a null match throws
        /// ArgumentException, otherwise the match's start, end and length build a span with no
        /// metric.
        /// </summary>
        private static SourceSpan ParseSpan(KindCode code)
        {
            if (code == null)
                throw new ArgumentNullException(Messages.Get(15806));
            SpanMatch match = SpanParser.Parse(code);
            if (match == null)
                throw new ArgumentException(Messages.Get(113610), Messages.Get(15806));
            return new SourceSpan(match.GetStart(),match.GetEnd(),match.GetLength());
        }
    }
}
