/*
 * Supplier details for a purchase order, with zip and email checked the same way as MyCompanyInfo;
 * each row points to its order through PurchaseOrderRefId.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PurchaseOrderApp112916.Models
{
    public class Vendor
    {
        [Key]
        public int MyVendorIdentity { get; set; }        
        /// <summary>
        /// Non-nullable, so every vendor must belong to an existing PurchaseOrder, and many vendors
        /// may share one.
        /// </summary>
        [ForeignKey("objPurchaseOrder")]
        [DisplayName("Is this used 1?")]
        public int PurchaseOrderRefId { get; set; }
        [DisplayName("Is this used 2?")]
        public PurchaseOrder objPurchaseOrder { get; set; }        
        /// <summary>
        /// Unlike MyCompanyName, the vendor name has no Required or length rule, so EF leaves its
        /// column unbounded.
        /// </summary>
        [DisplayName("Vendor Name")]
        public string VendorCompanyName { get; set; }
        [DisplayName("Address Line 1")]
        public string VendorAddressLine1 { get; set; }
        [DisplayName("Address Line 2")]
        public string VendorAddressLine2 { get; set; }
        [DisplayName("Address Line 3")]
        public string VendorAddressLine3 { get; set; }
        [DisplayName("City")]
        public string VendorCity { get; set; }
        [DisplayName("State")]
        public string VendorState { get; set; }
        /// <summary>
        /// Five digits exactly, or null: 54321 passes, 4321 fails the length rule.
        /// </summary>
        [RegularExpression(@"^[0-9]*$", ErrorMessage = "Please enter valid Zip Code")]
        [StringLength(5, MinimumLength = 5, ErrorMessage = "Zip Code should be 5 digit.")]
        [DisplayName("Zip")]
        public string VendorZip { get; set; }
        [DisplayName("Phone")]
        public string VendorPhone { get; set; }        
        /// <summary>
        /// Same pattern as MyEmail; Required rejects a missing value, which the pattern alone would
        /// let through.
        /// </summary>
        [RegularExpression(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$", 
            ErrorMessage = "Please enter valid email address")]
        [Required(ErrorMessage = "Email Required")]
        [DisplayName("Vendor Email")]
        public string VendorEmail { get; set; }
    }
}
