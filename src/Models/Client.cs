/*
 * Defines the client record and a per-client option entity with its transfer class. ClientOption
 * is built from a ClientOptionData and the acting user, turning null RequiredStatus and
 * AdditionalStatus into 0. ClientOptionData reads an option back, defaulting only RequiredStatus.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RenreRix.Models
{
    public class Client
    {
        [Key]
        public Guid new_ID { get; set; }
        [Required]
        public Guid Id { get; set; }
        [Required, MaxLength(80)]
        public string Name { get; set; }
        [Required]
        public string AppType { get; set; }
        [Required]
        public string DatabaseConnection { get; set; }
        public bool IsLive { get; set; }

        public Client() { }
    }

    public class ClientOption : TrackedEntity
    {
        public Guid Id { get; set; }
        public int OptionIndex { get; set; }
        public string Name { get; set; }
        public int Status { get; set; }
        public string Message { get; set; }
        public string OptionEnum { get; set; }
        public string Identifier { get; set; }
        public int? AdditionalStatus { get; set; }
        public int? RequiredStatus { get; set; }
        public int IsDeleted { get; set; }

        public ClientOption() { }
        public ClientOption(int interfaceId, User user, ClientOptionData data) : base(user.LoginUserName, interfaceId)
        {
            // A null data.Id leaves Id at its current value, which is Guid.Empty on a new object
            // because nothing else here assigns it.
            Id = data.Id ?? Id;
            Identifier = data.Identifier;
            Message = data.Message;
            Name = data.Name;
            Status = data.Status;
            OptionIndex = data.OptionIndex;
            OptionEnum = data.OptionEnum;
            RequiredStatus = data.RequiredStatus.HasValue ? data.RequiredStatus : 0;
            AdditionalStatus = data.AdditionalStatus.HasValue ? data.AdditionalStatus : 0;
        }
    }

    public class ClientOptionData
    {
        public Guid? Id { get; set; }
        public int OptionIndex { get; set; }
        public string Name { get; set; }
        public int Status { get; set; }
        public string Message { get; set; }
        public string OptionEnum { get; set; }
        public string Identifier { get; set; }
        public DateTime? Updated { get; set; }
        public int? AdditionalStatus { get; set; }
        public int? RequiredStatus { get; set; }

        public ClientOptionData() { }

        public ClientOptionData(ClientOption t)
        {
            Id = t.Id;
            Message = t.Message;
            OptionEnum = t.OptionEnum;
            OptionIndex = t.OptionIndex;
            Updated = t.TimeModified;
            Identifier = t.Identifier;
            Name = t.Name;
            Status = t.Status;
            // AdditionalStatus passes through unchanged, null included, while RequiredStatus on
            // the next line maps null to 0.
            AdditionalStatus = t.AdditionalStatus;
            RequiredStatus = t.RequiredStatus.HasValue ? t.RequiredStatus : 0;
        }
    }
}
