/*
 * Entity Framework 6 context that maps each model type with a DbSet to a table; mapping comes only
 * from attributes and conventions, as OnModelCreating adds nothing.
 */
using System.Data.Entity;


namespace PurchaseOrderApp112916.Models
{
    public class PurchaseOrderContext : DbContext
    {
        public PurchaseOrderContext() : base() {
            // Runs on every construction: when the model changes, EF drops and recreates the
            // database on first use, losing its data.
            Database.SetInitializer(new DropCreateDatabaseIfModelChanges<PurchaseOrderContext>());

        }

        public virtual DbSet<MyCompanyInfo> mycompanyinfo { get; set; }
        public DbSet<PurchaseOrder> PurchaseOrders { get; set; }
        public virtual DbSet<Vendor> vendor { get; set; }
        public virtual DbSet<PurchaseOrderHeader> purchaseorderheader { get; set; }


        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
        }
        public DbSet<ShippingMethods> ShippingMethods { get; set; }
        public DbSet<PaymentTerms> PaymentTerms { get; set; }
        public DbSet<LineItemsCollection> LineItemsCollections { get; set; }
        public DbSet<UnitOfMeasure> UnitOfMeasures { get; set; }
        public DbSet<LineItems> LineItems { get; set; }

       
    }

}
