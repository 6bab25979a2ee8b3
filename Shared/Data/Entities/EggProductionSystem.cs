/*
 * An egg production system entity with a Guid Id and a name.
 */
using System;

namespace Shared.Data.Entities
{
    public class EggProductionSystem
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
