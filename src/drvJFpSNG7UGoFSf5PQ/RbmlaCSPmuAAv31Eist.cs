using App.Features;

namespace drvJFpSNG7UGoFSf5PQ
{
	/// <summary>
	/// Base of the feature toggles; it keeps the options it is given.
	/// </summary>
	internal class RbmlaCSPmuAAv31Eist
	{
		protected readonly ToggleOptions Options;

		public RbmlaCSPmuAAv31Eist()
		{
		}

		public RbmlaCSPmuAAv31Eist(ToggleOptions options)
		{
			this.Options = options;
		}
	}
}
