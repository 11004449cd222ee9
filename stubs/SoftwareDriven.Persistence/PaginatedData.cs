// Stand-in for the maker's SoftwareDriven.Persistence package (not served): the members Alea.Shared calls, nothing more.
namespace SoftwareDriven.Persistence;

/// <summary>
/// One page of entities.
/// </summary>
public class PaginatedData<T>
{
}
