using System;

namespace RenreRix.Models
{
    public class UserData
    {
        public string ID { get; set; }
        public Guid? ClientId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string RoleName { get; set; }
        public DateTime? TimeModified { get; set; }
        public int? IsDeleted { get; set; }
    }
}
