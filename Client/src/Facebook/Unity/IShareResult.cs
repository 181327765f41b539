/*
 * Result extending IResult with the identifier of a created post.
 */
namespace Facebook.Unity
{
    public interface IShareResult : IResult
    {
        string PostId { get; }
    }
}
