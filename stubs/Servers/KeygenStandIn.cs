// Stand-in for the Keygen licence server (v1 API at the host root): answers the three calls the core's
// KeygenClient makes, and ALWAYS refuses. No key is ever valid: validate-key reports the key as not found,
// entitlements and machine registration are refused as unauthorised.
namespace StandIns;

public static class KeygenStandIn
{
    private const string JsonApi = "application/vnd.api+json";

    public static void MapKeygen(this WebApplication app)
    {
        var keygen = app.StandIn("Keygen");
        keygen.MapPost("/v1/licenses/actions/validate-key", () => Results.Content(
            """{"data":null,"meta":{"valid":false,"detail":"does not exist","code":"NOT_FOUND"}}""", JsonApi));
        keygen.MapGet("/v1/licenses/{id}/entitlements", (string id) => Refusal());
        keygen.MapPost("/v1/machines", () => Refusal());
    }

    private static IResult Refusal() => Results.Content(
        """{"errors":[{"title":"Unauthorized","detail":"You must be authenticated to complete the request","code":"TOKEN_INVALID"}]}""",
        JsonApi, statusCode: StatusCodes.Status401Unauthorized);
}
