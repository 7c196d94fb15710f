/*
 * Defines the user record, and MetadataType applies UserMetadata's attributes by matching property
 * names, so validation checks name, city, email, password and confirm.
 */
using System.ComponentModel.DataAnnotations;

namespace IslamicPorta.Models
{
    [MetadataType(typeof(UserMetadata))]
    public class user
    {
        public int uid { get; set; }
        public string name { get; set; }
        public string city { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        public string role { get; set; }
        public string confirm { get; set; }
    }

    public class UserMetadata
    {
        public int uid { get; set; }

        [Required(ErrorMessage = "Please Enter your lovely name")]
        [Display(Name = "Name")]
        public string name { get; set; }

        [Display(Name = "City")]
        [Required(ErrorMessage = "Please Enter your city name")]
        public string city { get; set; }

        [Required]
        [Display(Name = "Email")]
        [EmailAddress]
        [System.Web.Mvc.Remote("IsValidEmail", "Home", ErrorMessage = "Please Enter unique email")]
        public string email { get; set; }

        [Display(Name = "Password")]
        [DataType(DataType.Password)]
        [Required(ErrorMessage = "Please Enter your Password")]
        public string password { get; set; }

        [Display(Name = "Confirm Password")]
        [DataType(DataType.Password)]
        [Compare("password")]
        [Required(ErrorMessage = "Please confirm your Password")]
        public string confirm { get; set; }
        /// <summary>
        /// role carries no attributes, so it may be left empty.
        /// </summary>
        public string role { get; set; }
    }
}
