// Stands in for the data server's location service, which the search dialog only resolves.
using Shared.Interfaces;

namespace DataServer
{
    public class LocationService : ILocationService
    {
    }
}
