/*
 * Contract for fetching all egg production systems asynchronously.
 */
using Shared.Data.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Interfaces
{
    public interface IEggProductionSystemService
    {
        Task<IEnumerable<EggProductionSystem>> GetAllAsync();
    }
}
