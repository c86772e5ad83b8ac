/*
 * Outcome of an operation: Success (0, the default), Cancelled or Failure.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum ClayOperationResult
    {
        Success,
        Cancelled,
        Failure
    }
}
