using System;

namespace RenreRix.Models
{
    public class User
    {
        public string LoginUserName { get; set; }
        public Guid? ClientId { get; set; }
    }
}
