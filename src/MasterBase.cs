/*
 * Two abstract bases hold audit fields for stored records: an active flag, creation and
 * modification times in UTC, and the source string and agent number behind each change. The
 * parameterised constructors mark the record active and stamp both creation and modification with
 * the same source and agent. UpdateTracking later overwrites only the modification trio.
 * TrackedEntity keeps these values non-nullable, while TrackedMasterEntity makes them nullable and
 * adds an ID, identifier, name and deleted flag.
 */
using System;

namespace RenreRix
{
    public abstract class TrackedEntity
    {
        /// <summary>
        /// Leaves every field at its default (inactive, DateTime.MinValue, agent 0) for the caller
        /// to fill.
        /// </summary>
        public TrackedEntity()
        { }

        public TrackedEntity(string source, int agent)
        {
            IsActive = true;
            CreatedSource = source;
            CreatedAgent = agent;
            TimeCreated = DateTime.UtcNow;
            ModifiedSource = source;
            ModifiedAgent = agent;
            TimeModified = DateTime.UtcNow;
        }

        public bool IsActive { get; set; }

        public DateTime TimeCreated { get; set; }
        public string CreatedSource { get; set; }
        public int CreatedAgent { get; set; }

        public DateTime TimeModified { get; set; }
        public string ModifiedSource { get; set; }
        public int ModifiedAgent { get; set; }

        /// <summary>
        /// Stamps the current UTC time whatever value time holds, and returns true here;
        /// Allocation.Update copies data only when this returns true.
        /// </summary>
        public virtual bool UpdateTracking(DateTime? time, int agent,
            string source)
        {
            TimeModified = DateTime.UtcNow;
            ModifiedSource = source;
            ModifiedAgent = agent;

            return true;
        }

    }

    public abstract class TrackedMasterEntity
    {
        public TrackedMasterEntity()
        { }

        /// <summary>
        /// Assigns a fresh random Guid as ID on top of the usual audit stamps.
        /// </summary>
        public TrackedMasterEntity(Guid clientId, int agent, string source)
        {
            ID = Guid.NewGuid();
            IsActive = true;
            TimeCreated = DateTime.UtcNow;
            CreatedSource = source;
            CreatedAgent = agent;
            ModifiedSource = source;
            ModifiedAgent = agent;
            TimeModified = DateTime.UtcNow;
        }

        public Guid? ID { get; set; }

        public bool? IsActive { get; set; }

        public DateTime? TimeCreated { get; set; }
        public string CreatedSource { get; set; }
        public int? CreatedAgent { get; set; }

        public DateTime? TimeModified { get; set; }
        public string ModifiedSource { get; set; }
        public int? ModifiedAgent { get; set; }

        public string? Identifier { get; set; }
        public string? Name { get; set; }

        public bool? IsDeleted { get; set; }

        public virtual bool UpdateTracking(DateTime? time, int agent,
            string source)
        {
            TimeModified = DateTime.UtcNow;
            ModifiedSource = source;
            ModifiedAgent = agent;

            return true;
        }

    }
}
