using System;

namespace RenreRix.Models
{
    public class InventorySiteData
    {
        public Guid? ID { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public DateTime? TimeModified { get; set; }
        public int? IsDeleted { get; set; }

        public InventorySiteData()
        { }
        /// <summary>
        /// IsDeleted is flattened to 1 only when it is true. Both false and null give 0.
        /// </summary>
        public InventorySiteData(InventorySite t)
        {
            ID = t.ID;
            Identifier = t.Identifier;
            Name = t.Name;
            TimeModified = t.TimeModified;
            IsDeleted = t.IsDeleted == true ? 1 : 0;
        }
    }
}
