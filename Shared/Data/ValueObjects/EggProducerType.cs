/*
 * Pairs each EggProducerTypeCode with its display name. Because the constructor is private,
 * outside code gets instances only through List, which builds a new two-entry array on each call.
 */
using Shared.Data.Enums;
using System.Collections.Generic;

namespace Shared.Data.ValueObjects
{
    public class EggProducerType
    {
        private EggProducerType(EggProducerTypeCode code, string name)
        {
            Code = code;
            Name = name;
        }

        public EggProducerTypeCode Code { get; }

        public string Name { get; }

        public static IEnumerable<EggProducerType> List()
        {
            return new[]
            {
                new EggProducerType(EggProducerTypeCode.Own, "Próprio"),
                new EggProducerType(EggProducerTypeCode.ThirdParty, "Terceiro")
            };
        }
    }
}
