/*
 * An identity user that adds a required client id plus an optional first name, last name and user
 * type.
 */
using Microsoft.AspNetCore.Identity;
using System;
using System.ComponentModel.DataAnnotations;

namespace RenreRix
{
    public class RadiusUser : IdentityUser
    {
        [Required]
        public Guid? ClientId { get; set; }

        public string? FirstName { get; set; }

        public string? LastName { get; set; }

        public string? UserType { get; set; }
    }
}
