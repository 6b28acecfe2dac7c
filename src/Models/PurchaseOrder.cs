/*
 * Root purchase order with its date, plus the header entity; company info, vendors, headers and
 * line items each hold a PurchaseOrderRefId back to it, and the four collections here are those
 * inverse sides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PurchaseOrderApp112916.Models
{
    public class PurchaseOrder
    {
        [Key]
        public int PurchaseOrderID { get; set; }
        /// <summary>
        /// PODate is a non-nullable DateTime shown as two-digit day, abbreviated month name and
        /// four-digit year, in edit fields too.
        /// </summary>
        [Required(ErrorMessage = "PO Date is a a Required Field")]
        [DisplayName("Purchase Order Date")]
        [DisplayFormat(DataFormatString = "{0:dd MMM yyyy}", ApplyFormatInEditMode = true)]

        public DateTime PODate { get; set; }

        public ICollection<MyCompanyInfo> MyCompanyInfo { get; set; }
        public ICollection<Vendor> vendor { get; set; }
        public ICollection<PurchaseOrderHeader> purchaseorderheader { get; set; }
        public ICollection<LineItems> lineitems { get; set; }

    }

    /// <summary>
    /// Order header terms; payment term and shipping method are picked by int IDs, and being
    /// non-nullable they make both links required.
    /// </summary>
    public class PurchaseOrderHeader
    {
        [Key]
        public int POHeaderIdentity { get; set; }
        [ForeignKey("objPurchaseOrder")]
        [DisplayName("Is this used 1?")]
        public int PurchaseOrderRefId { get; set; }
        [DisplayName("Is this used 2?")]
        public PurchaseOrder objPurchaseOrder { get; set; }
        public string ContractNumber { get; set; }
        [ForeignKey("objPaymentTerms")]
        public int PaymentTermsRefId { get; set; }
        public PaymentTerms objPaymentTerms { get; set; }
        public string ConfirmWith { get; set; }
        [ForeignKey("objShippingMethods")]
        public int ShippingMethodRefId { get; set; }
        public ShippingMethods objShippingMethods { get; set; }
        
        /// <summary>
        /// Free-text columns stored apart from PaymentTermsRefId and ShippingMethodRefId; nothing
        /// in this class ties them together.
        /// </summary>
        public string PaymentTerms { get; set; }
        public string ShippingMethods { get; set; }
    }
}
