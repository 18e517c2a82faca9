/*
 * Holds either a successful result of type T or an ErrorResponse, so API calls can return failures
 * as values and not throw them.
 */
using OneOf;

namespace Acars.ApiClient;

[GenerateOneOf]
public class ResultOrApiError<T> : OneOfBase<T, Dto.ErrorResponse>
{
    public ResultOrApiError(OneOf<T, Dto.ErrorResponse> b) : base(b)
    {
    }

    public static implicit operator ResultOrApiError<T>(T b) => new ResultOrApiError<T>((OneOf<T, Dto.ErrorResponse>)b);
    public static implicit operator ResultOrApiError<T>(Dto.ErrorResponse b) => new ResultOrApiError<T>((OneOf<T, Dto.ErrorResponse>)b);
    
    /// <summary>
    /// AsT0 and AsT1 throw when the other case is held.
    /// </summary>
    public static explicit operator T(ResultOrApiError<T> b) => b.AsT0;
    public static explicit operator Dto.ErrorResponse(ResultOrApiError<T> b) => b.AsT1;
}
