namespace App.Features
{
	/// <summary>
	/// Has no members, so an instance carries no state of its own.
	/// </summary>
	internal class ToggleOptions
	{
	}
}
