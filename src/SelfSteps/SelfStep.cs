/*
 * Declares a SelfStep type that adds no members to AxisStep.
 */
using Steps;

namespace SelfSteps
{
	internal class SelfStep : AxisStep
	{
	}
}
