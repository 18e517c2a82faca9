// Stand-in for the Keygen licence server (api.keygen.sh v1): answers the three calls the core's KeygenClient makes,
// and ALWAYS refuses. No key is ever valid: validate-key reports the key as not found, entitlements and machine
// registration are refused as unauthorised.
namespace Servers;

public static class KeygenStandIn
{
    private const string JsonApi = "application/vnd.api+json";

    public static void MapKeygen(this WebApplication app)
    {
        app.MapPost("/v1/licenses/actions/validate-key", () => Results.Content(
            """{"data":null,"meta":{"valid":false,"detail":"does not exist","code":"NOT_FOUND"}}""", JsonApi));

        app.MapGet("/v1/licenses/{id}/entitlements", (string id) => Refusal());

        app.MapPost("/v1/machines", () => Refusal());
    }

    private static IResult Refusal() => Results.Content(
        """{"errors":[{"title":"Unauthorized","detail":"You must be authenticated to complete the request","code":"TOKEN_INVALID"}]}""",
        JsonApi, statusCode: StatusCodes.Status401Unauthorized);
}
