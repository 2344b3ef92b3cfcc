using System.Collections.Generic;
using System.Linq;
using Xunit;
using JalvaVan.Tests.Data;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("JalvaVan.Tests.OnDevice.DeviceLast", "JalvaVan.Tests")]

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// Booting the app runs its MvvmCross setup, which starts a new IoC container, as a new process
    /// would: the tests that boot it (collection "Device") run after all the others.
    /// </summary>
    public class DeviceLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections) =>
            testCollections.OrderBy(c => c.DisplayName == "Device" ? 1 : 0);
    }

    /// <summary>
    /// The app opens its database once per process (SQLiteDbConnection) and its stores keep that
    /// connection, as on a phone: every app the device tests boot uses the run's one test
    /// database, which lives until the run ends.
    /// </summary>
    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<DeviceCollection.DataBase>
    {
        public class DataBase
        {
            public DataBase() => TestDataBase.EnsureCreated();
        }
    }
}
