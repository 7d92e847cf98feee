/*
 * Builds a fixed set of KindCode values from strings returned by Messages.GetString and exposes
 * them as static readonly fields. The static constructor first calls Initializer.Initialize, then
 * assigns every field in a single pass. Some keys come from one lookup. Others are made by
 * combining an already built key with a further looked-up suffix, so the assignments form small
 * families under shared prefix keys. The same suffix ids recur across those families. The two
 * helper methods just return fixed booleans.
 */
using System.Runtime.CompilerServices;

namespace ResourceKeys
{
	/// <summary>
	/// Being abstract with a protected constructor, this type is never created directly; only a
	/// derived class's constructor can run the instance constructor.
	/// </summary>
	internal abstract class ResourceKeys
	{
		/// <summary>
		/// Fields are listed out of numeric order, but none has an initializer, so this order has
		/// no effect; only the assignment order in the static constructor matters.
		/// </summary>
		public static readonly KindCode StringKey52;

		public static readonly KindCode StringKey53;

		public static readonly KindCode StringKey54;

		public static readonly KindCode StringKey55;

		public static readonly KindCode StringKey56;

		public static readonly KindCode StringKey57;

		public static readonly KindCode StringKey17;

		public static readonly KindCode StringKey18;

		public static readonly KindCode StringKey19;

		public static readonly KindCode StringKey20;

		public static readonly KindCode StringKey21;

		public static readonly KindCode StringKey22;

		public static readonly KindCode StringKey23;

		public static readonly KindCode StringKey24;

		public static readonly KindCode StringKey25;

		public static readonly KindCode StringKey26;

		public static readonly KindCode StringKey27;

		public static readonly KindCode StringKey28;

		public static readonly KindCode StringKey29;

		public static readonly KindCode StringKey30;

		public static readonly KindCode StringKey31;

		public static readonly KindCode StringKey32;

		public static readonly KindCode StringKey33;

		public static readonly KindCode StringKey34;

		public static readonly KindCode StringKey35;

		public static readonly KindCode StringKey36;

		public static readonly KindCode StringKey37;

		public static readonly KindCode StringKey38;

		public static readonly KindCode StringKey39;

		public static readonly KindCode StringKey40;

		public static readonly KindCode StringKey41;

		public static readonly KindCode StringKey42;

		public static readonly KindCode StringKey43;

		public static readonly KindCode StringKey44;

		public static readonly KindCode StringKey45;

		public static readonly KindCode StringKey46;

		public static readonly KindCode StringKey47;

		public static readonly KindCode StringKey48;

		public static readonly KindCode StringKey49;

		public static readonly KindCode StringKey50;

		public static readonly KindCode StringKey51;

		public static readonly KindCode StringKey58;

		public static readonly KindCode StringKey01;

		public static readonly KindCode StringKey02;

		public static readonly KindCode StringKey03;

		public static readonly KindCode StringKey04;

		public static readonly KindCode StringKey05;

		public static readonly KindCode StringKey06;

		public static readonly KindCode StringKey07;

		public static readonly KindCode StringKey08;

		public static readonly KindCode StringKey09;

		public static readonly KindCode StringKey10;

		public static readonly KindCode StringKey11;

		public static readonly KindCode StringKey12;

		public static readonly KindCode StringKey13;

		public static readonly KindCode StringKey14;

		public static readonly KindCode StringKey15;

