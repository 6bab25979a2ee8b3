using Shared.Data.Enums;
using System;
using System.Collections.Generic;

namespace Shared.Data.Filters
{
    public class EggProducerFilter
    {
        public Guid? EggProductionSystemId { get; set; }

        public EggProducerTypeCode? EggProducerTypeCode { get; set; }

        /// <summary>
        /// Null means no location limit; an empty list matches no producer.
        /// </summary>
        public List<Guid> LocationIds { get; set; }
    }
}
