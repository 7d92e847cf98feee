/*
 * Declares a SelfStep-like DescendantStep type that adds no members to AxisStep.
 */
using Steps;

namespace DescendantSteps
{
	internal class DescendantStep : AxisStep
	{
	}
}
