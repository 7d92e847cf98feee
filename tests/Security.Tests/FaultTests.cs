using System;
using System.IO;
using App.Faults;
using App.Storage;
using SyncErrors;
using SyncErrors.Detailed;
using Xunit;

namespace Security.Tests
{
    public class FaultTests
    {
        [Fact]
        public void FaultsAreCaughtAsTheirBases()
        {
            var cause = new IOException("disk full");

            Action store = () => throw new StorageException("cannot store", cause);
            Action sync = () => throw new DetailedSyncException("late");

            // StorageException is caught as AppException and keeps its message and cause as given.
            AppException fault = Assert.ThrowsAny<AppException>(store);
            Assert.IsType<StorageException>(fault);
            Assert.Equal("cannot store", fault.Message);
            Assert.Same(cause, fault.InnerException);
            // DetailedSyncException is caught through its SyncException base.
            Assert.IsType<DetailedSyncException>(Assert.ThrowsAny<SyncException>(sync));
        }
    }
}