		public static readonly KindCode StringKey16;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ResourceKeys()
		{
			// Each instance construction repeats the Initializer.Initialize call that the static
			// constructor also makes.
			Initializer.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ResourceKeys()
		{
			// This runs before any key is built, so all the Messages.GetString calls below happen
			// after Initializer.Initialize has returned.
			Initializer.Initialize();
			// Keys 01 to 08 each come from a single lookup with no prefix.
			StringKey01 = new KindCode(Messages.GetString(87582));
			StringKey02 = new KindCode(Messages.GetString(87620));
			StringKey03 = new KindCode(Messages.GetString(87658));
			StringKey04 = new KindCode(Messages.GetString(87704));
			StringKey05 = new KindCode(Messages.GetString(87750));
			StringKey06 = new KindCode(Messages.GetString(87796));
			StringKey07 = new KindCode(Messages.GetString(87834));
			StringKey08 = new KindCode(Messages.GetString(87872));
			// Keys 09 to 12 combine StringKey08 with a suffix, so StringKey08 must be assigned
			// before them; moving these lines above it would read a field that is still null.
			StringKey09 = new KindCode(StringKey08 + Messages.GetString(3080));
			StringKey10 = new KindCode(StringKey08 + Messages.GetString(3136));
			StringKey11 = new KindCode(StringKey08 + Messages.GetString(17222));
			StringKey12 = new KindCode(StringKey08 + Messages.GetString(17230));
			StringKey13 = new KindCode(Messages.GetString(87910));
			// StringKey14 is itself derived from StringKey13, making it a second-level prefix for
			// the keys that follow.
			StringKey14 = new KindCode(StringKey13 + Messages.GetString(68708));
			// StringKey15 is built from three lookups in order: 87910 gives StringKey13, 68708 is
			// appended to make StringKey14, then 3080 is appended to make StringKey15.
			StringKey15 = new KindCode(StringKey14 + Messages.GetString(3080));
			StringKey16 = new KindCode(StringKey14 + Messages.GetString(3136));
			StringKey17 = new KindCode(StringKey14 + Messages.GetString(17222));
			StringKey18 = new KindCode(StringKey14 + Messages.GetString(17230));
			StringKey19 = new KindCode(StringKey14 + Messages.GetString(17238));
			StringKey20 = new KindCode(StringKey14 + Messages.GetString(23594));
			StringKey21 = new KindCode(StringKey14 + Messages.GetString(23602));
			StringKey22 = new KindCode(StringKey14 + Messages.GetString(23610));
			StringKey23 = new KindCode(StringKey14 + Messages.GetString(23618));
			StringKey24 = new KindCode(StringKey14 + Messages.GetString(23626));
			StringKey25 = new KindCode(StringKey14 + Messages.GetString(23636));
			StringKey26 = new KindCode(StringKey14 + Messages.GetString(23646));
			StringKey27 = new KindCode(StringKey14 + Messages.GetString(23656));
			StringKey28 = new KindCode(StringKey14 + Messages.GetString(23666));
			StringKey29 = new KindCode(StringKey14 + Messages.GetString(23676));
			StringKey30 = new KindCode(StringKey14 + Messages.GetString(24048));
			StringKey31 = new KindCode(StringKey14 + Messages.GetString(24058));
			StringKey32 = new KindCode(StringKey14 + Messages.GetString(24068));
			StringKey33 = new KindCode(StringKey14 + Messages.GetString(24078));
			StringKey34 = new KindCode(StringKey14 + Messages.GetString(87944));
			// A second branch under StringKey13 starts here, using suffix 3080 directly on
			// StringKey13 instead of the 68708 suffix.
			StringKey35 = new KindCode(StringKey13 + Messages.GetString(3080));
			// StringKey36 appends 3080 to StringKey35, which already ends with 3080, so that
			// suffix appears twice in a row in this key.
			StringKey36 = new KindCode(StringKey35 + Messages.GetString(3080));
			StringKey37 = new KindCode(StringKey35 + Messages.GetString(3136));
			StringKey38 = new KindCode(StringKey35 + Messages.GetString(17222));
			StringKey39 = new KindCode(StringKey35 + Messages.GetString(17230));
			StringKey40 = new KindCode(StringKey35 + Messages.GetString(17238));
			StringKey41 = new KindCode(StringKey35 + Messages.GetString(23594));
			StringKey42 = new KindCode(StringKey35 + Messages.GetString(23602));
			// StringKey43 and StringKey44 are standalone single lookups with no prefix.
			StringKey43 = new KindCode(Messages.GetString(87954));
			StringKey44 = new KindCode(Messages.GetString(87992));
			StringKey45 = new KindCode(Messages.GetString(88030));
			// Only three suffixes hang off StringKey45, and 3080 is not among them.
			StringKey46 = new KindCode(StringKey45 + Messages.GetString(3136));
			StringKey47 = new KindCode(StringKey45 + Messages.GetString(17222));
			StringKey48 = new KindCode(StringKey45 + Messages.GetString(24048));
			// StringKey49 is a standalone lookup, unrelated to the families before and after it.
			StringKey49 = new KindCode(Messages.GetString(88072));
			StringKey50 = new KindCode(Messages.GetString(88110));
			// Keys 51 to 58 reuse the same suffix ids 3080 through 23610, in the same order as
			// under StringKey14, but with StringKey50 as the prefix.
			StringKey51 = new KindCode(StringKey50 + Messages.GetString(3080));
			StringKey52 = new KindCode(StringKey50 + Messages.GetString(3136));
			StringKey53 = new KindCode(StringKey50 + Messages.GetString(17222));
			StringKey54 = new KindCode(StringKey50 + Messages.GetString(17230));
			StringKey55 = new KindCode(StringKey50 + Messages.GetString(17238));
			StringKey56 = new KindCode(StringKey50 + Messages.GetString(23594));
			StringKey57 = new KindCode(StringKey50 + Messages.GetString(23602));
			StringKey58 = new KindCode(StringKey50 + Messages.GetString(23610));
		}

		/// <summary>
		/// NoInlining keeps this as a real call at every call site, even though it always returns
		/// true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue()
		{
			return true;
		}

		/// <summary>
		/// NoInlining keeps this as a real call, like ReturnTrue; it always returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse()
		{
			return false;
		}
	}
}
