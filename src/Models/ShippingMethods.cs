/*
 * Lookup of shipping method descriptions; each PurchaseOrderHeader picks one through
 * ShippingMethodRefId, and purchaseorderheader holds those headers as the inverse side.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PurchaseOrderApp112916.Models
{
    public class ShippingMethods
    {
        [Key]
        public int ShippingMethodID { get; set; }
        [DisplayName("Shipping Method Description")]
        public string ShippingMethodDescription { get; set; }
        public ICollection<PurchaseOrderHeader> purchaseorderheader { get; set; }
    }
}
