/*
 * Base result shape shared by the other result interfaces: error text, parsed dictionary, raw text
 * and a cancellation flag.
 */
namespace Facebook.Unity
{
    using System.Collections.Generic;

    public interface IResult
    {
        string Error { get; }

        IDictionary<string, object> ResultDictionary { get; }

        string RawResult { get; }

        bool Cancelled { get; }
    }
}
