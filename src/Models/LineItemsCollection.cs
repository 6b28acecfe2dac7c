/*
 * Groups line items under its own key; LineItems has no property pointing back, so EF6 adds its
 * own foreign-key column to them.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PurchaseOrderApp112916.Models
{
    public class LineItemsCollection
    {
        [Key]
        public int LineItemsIdentity { get; set; }
        public List<LineItems> objlineitemscollection { get; set; }
    }
}
