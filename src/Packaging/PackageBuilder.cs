/*
 * Collects byte entries through AddEntry, then Build returns them as a segment array, in the order
 * added, inside a PackageResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using tEUNHmgO61UawDVKG45;
using Hgin4Ngb58VOufkdyoF;
using eZ0QeCLhR3xOQynpru1;

namespace Packaging
{
	class PackageBuilder
	{
		private IList entries;

		public virtual void AddEntry(PackageEntry.EntryId id, byte[] data)
		{
			// A null payload throws before anything is stored, so the list is unchanged on
			// failure.
			if ((data == null))
			{
				throw new System.ArgumentException(Messages.Yd5SNgTMq6U(129030), Messages.Yd5SNgTMq6U(129084));
			}
			entries.Add(new PackageEntry(id, data));
		}

		public virtual PackageResult Build()
		{
			int index;
			Segment[] segments;
			segments = new Segment[entries.Count];
			index = 0;
			while ((index < entries.Count))
			{
				// Each stored entry is cast to Segment at the same index.
				segments[index] = ((Segment)entries[index]);
				index++;
			}
			return new PackageResult(segments);
		}
	}
}
