namespace Portable.Licensing.Validation
{
    /// <summary>
    /// A failure found while validating a licence.
    /// </summary>
    public interface IValidationFailure
    {
        string Message { get; set; }

        string HowToResolve { get; set; }
    }
}
