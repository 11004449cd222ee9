// Stand-in for the maker's SoftwareDriven.Persistence package (not served): the members Alea.Shared calls, nothing more.
namespace SoftwareDriven.Persistence;

/// <summary>
/// Base class of every persisted entity.
/// </summary>
public class PersistenceModelBase
{
    /// <summary>
    /// Identifier of the entity, a Guid.ToString() by convention.
    /// </summary>
    public virtual string Id { get; set; } = Guid.NewGuid().ToString();

    /// <summary>
    /// Name of the entity as it is shown to a user.
    /// </summary>
    public virtual string DisplayName { get; set; } = string.Empty;
}
