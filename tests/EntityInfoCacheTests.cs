/*
 * Tests that the static GetEntityInfo caches of RepositorySetting and SimpleAccessSqlSettings
 * return the same info object on repeated lookups of a type, and that constructing
 * SimpleAccessSqlSettings is expected to clear its cache.
 */
using SimpleAccess.SqlServer;
using Xunit;

namespace SimpleAccess.Tests
{
    public class EntityInfoCacheTests
    {
        [Fact]
        public void RepositorySettingCachesOneInfoPerFullName()
        {
            var info = RepositorySetting.GetEntityInfo(typeof(System.Threading.Timer));
            Assert.Equal(typeof(System.Threading.Timer), info.EntityType);
            Assert.Same(info, RepositorySetting.GetEntityInfo(typeof(System.Threading.Timer)));
            // Both Timer types share the simple name Timer, so distinct results show that lookups
            // do not collide on that name.
            Assert.Equal(typeof(System.Timers.Timer), RepositorySetting.GetEntityInfo(typeof(System.Timers.Timer)).EntityType);
        }

        [Fact]
        public void NewSettingsStartAnEmptyCache()
        {
            Assert.Equal(typeof(int), SimpleAccessSqlSettings.GetEntityInfo(typeof(int)).EntityType);
            new SimpleAccessSqlSettings();
            var info = SimpleAccessSqlSettings.GetEntityInfo(typeof(string));
            Assert.Equal(typeof(string), info.EntityType);
            Assert.Same(info, SimpleAccessSqlSettings.GetEntityInfo(typeof(string)));
            new SimpleAccessSqlSettings();
            // After the second construction, a fresh info is expected instead of the one cached
            // above.
            Assert.NotSame(info, SimpleAccessSqlSettings.GetEntityInfo(typeof(string)));
        }
    }
}
