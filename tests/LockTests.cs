/*
 * Checks that HardDriveLock reports the program as still locked on the test machine.
 */
using Xunit;

namespace NORLANIA.Tests
{
    public class LockTests
    {
        [Fact]
        public void StartStaysLockedWhereTheDriveCannotBeRead()
        {
            Assert.False(new HardDriveLock().IsProgramUnlocked());
        }
    }
}
