/*
 * Holds an order's footer amounts as doubles; with no key and no DbSet in PurchaseOrderContext it
 * is not mapped as an EF table, and nothing here computes Total.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PurchaseOrderApp112916.Models
{
    public class FooterTotals
    {
        public double Subtotal { get; set; }
        [DisplayName("Trade Discount")]
        public double TradeDiscount { get; set; }
        public double Freight { get; set; }
        public double Misc { get; set; }
        public double Tax { get; set; }
        public double Total { get; set; }
    }
}
