/*
 * Adds role claims to an authenticated identity from the JSON roles array inside a realm_access
 * claim and from any roles claims, each of which may hold one role or a JSON array. Every role
 * found becomes a claim of the configured role type, which ConfigureRoleClaim changes for all
 * instances because the field is static. The runId, studyId and studentId claims are re-added with
 * their first values, and the same principal is returned, changed in place.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;

namespace Alea.Shared.Security;

public class ClaimsTransformerKeycloak : IClaimsTransformation
{
    /// <summary>
    /// Defaults to the ClaimTypes.Role URI, which is the default role claim type of ClaimsIdentity.
    /// </summary>
    private static string roleClaim = "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";
        
    /// <summary>
    /// Configures the claim name that is used to distinguish user roles for role-based authentication.
    /// </summary>
    public static void ConfigureRoleClaim(string roleClaim)
    {
        ClaimsTransformerKeycloak.roleClaim = roleClaim;
    }        
        
    /// <summary>
    /// Takes the claims in realm_access and transforms them in XmlSoapClaims.RoleClaim: claims.
    /// Reason: Keycloak uses a non-standard manner to propagate role memberships
    /// </summary>
    public Task<ClaimsPrincipal> TransformAsync(ClaimsPrincipal principal)
    {
        if (principal.Identity is ClaimsIdentity identity && identity.IsAuthenticated)
        {
            if (identity.HasClaim(claim => claim.Type == "realm_access"))
            {
                // Example: a value of {"roles":["admin","user"]} adds two role claims, admin and
                // user.
                var realmAccess = JsonSerializer.Deserialize<
                    Dictionary<string, string[]>>(
                    identity.FindFirst(claim => claim.Type == "realm_access")?.Value ?? string.Empty);

                if (realmAccess is not null && realmAccess["roles"] is not null)
                {
                    foreach (var role in realmAccess["roles"])
                        identity.AddClaim(new Claim(roleClaim, role));
                }
            }

            // Handle OAuth2 Azure roles
            if (identity.HasClaim(claim => claim.Type == "roles"))
            {
                // Example: one claim holding ["a","b"] and another holding c give the roles a, b
                // and c; a bracketed value that deserializes to null contributes nothing.
                var roles = identity.FindAll("roles").SelectMany(claim => claim.Value.StartsWith('[')
                    ? JsonSerializer.Deserialize<string[]>(claim.Value) ?? [] : [claim.Value]).ToArray();

                if (roles is not null)
                {
                    foreach (var role in roles)
                        identity.AddClaim(new Claim(roleClaim, role));
                }
            }

            if (identity.HasClaim(claim => claim.Type == "runId"))
            {
                // Adds a second claim of the same type with the first runId value, so afterward
                // the identity holds that value at least twice.
                var value = identity.FindFirst("runId")?.Value;
                if (value != null)
                    identity.AddClaim(new Claim("runId", value));
            }
            if (identity.HasClaim(claim => claim.Type == "studyId"))
            {
                var value = identity.FindFirst("studyId")?.Value;
                if (value != null)
                    identity.AddClaim(new Claim("studyId", value));
            }
            if (identity.HasClaim(claim => claim.Type == "studentId"))
            {
                var value = identity.FindFirst("studentId")?.Value;
                if (value != null)
                    identity.AddClaim(new Claim("studentId", value));
            }
        }
            
        return Task.FromResult(principal);
    }
}
