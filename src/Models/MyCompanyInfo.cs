/*
 * Own-company contact details for a purchase order, checked by data annotations when MVC binds a
 * form; each row points to its order through PurchaseOrderRefId.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PurchaseOrderApp112916.Models
{
    public class MyCompanyInfo
    {
        [Key]
        public int MyCompanyID { get; set; }
        /// <summary>
        /// Required plus a 100-character limit; EF code first also uses StringLength to size the
        /// column at 100.
        /// </summary>
        [Required(ErrorMessage = "Company Name is a Required Field")]
        [StringLength(100, ErrorMessage = "Description Max Length is 100")]
        [DisplayName("My Co. Name")]
        public string MyCompanyName { get; set; }
        [DisplayName("My Address Line 1")]
        public string MyAddressLine1 { get; set; }
        [DisplayName("My Address Line 2")]
        public string MyAddressLine2 { get; set; }
        [DisplayName("My Address Line 3")]
        public string MyAddressLine3 { get; set; }
        [DisplayName("My City")]
        public string MyCity { get; set; }
        [DisplayName("My State")]
        public string MyState { get; set; }
        /// <summary>
        /// Neither rule rejects null, as Required is absent; otherwise the pattern allows digits
        /// only and the length rule exactly five, so 12345 passes, 1234 fails length and 1234A
        /// fails the pattern.
        /// </summary>
        [RegularExpression(@"^[0-9]*$", ErrorMessage = "Please enter valid Zip Code")]
        [StringLength(5, MinimumLength = 5, ErrorMessage = "Zip Code should be 5 digit.")]
        [DisplayName("My Zip")]
        public string MyZip { get; set; }
        [DisplayName("My Phone")]
        public string MyPhone { get; set; }        
        /// <summary>
        /// Accepts letters, digits, underscore, hyphen or dot before the @, then dotted domain
        /// labels or a bracketed three-number IP prefix, ending in 2 to 4 letters or 1 to 3 digits
        /// and an optional closing bracket.
        /// </summary>
        [RegularExpression(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$", 
            ErrorMessage = "Please enter valid email address")]
        [Required(ErrorMessage = "Email Required")]
        [DisplayName("My Email")]
        public string MyEmail { get; set; }

        //For FK relation with PO table
        [ForeignKey("objPurchaseOrder")]
        [DisplayName("Purchase Order ID")]
        public int PurchaseOrderRefId { get; set; }
        /// <summary>
        /// Many company rows can point to one PurchaseOrder, matching its MyCompanyInfo collection.
        /// </summary>
        [DisplayName("Purchase Order ID")]
        public PurchaseOrder objPurchaseOrder { get; set; }
    }
}
