/*
 * An egg producer, linked by Guid to its production system and location, with an own or
 * third-party code.
 */
using Shared.Data.Enums;
using System;

namespace Shared.Data.Entities
{
    public class EggProducer
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public Guid EggProductionSystemId { get; set; }

        public EggProducerTypeCode EggProducerTypeCode { get; set; }

        public Guid LocationId { get; set; }
    }
}
