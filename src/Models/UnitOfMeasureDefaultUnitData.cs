using System;

namespace RenreRix.Models
{
    public class UnitOfMeasureDefaultUnitData
    {
        public Guid? ID { get; set; }
        public DateTime? TimeCreated { get; set; }
        public DateTime? TimeModified { get; set; }
        public Guid? UnitOfMeasureId { get; set; }
        public string UnitOfMeasureIdentifier { get; set; }
        public int? IsDeleted { get; set; }
        public string Unit { get; set; }
        public string UnitUsedFor { get; set; }

        public UnitOfMeasureDefaultUnitData()
        { }
        public UnitOfMeasureDefaultUnitData(UnitOfMeasureDefaultUnit t)
        {
            ID = t.ID;
            TimeCreated = t.TimeCreated;
            TimeModified = t.TimeModified;
            UnitOfMeasureId = t.UnitOfMeasureId;
            UnitOfMeasureIdentifier = t.UnitOfMeasureIdentifier;
            IsDeleted = t.IsDeleted == true ? 1 : 0;
            Unit = t.Unit;
            UnitUsedFor = t.UnitUsedFor;
        }
    }
}
