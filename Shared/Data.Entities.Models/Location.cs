/*
 * A location entity that here carries only its Guid Id.
 */
using System;

namespace Data.Entities.Models
{
    public class Location
    {
        public Guid Id { get; set; }
    }
}
