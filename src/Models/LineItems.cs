/*
 * One order line, tied to a unit of measure and to its purchase order by int foreign keys that
 * [ForeignKey] pairs with each navigation property.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PurchaseOrderApp112916.Models
{
    public class LineItems
    {
       //This is identity key
        [Key]
        public int? LineNumber { get; set; }
        public string ItemNumber { get; set; }
        public string ItemDescription { get; set; }
        /// <summary>
        /// Non-nullable int, so EF treats the unit of measure as required on every line.
        /// </summary>
        [ForeignKey("objUnitOfMeasure")]
        public int UOMRefId { get; set; }
        public UnitOfMeasure objUnitOfMeasure { get; set; }
        public double QuantityOrdered { get; set; }
        public decimal UnitCost { get; set; }
        /// <summary>
        /// Stored as given; this class does not derive it from QuantityOrdered and UnitCost.
        /// </summary>
        public decimal ExtendedCost { get; set; }
        
        //For FK relation with PO table
        [ForeignKey("objPurchaseOrder")]
        [DisplayName("Purchase Order ID")]
        public int PurchaseOrderRefId { get; set; }
        [DisplayName("Purchase Order ID")]
        public PurchaseOrder objPurchaseOrder { get; set; }
    }
}
