/*
 * Declares a generic callback for a result type and a result interface exposing a status.
 */
namespace Com.Google.Android.Gms.Common.Api
{
    public interface ResultCallback<R> where R : Result
    {
        void onResult(R arg_Result_1);
    }

    public interface Result
    {
        Status getStatus();
    }
}
