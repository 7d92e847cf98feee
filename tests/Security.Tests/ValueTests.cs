using System;
using App.Filters;
using App.Keys;
using App.Labels;
using App.Metrics;
using App.Spans;
using App.Streams;
using Configuration.Keys;
using Flags;
using Lazy.Values;
using Triples;
using Xunit;

namespace Security.Tests
{
    public class ValueTests
    {
        [Fact]
        public void KeysCompareByTheirParts()
        {
            NodeSummary a = new NodeSummary(), b = new NodeSummary();

            // Omitting the third part is the same as passing 0.
            Assert.Equal(new CacheKey(a, b), new CacheKey(a, b, 0));
            Assert.Equal(new CacheKey(a, b, 1).GetHashCode(), new CacheKey(a, b, 1).GetHashCode());
            Assert.NotEqual(new CacheKey(a, b, 1), new CacheKey(a, b, 2));
            // The second part takes part in equality.
            Assert.NotEqual(new CacheKey(a, b), new CacheKey(a, a));

            var span = new SourceSpan(a, b, a, new Metric(1, 2, 3, 4));
            // The metric is left out of span equality and hashing.
            Assert.Equal(new SourceSpan(a, b, a), span);
            Assert.Equal(new SourceSpan(a, b, a).GetHashCode(), span.GetHashCode());
            Assert.NotEqual(new SourceSpan(a, a, a), span);
            Assert.Equal(new Metric(1, 2, 3, 4), new Metric(1, 2, 3, 4));
            Assert.NotEqual(new Metric(1, 2, 3, 4), new Metric(1, 2, 3, 5));

            Assert.Equal(new FilterItem(a), new FilterItem(a));
            Assert.Equal(new FilterItem(a).GetHashCode(), new FilterItem(a).GetHashCode());
            Assert.NotEqual(new FilterItem(a), new FilterItem(b));
            Assert.Equal(new LabelItem(a), new LabelItem(a));
            Assert.NotEqual(new LabelItem(a), new LabelItem(b));
            // Equal wrapped values still differ across FilterItem and LabelItem.
            Assert.False(new LabelItem(a).Equals(new FilterItem(a)));
        }

        [Fact]
        public void BitFlagsCombine()
        {
            var low = new BitFlags(0b0011);
            var odd = new BitFlags(0b0101);

            // Intersect returns a new value, 0011 & 0101 = 0001, and leaves both inputs unchanged.
            Assert.Equal(0b0001, low.Intersect(odd).Value.ToInt32());
            Assert.Equal(0b0011, low.Value.ToInt32());
            Assert.Equal(0b0101, odd.Value.ToInt32());
            // True when the argument has bits outside this one: 0101 has 0100, while 0001 has
            // none.
            Assert.True(low.HasExtraBits(odd));
            Assert.False(low.HasExtraBits(new BitFlags(0b0001)));
            // UnionWith changes this instance in place: 0011 | 0101 = 0111.
            low.UnionWith(odd);
            Assert.Equal(0b0111, low.Value.ToInt32());
            // Only 33023 counts as default; the parameterless constructor gives some other value.
            Assert.True(new BitFlags(33023).IsDefault);
            Assert.False(new BitFlags().IsDefault);
        }

        private class Holder : LazyHolder
        {
            public int Calls;
            public bool GiveNull;

            protected override HeldValue CreateValue()
            {
                Calls++;
                return GiveNull ? null : new HeldValue();
            }
        }

        [Fact]
        public void LazyHolderCreatesItsValueOnce()
        {
            var holder = new Holder { GiveNull = true };
            // A null result is not stored, so every call tries to create the value again.
            Assert.Null(holder.Value());
            Assert.Null(holder.Value());
            holder.GiveNull = false;
            HeldValue value = holder.Value();

            Assert.NotNull(value);
            Assert.Same(value, holder.Value());
            // Two null attempts plus one success; later calls reuse the stored value.
            Assert.Equal(3, holder.Calls);
        }

        [Fact]
        public void KeyTablesKeepTheirPrefixes()
        {
            string key13 = ResourceKeys.ResourceKeys.StringKey13.ToString();
            string key14 = ResourceKeys.ResourceKeys.StringKey14.ToString();
            string key15 = ResourceKeys.ResourceKeys.StringKey15.ToString();

            // Each later key extends the one before it, yet 14 and 15 must still differ.
            Assert.StartsWith(key13, key14);
            Assert.StartsWith(key14, key15);
            Assert.NotEqual(key14, key15);
            Assert.StartsWith(SettingKeys.BaseKey.ToString(), SettingKeys.Key31.ToString());
            // These setting keys are the very same objects as the resource keys.
            Assert.Same(ResourceKeys.ResourceKeys.StringKey36, SettingKeys.Key32);
            Assert.Same(ResourceKeys.ResourceKeys.StringKey42, SettingKeys.Key33);
        }

        [Fact]
        public void BlockCopierCopiesOneByteAfterInit()
        {
            ICopyStep copier = new BlockCopier();
            byte[] input = { 5, 6 };
            byte[] output = new byte[3];

            // Copying before Init throws.
            Assert.Throws<InvalidOperationException>(() => copier.CopyBlock(input, 0, output, 0));
            copier.Init(true, new CloseEventArgs());
            // Copies one byte: input[1] = 6 lands at output[2].
            Assert.Equal(1, copier.CopyBlock(input, 1, output, 2));
            Assert.Equal(new byte[] { 0, 0, 6 }, output);
            // An input or output offset past the end throws CopyException.
            Assert.Throws<CopyException>(() => copier.CopyBlock(input, 2, output, 0));
            Assert.Throws<CopyException>(() => copier.CopyBlock(input, 0, output, 3));
        }

        [Fact]
        public void TripleClonesAndShowsItsValues()
        {
            var triple = new Triple(new FirstValue(), new SecondValue(), new ThirdValue());
            var copy = (Triple)triple.Clone();

            Assert.NotSame(triple, copy);
            // Clone is shallow, so the copy holds the same three value instances.
            Assert.Same(triple.First(), copy.First());
            Assert.Same(triple.Second(), copy.Second());
            Assert.Same(triple.Third(), copy.Third());
            string text = triple.ToString();
            // ToString includes the full type name of each value.
            Assert.Contains(typeof(FirstValue).FullName, text);
            Assert.Contains(typeof(SecondValue).FullName, text);
            Assert.Contains(typeof(ThirdValue).FullName, text);
        }
    }
}
