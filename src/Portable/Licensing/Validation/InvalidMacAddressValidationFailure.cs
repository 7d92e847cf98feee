/*
 * Holds a settable failure message and resolution hint as an IValidationFailure.
 */
namespace Portable.Licensing.Validation
{
    public class InvalidMacAddressValidationFailure : IValidationFailure
    {
        public string Message { get; set; }

        public string HowToResolve { get; set; }
    }
}
