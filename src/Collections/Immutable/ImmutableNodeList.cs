/*
 * Holds an ordered list of nodes plus a separate list of auxiliary fragments, and offers lookups,
 * serialization and static operations that produce modified lists. Lookups scan the node list in
 * order, and serialization writes every node before any auxiliary fragment. The static methods
 * never change the source instance: each builds a new list through ListFactory and wraps it in a
 * new ImmutableNodeList. All of them except BindAll pass the source's auxiliary list on to the
 * result.
 */
#region Using

using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using aKyuPKA24apCH7jBNwr;
using leipL9NzeImHfZfiP5r;
using mZYxuHGs5sjB16bCai2;
using NRP71xGDGlUZrQdATPH;
using ooSKonV1avbNiCtUGIA;
using QP58b2GYQrYfxHDj1cM;
using VF95uXG7CfY9AoZ0j3Y;
using WlrVJreWRHYkIa7bZSR;
using yeBTtOrbXYHWYb5qDYL;

#endregion

namespace Collections.Immutable
{
    internal partial class ImmutableNodeList : SequenceBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Fragment ResolveFirst()
        {
            // Only index 0 is read, and UpsertElement places a newly added root node there, so
            // after such an insert this returns that root's fragment.
            return ((Node) this.items[0]).GetFragment();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Node GetFirst()
        {
            return (Node) this.items[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable EnumerateItems()
        {
            return new ListEnumerable(this.items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Node FindById(long id)
        {
            // This is a linear scan that returns the first node with a matching id, so any later
            // duplicates are never reached; it returns null when nothing matches.
            foreach (Node node in this.items)
            {
                if (id == node.GetId())
                {
                    return node;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable EnumerateAuxiliary()
        {
            return new ListEnumerable(this.auxiliary);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ToBytes()
        {
            // The whole WriteTo output is buffered in memory and returned as one array.
            var memoryStream = new MemoryStream();
            this.WriteTo(memoryStream);
            return memoryStream.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteTo(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(Messages.Get(89244));
            }
            // Nodes are written before auxiliary fragments, so the byte layout is always all items
            // followed by all auxiliary entries.
            foreach (Node node in this.items)
            {
                node.WriteTo(stream);
            }
            foreach (Fragment fragment in this.auxiliary)
            {
                fragment.WriteTo(stream);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImmutableNodeList BindAll(ImmutableNodeList source, Binder binder)
        {
            // Each node is paired with the fragment the binder resolves for its id. The result is
            // built with the one-argument constructor, so the source's auxiliary list is not
            // carried over.
            var list = ListFactory.Create(source.items.Count);
            foreach (Node node in source.items)
            {
                var fragment = binder.Resolve(node.GetId());
                list.Add(Node.Bind(node, fragment));
            }
            return new ImmutableNodeList(list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImmutableNodeList TranslateAll(ImmutableNodeList source, char[] from, char[] to, Mapper mapper,
            Context context)
        {
            var list = ListFactory.Create(source.items.Count);
            // Node order is preserved, and the source's auxiliary list is reused unchanged.
            foreach (Node node in source.EnumerateItems())
            {
                list.Add(Node.Translate(node, from, to, mapper, context));
            }
            return new ImmutableNodeList(list, source.auxiliary);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImmutableNodeList UpsertElement(ImmutableNodeList source, Node element)
        {
            IList list = ListFactory.Copy(source.items);
            var replaced = false;
            var hasRoot = false;
            // The loop runs one step past the end, and that final step decides what happens when
            // no replacement occurred. For example, with [root id 1, id 2], an element with id 2
            // replaces index 1. A non-root element with id 3 is appended. A root with id 3 throws,
            // because a root already exists.
            for (var i = 0; i <= list.Count; i++)
            {
                if (i == list.Count)
                {
                    if (replaced)
                    {
                        break;
                    }
                    if (!element.IsRoot())
                    {
                        list.Add(element);
                        break;
                    }
                    if (!hasRoot)
                    {
                        list.Insert(0, element);
                        break;
                    }
                    throw new ArgumentException(Messages.Get(127120));
                }
                else
                {
                    // The node is read before any replacement, so hasRoot reflects the old list's
                    // contents. Every node with a matching id is replaced, not just the first.
                    var node = (Node) list[i];
                    if (node.GetId() == element.GetId())
                    {
                        list[i] = element;
                        replaced = true;
                    }
                    if (node.IsRoot())
                    {
                        hasRoot = true;
                    }
                }
            }
            return new ImmutableNodeList(list, source.auxiliary);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImmutableNodeList RemoveById(ImmutableNodeList source, Node element)
        {
            var list = ListFactory.Copy(source.items);
            var removed = false;
            for (var i = 0; i < list.Count; i++)
            {
                if (((Node) list[i]).GetId() == element.GetId())
                {
                    removed = true;
                    // Decrementing i keeps the element that shifts into this slot from being
                    // skipped, so every node with the id is removed.
                    list.RemoveAt(i--);
                }
            }
            if (!removed)
            {
                // Null, rather than an unchanged list, signals that no node had this id.
                return null;
            }
            return new ImmutableNodeList(list, source.auxiliary);
        }

        #region | Private Members |

        private readonly IList items;

        private readonly IList auxiliary;

        #endregion
    }
}
