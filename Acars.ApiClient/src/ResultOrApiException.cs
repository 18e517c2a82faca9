/*
 * Holds either a result of type T or the raw Refit ApiException, so the caller can inspect the
 * exception itself.
 */
using OneOf;
using Refit;

namespace Acars.ApiClient;

[GenerateOneOf]
public class ResultOrApiException<T> : OneOfBase<T, ApiException>
{
    public ResultOrApiException(OneOf<T, ApiException> b) : base(b)
    {
    }

    public static implicit operator ResultOrApiException<T>(T b) => new ResultOrApiException<T>((OneOf<T, ApiException>)b);
    public static implicit operator ResultOrApiException<T>(ApiException b) => new ResultOrApiException<T>((OneOf<T, ApiException>)b);
    
    /// <summary>
    /// Casting to the case that is not held throws, so check which case is set before casting.
    /// </summary>
    public static explicit operator T(ResultOrApiException<T> b) => b.AsT0;
    public static explicit operator ApiException(ResultOrApiException<T> b) => b.AsT1;
}
