/*
 * Caches SQL Server entity metadata in a static dictionary keyed by the type's hash code, guarded
 * by a private lock object. Lookup and construction both run inside that lock, so each key is
 * built at most once.
 */
using System;
using System.Collections.Generic;
using SimpleAccess.Core;
using SimpleAccess.Core.Entity;

namespace SimpleAccess.SqlServer
{
    public class SimpleAccessSqlSettings
    {

        public static Dictionary<int, EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter>> EntityInfos { get; set; } = new Dictionary<int, EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter>>();

        private static readonly object EntityInfosLock = new object();

        public SimpleAccessSqlSettings()
        {
            // Every new instance replaces the shared static dictionary with an empty one,
            // discarding all entries cached so far.
            EntityInfos = new Dictionary<int, EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter>>();
        }

        /// <summary>
        /// Gets the entity info.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public static EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter> GetEntityInfo(Type type)
        {
            EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter> info = null;
            lock (EntityInfosLock)
            {
                if (EntityInfos.TryGetValue(type.GetHashCode(), out info))
                {
                    return info;
                }
                // Built while the lock is held, so concurrent callers wait rather than build
                // duplicates.
                info = new EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter>(type);
                EntityInfos.Add(type.GetHashCode(), info);
            }
            return info;
        }

    }
}
