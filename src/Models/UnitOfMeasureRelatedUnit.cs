using System;

namespace RenreRix.Models
{
    public class UnitOfMeasureRelatedUnit : TrackedMasterEntity
    {
        public string Abbreviation { get; set; }
        public Guid? UnitOfMeasureId { get; set; }
        public string UnitOfMeasureIdentifier { get; set; }
    }
}
