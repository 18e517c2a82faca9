/*
 * Holds either OneOf's Success marker or an ErrorResponse, for API calls that return no data when
 * they succeed. The implicit conversions let a method return either value directly.
 */
using OneOf;
using OneOf.Types;

namespace Acars.ApiClient;

[GenerateOneOf]
public class SuccessOrApiError : OneOfBase<Success, Acars.ApiClient.Dto.ErrorResponse>
{
    public SuccessOrApiError(OneOf<Success, Acars.ApiClient.Dto.ErrorResponse> b) : base(b)
    {
    }

    public static implicit operator SuccessOrApiError(Success b) => new SuccessOrApiError((OneOf<Success, Acars.ApiClient.Dto.ErrorResponse>)b);
    public static implicit operator SuccessOrApiError(Acars.ApiClient.Dto.ErrorResponse b) => new SuccessOrApiError((OneOf<Success, Acars.ApiClient.Dto.ErrorResponse>)b);
    
    /// <summary>
    /// These casts throw when the other case is held, so check IsT0 or IsT1 before casting.
    /// </summary>
    public static explicit operator Success(SuccessOrApiError b) => b.AsT0;
    public static explicit operator Acars.ApiClient.Dto.ErrorResponse(SuccessOrApiError b) => b.AsT1;
}
