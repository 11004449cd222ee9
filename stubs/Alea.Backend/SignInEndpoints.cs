// Stand-in for the Keycloak sign-in of the realm 'alea': OpenID Connect discovery, a plain login page that lists the
// seeded users, the authorization-code flow with PKCE, RS256 id_tokens with their key set, userinfo and logout.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

namespace Alea.Backend;

public static class SignInEndpoints
{
    private const string Realm = "/realms/alea";
    private const string Connect = Realm + "/protocol/openid-connect";
    private const string SessionCookie = "ALEA_SESSION";

    private record AuthorizationCode(string Username, string ClientId, string RedirectUri, string? Nonce, string? CodeChallenge);

    /// <summary>
    /// A new key with a random key id is made at each start, so id_tokens signed before a restart
    /// no longer match the key set; Keycloak keeps its realm keys across restarts.
    /// </summary>
    private static readonly RsaSecurityKey SigningKey = new(RSA.Create(2048)) { KeyId = Guid.NewGuid().ToString("N") };
    private static readonly ConcurrentDictionary<string, AuthorizationCode> Codes = new();

    private static string Issuer(HttpRequest request) => $"{request.Scheme}://{request.Host}{Realm}";

    public static void MapSignIn(this WebApplication app)
    {
        app.MapGet(Realm + "/.well-known/openid-configuration", (HttpRequest request) =>
        {
            var issuer = Issuer(request);
            return Results.Json(new Dictionary<string, object>
            {
                ["issuer"] = issuer,
                ["authorization_endpoint"] = issuer + "/protocol/openid-connect/auth",
                ["token_endpoint"] = issuer + "/protocol/openid-connect/token",
                ["userinfo_endpoint"] = issuer + "/protocol/openid-connect/userinfo",
                ["end_session_endpoint"] = issuer + "/protocol/openid-connect/logout",
                ["jwks_uri"] = issuer + "/protocol/openid-connect/certs",
                ["response_types_supported"] = new[] { "code" },
                ["grant_types_supported"] = new[] { "authorization_code" },
                ["subject_types_supported"] = new[] { "public" },
                ["id_token_signing_alg_values_supported"] = new[] { "RS256" },
                ["code_challenge_methods_supported"] = new[] { "S256", "plain" },
                ["scopes_supported"] = new[] { "openid", "profile" }
            });
        });

        app.MapGet(Connect + "/certs", () =>
        {
            var jwk = JsonWebKeyConverter.ConvertFromRSASecurityKey(new RsaSecurityKey(SigningKey.Rsa.ExportParameters(false)) { KeyId = SigningKey.KeyId });
            return Results.Json(new { keys = new[] { new { kty = "RSA", use = "sig", alg = "RS256", kid = jwk.Kid, n = jwk.N, e = jwk.E } } });
        });

        app.MapGet(Connect + "/auth", Authorize);
        app.MapPost(Connect + "/token", Token).DisableAntiforgery();
        app.MapGet(Connect + "/userinfo", UserInfo);
        app.MapPost(Connect + "/userinfo", UserInfo);

        app.MapGet(Connect + "/logout", (HttpContext context, string? post_logout_redirect_uri, string? state, BackendState backend) =>
        {
            var username = context.Request.Cookies[SessionCookie];
            foreach (var token in backend.AccessTokens.Where(t => t.Value == username))
                backend.AccessTokens.TryRemove(token.Key, out _);
            context.Response.Cookies.Delete(SessionCookie);
            if (string.IsNullOrEmpty(post_logout_redirect_uri))
                return Results.Content("<html><body><p>Abgemeldet.</p></body></html>", "text/html");
            return Results.Redirect(state == null ? post_logout_redirect_uri : Append(post_logout_redirect_uri, "state", state));
        });
    }

    private static string Append(string url, string name, string value) =>
        url + (url.Contains('?') ? "&" : "?") + name + "=" + Uri.EscapeDataString(value);

    /// <summary>
    /// The authorization endpoint: with a chosen user (or a session for prompt=none) it redirects back with a code,
    /// otherwise it shows the login page that lists the seeded users.
    /// </summary>
    private static IResult Authorize(HttpContext context, BackendState backend)
    {
        var query = context.Request.Query;
        string? Param(string name) => query.TryGetValue(name, out var value) ? value.ToString() : null;
        var redirectUri = Param("redirect_uri");
        var clientId = Param("client_id");
        if (string.IsNullOrEmpty(redirectUri) || string.IsNullOrEmpty(clientId) || Param("response_type") != "code")
            return Results.BadRequest("client_id, redirect_uri and response_type=code are required");

        var state = Param("state");
        // A user is picked by the username parameter or the session cookie alone, with no password
        // asked; Keycloak checks credentials on its own login form.
        var user = backend.FindUser(Param("username")) ??
                   (Param("prompt") is "none" or null ? backend.FindUser(context.Request.Cookies[SessionCookie]) : null);
        if (user == null && Param("prompt") == "none")
        {
            var error = Append(redirectUri, "error", "login_required");
            return Results.Redirect(state == null ? error : Append(error, "state", state));
        }
        if (user == null)
            return Results.Content(LoginPage(context.Request, backend), "text/html");

        var challenge = Param("code_challenge");
        if (challenge != null && Param("code_challenge_method") == "S256")
            challenge = "S256:" + challenge;
        var code = Guid.NewGuid().ToString("N");
        // Codes stay in the dictionary until redeemed and do not expire here, whereas Keycloak
        // limits how long a code can be exchanged.
        Codes[code] = new AuthorizationCode(user.Username, clientId, redirectUri, Param("nonce"), challenge);
        context.Response.Cookies.Append(SessionCookie, user.Username, new CookieOptions { HttpOnly = true, SameSite = SameSiteMode.Lax });
        var redirect = Append(redirectUri, "code", code);
        return Results.Redirect(state == null ? redirect : Append(redirect, "state", state));
    }

