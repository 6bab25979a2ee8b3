/*
 * A location service contract that declares no members.
 */
namespace Shared.Interfaces
{
    public interface ILocationService
    {
    }
}
