/*
 * Lookup of payment term descriptions; each PurchaseOrderHeader picks one through
 * PaymentTermsRefId, and purchaseorderheader holds those headers as the inverse side.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PurchaseOrderApp112916.Models
{
    public class PaymentTerms
    {
        [Key]
        public int PaymentTermsID { get; set; }
        [DisplayName("Payment Terms Description")]
        public string PaymentTermsDescription { get; set; }
        public ICollection<PurchaseOrderHeader> purchaseorderheader { get; set; }
    }
}
