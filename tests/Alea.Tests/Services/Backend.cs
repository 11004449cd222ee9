using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.IdentityModel.Tokens;

namespace Alea.Tests.Services;

/// <summary>
/// The back-end stand-in run in-process; users sign in through its own authorization-code flow.
/// </summary>
public class Backend : WebApplicationFactory<Alea.Backend.Program>
{
    /// <summary>
    /// Both values must match what the backend's authorization endpoint accepts. The token request
    /// repeats the same redirect URI.
    /// </summary>
    public const string ClientId = "alea-student";
    public const string RedirectUri = "http://localhost:5000/authentication/login-callback";

    /// <summary>
    /// Signs the user in (login page choice, code with PKCE, token) and returns the tokens.
    /// </summary>
    public async Task<(string AccessToken, string IdToken)> SignInAsync(string username)
    {
        // Redirects are off, so the code can be read from the Location header instead of being
        // followed.
        var browser = CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        // PKCE: 32 random bytes give a 43-character verifier. The challenge is the base64url
        // SHA-256 of its ASCII bytes, method S256.
        var verifier = Base64UrlEncoder.Encode(RandomNumberGenerator.GetBytes(32));
        var challenge = Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)));
        // The username parameter stands in for the choice made on the login page.
        var authorize = QueryHelpers.AddQueryString("/realms/alea/protocol/openid-connect/auth", new Dictionary<string, string?>
        {
            ["client_id"] = ClientId, ["redirect_uri"] = RedirectUri, ["response_type"] = "code", ["scope"] = "openid profile",
            ["state"] = "s1", ["nonce"] = "n1", ["code_challenge"] = challenge, ["code_challenge_method"] = "S256", ["username"] = username
        });
        var redirect = await browser.GetAsync(authorize);
        // Throws if the backend answered without a redirect.
        var code = QueryHelpers.ParseQuery(redirect.Headers.Location!.Query)["code"].ToString();

        // The token request must carry the verifier and redirect URI used at authorization.
        var token = await browser.PostAsync("/realms/alea/protocol/openid-connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "authorization_code", ["code"] = code, ["redirect_uri"] = RedirectUri, ["client_id"] = ClientId, ["code_verifier"] = verifier
        }));
        using var json = JsonDocument.Parse(await token.Content.ReadAsStringAsync());
        return (json.RootElement.GetProperty("access_token").GetString()!, json.RootElement.GetProperty("id_token").GetString()!);
    }

    /// <summary>
    /// An HttpClient that carries the access token of the signed-in user, as the app's client does.
    /// </summary>
    public async Task<HttpClient> ClientOfAsync(string username)
    {
        var client = CreateClient();
        // Every call signs in again and gets a new token.
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", (await SignInAsync(username)).AccessToken);
        return client;
    }

    /// <summary>The base URL of the services, as the app's settings name it.</summary>
    public string Url => Server.BaseAddress.ToString().TrimEnd('/');
}
