/*
 * Lookup of unit descriptions; each LineItems row picks one through UOMRefId, and lineitems holds
 * those rows as the inverse side.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PurchaseOrderApp112916.Models
{
    public class UnitOfMeasure
    {
        [Key]
        public int UOMID { get; set; }
        [DisplayName("Unit of Measure Description")]
        public string UnitOfMeasureDescription { get; set; }
        public ICollection<LineItems> lineitems { get; set; }
    }
}
