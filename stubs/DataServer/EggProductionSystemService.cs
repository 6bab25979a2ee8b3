// Stands in for the data server: serves the egg production systems that the program hands it at start.
using Shared.Data.Entities;
using Shared.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DataServer
{
    public class EggProductionSystemService : IEggProductionSystemService
    {
        private readonly IEnumerable<EggProductionSystem> _eggProductionSystems;

        public EggProductionSystemService(IEnumerable<EggProductionSystem> eggProductionSystems)
        {
            _eggProductionSystems = eggProductionSystems;
        }

        public Task<IEnumerable<EggProductionSystem>> GetAllAsync()
        {
            return Task.FromResult(_eggProductionSystems);
        }
    }
}
