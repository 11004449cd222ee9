using System.Threading.Tasks;
using Alea.Shared.Model;
using JetBrains.Annotations;
using SoftwareDriven.Persistence;

namespace Alea.Shared.Services;

/// <summary>
/// Generic access to the entities of the web api.
/// </summary>
/// <typeparam name="T">must inherit from ModelBase to access the DisplayName and Id</typeparam>
public interface ICrudServiceBase<T> where T:ModelBase
{
    /// <summary>
    /// Gets the entry with a specific Id from the web api.
    /// </summary>
    /// <param name="id">Guid.ToString()</param>
    /// <returns>The entry, otherwise null</returns>
    [ItemCanBeNull]
    Task<T> Get(string id);

    /// <summary>
    /// Gets all entries from the web api.
    /// </summary>
    Task<PaginatedData<T>> Get(int page = 0, int pageSize = 0);
        
    /// <summary>
    /// Creates a new entry.
    /// </summary>
    /// <param name="entity">entity to create</param>
    Task<string> Create(T entity);

    /// <summary>
    /// Updates an entry.
    /// </summary>
    /// <param name="entity">entity to update</param>
    /// <returns>true if successful, otherwise false</returns>
    Task<bool> Update(T entity);
        
    /// <param name="id">Guid.ToString()</param>
    /// <returns>true if successful, otherwise false</returns>
    Task<bool> Delete(string id);
        
    /// <summary>
    /// Convenient access to the entity deletion by its Id.
    /// </summary>
    /// <returns>true if successful, otherwise false</returns>
    public Task<bool> Delete(T entity)
    {
        // A blank or whitespace Id returns false without calling the service. A null entity throws
        // here.
        if (!string.IsNullOrWhiteSpace(entity.Id))
            return Delete(entity.Id);
            
        // Completed task, so callers can await both paths alike.
        return Task.FromResult(false);
    }
}
