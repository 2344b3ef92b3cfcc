using System.Collections.Generic;
using System.Linq;
using Xunit;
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
}
