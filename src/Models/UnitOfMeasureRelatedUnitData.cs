using System;

namespace RenreRix.Models
{
    public class UnitOfMeasureRelatedUnitData
    {
        public Guid? ID { get; set; }
        public DateTime? TimeCreated { get; set; }
        public DateTime? TimeModified { get; set; }
        public Guid? UnitOfMeasureId { get; set; }
        public string UnitOfMeasureIdentifier { get; set; }
        public int? IsDeleted { get; set; }
        public string Abbreviation { get; set; }
        public string Name { get; set; }

        public UnitOfMeasureRelatedUnitData()
        { }
        public UnitOfMeasureRelatedUnitData(UnitOfMeasureRelatedUnit t)
        {
            ID = t.ID;
            TimeCreated = t.TimeCreated;
            TimeModified = t.TimeModified;
            UnitOfMeasureId = t.UnitOfMeasureId;
            UnitOfMeasureIdentifier = t.UnitOfMeasureIdentifier;
            IsDeleted = t.IsDeleted == true ? 1 : 0;
            Abbreviation = t.Abbreviation;
            Name = t.Name;
        }
    }
}
