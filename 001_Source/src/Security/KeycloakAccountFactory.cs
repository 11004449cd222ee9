/*
 * Builds a ClaimsPrincipal from the remote user account with the base factory. Only if the
 * resulting identity is authenticated does it pass the principal through the Keycloak claims
 * transformer; an unauthenticated user is returned unchanged.
 */
using System.Security.Claims;
using Alea.Shared.Security;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication.Internal;

namespace Alea.Client.Shared.Security;

public class KeycloakAccountFactory : AccountClaimsPrincipalFactory<RemoteUserAccount> {
    /// <summary>
    /// One transformer per factory instance, reused for every user the factory creates.
    /// </summary>
    private readonly ClaimsTransformerKeycloak claimsTransformerKeycloak = new();

    public KeycloakAccountFactory(IAccessTokenProviderAccessor accessor) : base(accessor) { }

    public override async ValueTask<ClaimsPrincipal> CreateUserAsync(RemoteUserAccount account, RemoteAuthenticationUserOptions options) {
        var user = await base.CreateUserAsync(account, options);

        return user is {Identity.IsAuthenticated: true} ? await claimsTransformerKeycloak.TransformAsync(user) : user;
    }
}
