/*
 * Tests check the entity model and validation rules of PurchaseOrderContext and its records
 * without any database. The static constructor installs OfflineConfiguration before a test builds
 * a context, so EF takes its provider manifest from a fixed token instead of connecting. One test
 * writes the context's model as EDMX and compares every storage-model foreign key to a fixed
 * sorted list. The other validates MyCompanyInfo and Vendor records and compares the sorted error
 * messages.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using PurchaseOrderApp112916.Models;
using Xunit;

namespace PurchaseOrderApp112916.Tests
{
    /// <summary>
    /// Gives EF a SQL Server manifest token, so the model is built without opening a database.
    /// </summary>
    public class OfflineConfiguration : DbConfiguration
    {
        public OfflineConfiguration()
        {
            // Replaces the lookup that would open the connection to ask the server for its
            // version.
            SetManifestTokenResolver(new OfflineTokenResolver());
        }

        private class OfflineTokenResolver : IManifestTokenResolver
        {
            public string ResolveManifestToken(System.Data.Common.DbConnection connection)
            {
                // Returns the same token for any connection, so the SQL Server 2008 manifest is
                // always used.
                return "2008";
            }
        }
    }

    public class ModelTests
    {
        static ModelTests()
        {
            // EF needs its configuration set before it first uses one, and the static constructor
            // runs before any test here.
            DbConfiguration.SetConfiguration(new OfflineConfiguration());
        }

        [Fact]
        public void ContextBuildsTheRelationsItsEntitiesDeclare()
        {
            var edmx = new StringBuilder();
            using (var writer = XmlWriter.Create(edmx))
            {
                // Builds the model from the context's entity types and writes conceptual, storage
                // and mapping models as one EDMX document.
                EdmxWriter.WriteEdmx(new PurchaseOrderContext(), writer);
            }

            // Each foreign key of the storage model as "Table.Column -> PrincipalTable".
            var storage = XDocument.Parse(edmx.ToString()).Descendants()
                .Single(e => e.Name.LocalName == "StorageModels").Elements().Single();
            var keys = storage.Elements().Where(e => e.Name.LocalName == "Association").Select(a =>
            {
                // Element 0 is the Principal and element 1 the Dependent; each names a role that
                // the End elements map to an entity type.
                var constraint = a.Elements().Single(e => e.Name.LocalName == "ReferentialConstraint").Elements().ToList();
                // Type reads "Self.LineItems", for example, and the prefix is dropped to leave the
                // table name.
                var ends = a.Elements().Where(e => e.Name.LocalName == "End")
                    .ToDictionary(e => (string)e.Attribute("Role"), e => ((string)e.Attribute("Type")).Replace("Self.", ""));
                // A dependent role on LineItems with PropertyRef PurchaseOrderRefId and principal
                // PurchaseOrder gives "LineItems.PurchaseOrderRefId -> PurchaseOrder"; Single()
                // throws if a key has more than one column.
                return ends[(string)constraint[1].Attribute("Role")] + "."
                    + (string)constraint[1].Elements().Single().Attribute("Name")
                    + " -> " + ends[(string)constraint[0].Attribute("Role")];
            });

            // Sorting ordinally makes the check independent of association order, while any extra,
            // missing or renamed key fails it.
            Assert.Equal(new[]
            {
                "LineItems.LineItemsCollection_LineItemsIdentity -> LineItemsCollection",
                "LineItems.PurchaseOrderRefId -> PurchaseOrder",
                "LineItems.UOMRefId -> UnitOfMeasure",
                "MyCompanyInfo.PurchaseOrderRefId -> PurchaseOrder",
                "PurchaseOrderHeader.PaymentTermsRefId -> PaymentTerms",
                "PurchaseOrderHeader.PurchaseOrderRefId -> PurchaseOrder",
                "PurchaseOrderHeader.ShippingMethodRefId -> ShippingMethods",
                "Vendor.PurchaseOrderRefId -> PurchaseOrder",
            }, keys.OrderBy(k => k, System.StringComparer.Ordinal));
        }

        private static IEnumerable<string> Errors(object record)
        {
            var results = new List<ValidationResult>();
            // With true, every validation attribute on each property is checked; with false only
            // the Required ones would be.
            Validator.TryValidateObject(record, new ValidationContext(record), results, true);
            return results.Select(r => r.ErrorMessage);
        }

        [Fact]
        public void CompanyAndVendorRulesRejectMissingOrMalformedFields()
        {
            var company = new MyCompanyInfo { MyCompanyName = "Acme", MyZip = "02134", MyEmail = "buyer@acme.com" };
            var vendor = new Vendor { VendorZip = "02134", VendorEmail = "sales@parts.co.uk" };
            Assert.Empty(Errors(company));
            Assert.Empty(Errors(vendor));

            company.MyCompanyName = null;
            company.MyEmail = "";
            // Exactly two messages are expected, so the empty email reports only "Email Required"
            // and no format error.
            Assert.Equal(new[] { "Company Name is a Required Field", "Email Required" }, Errors(company).OrderBy(m => m));

            company.MyCompanyName = "Acme";
            company.MyZip = "2134";
            company.MyEmail = "buyer@acme";
            // A four-digit zip and an email domain with no dot each fail on format alone.
            Assert.Equal(new[] { "Please enter valid email address", "Zip Code should be 5 digit." }, Errors(company).OrderBy(m => m));

            vendor.VendorZip = "0213a";
            vendor.VendorEmail = null;
            // Vendor messages differ in wording from the company ones for the same kind of fault.
            Assert.Equal(new[] { "Email Required", "Please enter valid Zip Code" }, Errors(vendor).OrderBy(m => m));
        }
    }
}
