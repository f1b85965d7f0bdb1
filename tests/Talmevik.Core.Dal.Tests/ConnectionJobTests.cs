/*
 * Checks that setting one provider connection string on the shared helper yields four entity
 * connection strings. Each is parsed back with EntityConnectionStringBuilder so its provider,
 * provider string and metadata resource paths can be compared.
 */
using System.Data.Entity.Core.EntityClient;
using Talmevik.Core.Dal;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // One provider connection string becomes the EF connection strings of the four models.
    public class ConnectionJobTests
    {
        [Fact]
        public void ProviderConnectionStringBuildsTheFourModelConnections()
        {
            var helper = EFCoreConnectionHelper.Instance;
            // The helper is a process-wide instance, so its value is saved here and put back in
            // finally; otherwise later tests would run against the dummy host.
            string saved = helper.ProviderConnectionString;
            try
            {
                helper.ProviderConnectionString = "Host=one;Database=first";
                var core = new EntityConnectionStringBuilder(helper.CoreConnectionString);
                // The provider name is fixed by the helper. It does not come from the provider
                // string, which here names no provider at all.
                Assert.Equal("System.Data.SqlClient", core.Provider);
                Assert.Equal("Host=one;Database=first", core.ProviderConnectionString);
                // Core and Common metadata use namespace-qualified resource names, while CoreViews
                // and Medicare use bare names; the assertions pin both forms.
                Assert.Equal("res://*/Talmevik.Core.Dal.CoreEntities.csdl|res://*/Talmevik.Core.Dal.CoreEntities.ssdl|res://*/Talmevik.Core.Dal.CoreEntities.msl", core.Metadata);
                Assert.Equal("res://*/Talmevik.Core.Dal.CommonEntities.csdl|res://*/Talmevik.Core.Dal.CommonEntities.ssdl|res://*/Talmevik.Core.Dal.CommonEntities.msl", new EntityConnectionStringBuilder(helper.CommonConnectionString).Metadata);
                Assert.Equal("res://*/CoreViews.csdl|res://*/CoreViews.ssdl|res://*/CoreViews.msl", new EntityConnectionStringBuilder(helper.CoreViewConnectionString).Metadata);
                Assert.Equal("res://*/MedicareEntities.csdl|res://*/MedicareEntities.ssdl|res://*/MedicareEntities.msl", new EntityConnectionStringBuilder(helper.MedicareConnectionString).Metadata);
            }
            finally
            {
                helper.ProviderConnectionString = saved;
            }
        }
    }
}
