/*
 * Checks licence validation against the server at the "Keygen" URL of the shared CoreStandIns
 * fixture, which refuses the key used here with NOT_FOUND. One test calls KeygenLicenseValidator
 * directly. The other writes an offline licence cache with LicenseCache.Save and alters one stored
 * response body. It then expects IConfigService.LoadLicense to pass over the cache and report the
 * server's refusal. Proof builds the signed response entries that the cache holds.
 */
using System.Text;
using Acars.Configuration.Interfaces;
using Acars.Configuration.Replane;
using Acars.Errors;
using Acars.Licensing.Keygen;
using Acars.Licensing.Keygen.Interfaces;
using Acars.Services.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace Acars.Tests.Core;

[Collection(CoreCollection.Name)]
public class LicenceTests(CoreStandIns standIns)
{
    private const string Key = "ANY-LICENCE-KEY";

    [Fact]
    public async Task Keygen_validator_refuses_any_key()
    {
        // The client comes from the registered factory, so it uses the container's HTTP setup, and
        // it is pointed at the fixture's Keygen address.
        var client = standIns.Services.GetRequiredService<IKeygenClientFactory>().Create(new Uri(standIns.Url("Keygen")));

        var e = await Assert.ThrowsAsync<InvalidLicenseException>(() => new KeygenLicenseValidator(client)
            .ValidateAsync(Key, "127.0.0.1", LicenseConfig.Default, new Dictionary<string, string>()));
        // The server's refusal code must appear in the exception message.
        Assert.Contains("NOT_FOUND", e.Message);
    }

    [Fact]
    public async Task A_tampered_offline_licence_cache_is_rejected_and_the_server_is_asked()
    {
        var appConfig = standIns.Services.GetRequiredService<IAppConfig>();
        appConfig.Profile = standIns.NewProfile();
        // The cache goes under the fresh profile's airline root, which is where LoadLicense is
        // expected to look for it.
        var cachePath = appConfig.Profile.AirlineRootPath / "license.lic";
        var host = new Uri(standIns.Url("Keygen")).Host;
        LicenseCache.Save(cachePath,
            Proof("POST", "/v1/licenses/actions/validate-key", host,
                """{"data":{"id":"lic-1","attributes":{"key":"ANY-LICENCE-KEY","metadata":{"domains":["*"]}}},"meta":{"valid":false,"code":"SUSPENDED"}}"""),
            Proof("GET", "/v1/licenses/lic-1/entitlements", host, """{"data":[{"attributes":{"code":"acars-premium"}}]}"""),
            Key, MachineFingerprint.Get());
        // the cached answer is edited to claim a valid licence
        var validBody = Convert.ToBase64String(Encoding.UTF8.GetBytes(
            """{"data":{"id":"lic-1","attributes":{"key":"ANY-LICENCE-KEY","metadata":{"domains":["*"]}}},"meta":{"valid":true,"code":"VALID"}}"""));
        var text = File.ReadAllText(cachePath);
        // 14 is the length of "BodyBase64":", so start is the first character of the first stored
        // body. The slice from the next quote keeps the rest of the file as it was. The stored
        // Digest still covers the original body, so after the swap the body and the digest no
        // longer match.
        var start = text.IndexOf("\"BodyBase64\":\"", StringComparison.Ordinal) + 14;
        File.WriteAllText(cachePath, text[..start] + validBody + text[text.IndexOf('"', start)..]);

        var configService = standIns.Services.GetRequiredService<IConfigService>();

        // neither the edited answer (valid) nor the original (SUSPENDED) is used: the stand-in's refusal comes back
        var e = await Assert.ThrowsAsync<InvalidLicenseException>(() => configService.LoadLicense("127.0.0.1", Key));
        Assert.Contains("NOT_FOUND", e.Message);
    }

    /// <summary>
    /// Date is the current UTC time in RFC 1123 form. Digest is "sha-256=" plus the Base64 SHA-256
    /// of the UTF-8 body, so it matches BodyBase64. The signature header is fixed text and is not
    /// computed from these fields.
    /// </summary>
    private static SignedResponse Proof(string method, string path, string host, string body) => new()
    {
        Method = method,
        RequestPath = path,
        Host = host,
        Date = DateTime.UtcNow.ToString("R"),
        Digest = "sha-256=" + Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes(body))),
        SignatureHeader = "keyid=\"x\", algorithm=\"ed25519\", signature=\"AAAA\", headers=\"(request-target) host date digest\"",
        BodyBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(body)),
    };
}
