// Stands in for the data server: serves the egg producers that the program hands it at start.
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DataServer
{
    public class EggProducerService : IEggProducerService
    {
        private readonly IEnumerable<EggProducer> _eggProducers;

        public EggProducerService(IEnumerable<EggProducer> eggProducers)
        {
            _eggProducers = eggProducers;
        }

        public Task<IEnumerable<EggProducer>> GetAllAsync(EggProducerFilter filter)
        {
            var eggProducers = _eggProducers.Where(p =>
                (filter.EggProductionSystemId == null || p.EggProductionSystemId == filter.EggProductionSystemId)
                && (filter.EggProducerTypeCode == null || p.EggProducerTypeCode == filter.EggProducerTypeCode)
                && (filter.LocationIds == null || filter.LocationIds.Contains(p.LocationId)));
            return Task.FromResult<IEnumerable<EggProducer>>(eggProducers.ToList());
        }
    }
}
