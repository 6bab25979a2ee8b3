using Shared.Data.Entities;
using System;

namespace Example
{
    /// <summary>
    /// A row of the example's grid: the combo box column binds both the system and its Id.
    /// </summary>
    public class ProducerRow
    {
        public string Name { get; set; }

        public EggProductionSystem EggProductionSystem { get; set; }

        public Guid EggProductionSystemId { get; set; }
    }
}
