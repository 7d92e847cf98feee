using App.Features;

namespace drvJFpSNG7UGoFSf5PQ
{
	/// <summary>
	/// Base of the feature toggles; nothing reads the options it is given.
	/// </summary>
	internal class RbmlaCSPmuAAv31Eist
	{
		public RbmlaCSPmuAAv31Eist()
		{
		}

		public RbmlaCSPmuAAv31Eist(ToggleOptions options)
		{
		}
	}
}
