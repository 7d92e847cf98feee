/*
 * Subclasses FeatureTogglesBase so that both constructors run Initializer.Initialize, and adds two
 * static checks returning constant true and false.
 */
using System.Runtime.CompilerServices;

namespace App.Features
{
	internal class FeatureToggles : FeatureTogglesBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FeatureToggles()
		{
			Initializer.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FeatureToggles(ToggleOptions options) : base(options)
		{
			// Runs only after base(options) has finished, so base setup from options comes first.
			Initializer.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEnabled()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDisabled()
		{
			return false;
		}
	}
}