    private static string LoginPage(HttpRequest request, BackendState backend)
    {
        var html = new StringBuilder("<!DOCTYPE html><html lang=\"de\"><head><meta charset=\"utf-8\"><title>Anmeldung alea</title></head>");
        html.Append("<body style=\"font-family:sans-serif\"><h1>Anmeldung (Stand-in)</h1><p>Als wer anmelden?</p><ul>");
        foreach (var user in backend.Users)
        {
            var url = Append(request.Path + request.QueryString, "username", user.Username);
            html.Append($"<li><a href=\"{WebUtility.HtmlEncode(url)}\">{WebUtility.HtmlEncode(user.Claim("name") ?? user.Username)}</a> ({user.Username})</li>");
        }
        return html.Append("</ul></body></html>").ToString();
    }

    /// <summary>
    /// The token endpoint: exchanges a code (once, for the same redirect URI and PKCE verifier) for an access token and id_token.
    /// </summary>
    private static async Task<IResult> Token(HttpContext context, BackendState backend)
    {
        var form = await context.Request.ReadFormAsync();
        if (form["grant_type"] != "authorization_code")
            return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
        // The client_id sent with the token request is not compared with the one bound to the
        // code, and no client secret is checked; Keycloak checks the client at this step.
        if (!Codes.TryRemove(form["code"].ToString(), out var code) || code.RedirectUri != form["redirect_uri"] ||
            !VerifierMatches(code.CodeChallenge, form["code_verifier"].ToString()))
            return Results.Json(new { error = "invalid_grant" }, statusCode: 400);

        var user = backend.FindUser(code.Username)!;
        // The access token is an opaque random hex string that stays valid until logout regardless
        // of expires_in; Keycloak issues signed JWT access tokens that expire.
        var accessToken = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
        backend.AccessTokens[accessToken] = user.Username;

        var claims = ClaimsOf(user).ToDictionary(c => c.Key, c => ClaimValue(c.Value));
        if (code.Nonce != null)
            claims["nonce"] = code.Nonce;
        var now = DateTime.UtcNow;
        var idToken = new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
        {
            Issuer = Issuer(context.Request),
            Audience = code.ClientId,
            IssuedAt = now,
            NotBefore = now,
            Expires = now.AddHours(1),
            Claims = claims,
            SigningCredentials = new SigningCredentials(SigningKey, SecurityAlgorithms.RsaSha256)
        });
        return Results.Json(new
        {
            access_token = accessToken,
            token_type = "Bearer",
            expires_in = 3600,
            id_token = idToken,
            scope = "openid profile"
        });
    }

    private static bool VerifierMatches(string? challenge, string verifier)
    {
        if (challenge == null)
            return true;
        if (!challenge.StartsWith("S256:"))
            return challenge == verifier;
        var hash = Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)));
        return challenge == "S256:" + hash;
    }

    private static IResult UserInfo(HttpContext context, BackendState backend)
    {
        var user = backend.FindUser(UsernameOf(context, backend));
        if (user == null)
            return Results.Unauthorized();
        // the roles travel in the id_token only: oidc-client would make two equal objects of id_token and userinfo an array
        var claims = ClaimsOf(user);
        claims.Remove("realm_access");
        return Results.Json(claims);
    }

    /// <summary>The user behind the bearer token of the request, or null.</summary>
    public static string? UsernameOf(HttpContext context, BackendState backend)
    {
        var header = context.Request.Headers.Authorization.ToString();
        return header.StartsWith("Bearer ") && backend.AccessTokens.TryGetValue(header["Bearer ".Length..], out var username) ? username : null;
    }

    private static JsonObject ClaimsOf(User user)
    {
        var claims = (JsonObject)user.Claims.DeepClone();
        claims["sub"] = user.Username;
        claims["preferred_username"] = user.Username;
        return claims;
    }

    private static object ClaimValue(JsonNode? node) => node switch
    {
        JsonObject o => o.ToDictionary(p => p.Key, p => ClaimValue(p.Value)),
        JsonArray a => a.Select(ClaimValue).ToList(),
        JsonValue v when v.TryGetValue(out string? s) => s,
        _ => node?.ToString() ?? string.Empty
    };
}
