/*
 * Contract for fetching egg producers asynchronously, narrowed by an EggProducerFilter.
 */
using Shared.Data.Entities;
using Shared.Data.Filters;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Interfaces
{
    public interface IEggProducerService
    {
        Task<IEnumerable<EggProducer>> GetAllAsync(EggProducerFilter filter);
    }
}
