// Stands in for the signing part of the product's OIDC identity server: an RS256 key made when the
// stand-in starts (nothing is stored), its JWK set, and signed JWTs (id_tokens) built from claims.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace IxroTra.MobileApi.Identity;

public sealed class Jwt
{
    private readonly RSA _rsa = RSA.Create(2048);
    private readonly string _kid = Convert.ToHexString(RandomNumberGenerator.GetBytes(8));

    public JsonObject Jwks()
    {
        var p = _rsa.ExportParameters(false);
        return new JsonObject
        {
            ["keys"] = new JsonArray(new JsonObject
            {
                ["kty"] = "RSA",
                ["use"] = "sig",
                ["alg"] = "RS256",
                ["kid"] = _kid,
                ["n"] = Base64Url(p.Modulus),
                ["e"] = Base64Url(p.Exponent)
            })
        };
    }

    public string Sign(JsonObject claims)
    {
        var header = new JsonObject { ["alg"] = "RS256", ["typ"] = "JWT", ["kid"] = _kid };
        var signingInput = Base64Url(Encoding.UTF8.GetBytes(header.ToJsonString())) + "." +
                           Base64Url(Encoding.UTF8.GetBytes(claims.ToJsonString()));
        var signature = _rsa.SignData(Encoding.ASCII.GetBytes(signingInput), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        return signingInput + "." + Base64Url(signature);
    }

    /// <summary>
    /// The OIDC c_hash / at_hash of a value: the left half of its SHA-256, base64url.
    /// </summary>
    public static string LeftHalfHash(string value)
    {
        var hash = SHA256.HashData(Encoding.ASCII.GetBytes(value));
        return Base64Url(hash.AsSpan(0, hash.Length / 2).ToArray());
    }

    public static string Base64Url(byte[] bytes) =>
        Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    public static string NewHandle() => Base64Url(RandomNumberGenerator.GetBytes(32));
}
