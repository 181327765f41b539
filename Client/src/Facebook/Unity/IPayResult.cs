/*
 * Result extending IResult with a numeric error code held as a long.
 */
namespace Facebook.Unity
{
    public interface IPayResult : IResult
    {
        long ErrorCode { get; }
    }
}
