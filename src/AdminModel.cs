/*
 * Defines the admin record, and MetadataType applies AdminMetadata's validation and display
 * attributes to it by matching property names.
 */
using System.ComponentModel.DataAnnotations;

namespace IslamicPorta.Models
{
    [MetadataType(typeof(AdminMetadata))]
    public class admin
    {
        public int aid { get; set; }
        public string aname { get; set; }
        public string acity { get; set; }
        public string aemail { get; set; }
        public string apassword { get; set; }
    }

    /// <summary>
    /// Holds only attributes and is never stored; validation fails unless aname, aemail and
    /// apassword are present and aemail is a well-formed address.
    /// </summary>
    public class AdminMetadata
    {
        public int aid { get; set; }

        [Display(Name = "Name")]
        [Required(ErrorMessage = "Name is required")]
        public string aname { get; set; }

        [Display(Name = "City")]
        public string acity { get; set; }

        [Required]
        [Display(Name = "Email")]
        [EmailAddress(ErrorMessage = "Email is required")]
        public string aemail { get; set; }

        [Display(Name = "Password")]
        [Required(ErrorMessage = "Password is required")]
        public string apassword { get; set; }
    }
}
