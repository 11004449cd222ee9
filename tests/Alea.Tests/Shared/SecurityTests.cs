/*
 * Checks two security helpers through their public calls alone. Aes256Cipher should round-trip
 * data under a fixed 32-byte key and return an empty result for input that is not a whole number
 * of AES blocks. ClaimsTransformerKeycloak should turn role lists in realm_access and roles claims
 * into ClaimTypes.Role claims, and only for an authenticated user.
 */
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Alea.Shared.Security;
using Xunit;

namespace Alea.Tests.Shared;

public class SecurityTests
{
    /// <summary>
    /// Bytes 1 to 32 give the 32-byte length a 256-bit AES key needs, and every cipher test shares
    /// this key.
    /// </summary>
    private static readonly byte[] Key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();

    [Fact]
    public void Aes256Cipher_DecryptsWhatItEncrypted()
    {
        // 32 bytes is exactly two 16-byte AES blocks, so this input takes the path that accepts
        // whole blocks.
        var data = Enumerable.Range(0, 32).Select(i => (byte)(i * 7)).ToArray();
        var cipher = new Aes256Cipher(Key);

        var encrypted = cipher.Encrypt(data);

        Assert.NotEqual(data, encrypted);
        Assert.Equal(data, cipher.Decrypt(encrypted));
    }

    [Fact]
    public void Aes256Cipher_ReturnsNothingForDataThatIsNotAWholeBlock()
    {
        // 20 bytes is one 16-byte block plus 4, and the cipher must answer with an empty array
        // rather than throw.
        Assert.Empty(new Aes256Cipher(Key).Encrypt(new byte[20]));
    }

    /// <summary>
    /// A null authenticationType gives an identity whose IsAuthenticated is false, which is how the
    /// last test builds a signed-out user.
    /// </summary>
    private static ClaimsPrincipal User(string? authenticationType, params Claim[] claims)
        => new(new ClaimsIdentity(claims, authenticationType));

    [Fact]
    public async Task ClaimsTransformerKeycloak_AddsRoleClaimsFromRealmAccessAndRoles()
    {
        var user = User("oidc", new Claim("realm_access", "{\"roles\":[\"Student\",\"Teacher\"]}"), new Claim("roles", "[\"Admin\"]"));

        var result = await new ClaimsTransformerKeycloak().TransformAsync(user);

        // Order matters: roles from realm_access come first, then those from the roles claim.
        Assert.Equal(["Student", "Teacher", "Admin"], result.FindAll(ClaimTypes.Role).Select(c => c.Value));
        Assert.True(result.IsInRole("Student"));
    }

    [Fact]
    public async Task ClaimsTransformerKeycloak_AddsRoleClaimsFromRolesMappedOneClaimEach()
    {
        var user = User("oidc", new Claim("roles", "Student"), new Claim("roles", "Teacher"));

        var result = await new ClaimsTransformerKeycloak().TransformAsync(user);

        Assert.Equal(["Student", "Teacher"], result.FindAll(ClaimTypes.Role).Select(c => c.Value));
    }

    [Fact]
    public async Task ClaimsTransformerKeycloak_LeavesAnUnauthenticatedUserAlone()
    {
        var user = User(null, new Claim("realm_access", "{\"roles\":[\"Student\"]}"));

        var result = await new ClaimsTransformerKeycloak().TransformAsync(user);

        Assert.Empty(result.FindAll(ClaimTypes.Role));
    }
}
