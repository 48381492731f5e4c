using System;

namespace RenreRix.Models
{
    public class UnitOfMeasureDefaultUnit : TrackedMasterEntity
    {
        public string Unit { get; set; }
        public Guid? UnitOfMeasureId { get; set; }
        public string UnitOfMeasureIdentifier { get; set; }
        public string UnitUsedFor { get; set; }
    }
}
