namespace App.Features
{
	/// <summary>
	/// Base of the feature toggles; nothing reads the options it is given.
	/// </summary>
	internal class FeatureTogglesBase
	{
		public FeatureTogglesBase()
		{
		}

		public FeatureTogglesBase(ToggleOptions options)
		{
		}
	}
}
