/*
 * Builds a display name for a NameSource. A null or sentinel handle, or a kind other than the two
 * handled ones, yields the source kind's Id. Otherwise an inner kind is read from the handle,
 * described by DescribeKind and followed by a fixed message text.
 */
namespace Resolvers
{
    internal class NameResolver
    {
        private static readonly MarkerValue Sentinel = EmptyValues.Marker;

        internal static string ResolveName(NameSource source)
        {
            EntryHandle handle = source.GetHandle();
            // Comparing against the shared sentinel means a placeholder handle is treated like a
            // missing one, so neither decoding branch runs on it.
            if (handle == null || Sentinel.Equals(handle))
                return source.GetKind().Id;

            if (source.GetKind().Equals(RoleTags.Keyed))
            {
                // The keyed case names the kind of the key's target rather than the source's own
                // kind.
                KeyRef keyRef = KeyRef.FromHandle(handle);
                return DescribeKind(keyRef.GetTarget().GetKind()) + Messages.Get(117132);
            }

            if (source.GetKind().Equals(ResourceKeys.StringKey08))
            {
                BlobReader blob = BlobReader.Read(handle);
                // Only the first byte of the blob is read, cast straight to a KindCode.
                return DescribeKind((KindCode)blob[0]) + Messages.Get(177324);
            }

            return source.GetKind().Id;
        }

        private static string DescribeKind(KindCode kind)
        {
            // The checks run in order and the first match wins.
            if (RoleTags.Plain.Equals(kind))
                return Messages.Get(88584);

            if (FlagKinds.Flagged.Equals(kind))
                return Messages.Get(88514);

            if (ItemKinds.First.Equals(kind))
                return Messages.Get(93262);

            if (ItemKinds.Second.Equals(kind))
                return Messages.Get(88526);

            if (ItemKinds.Third.Equals(kind))
                return Messages.Get(88542);

            if (ItemKinds.Fourth.Equals(kind))
                return Messages.Get(88558);

            if (ActionKinds.First.Equals(kind))
                return Messages.Get(93442);

            if (ActionKinds.Second.Equals(kind))
                return Messages.Get(88594);

            if (ActionKinds.Third.Equals(kind))
                return Messages.Get(93464);

            if (ValueKinds.Value.Equals(kind))
                return Messages.Get(93486);

            // Kinds outside the listed set fall back to their own Id.
            return kind.Id;
        }
    }
}
