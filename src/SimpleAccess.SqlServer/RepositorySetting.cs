/*
 * Keeps a process-wide cache of SQL Server entity metadata, one EntityInfo per type full name, so
 * callers reuse metadata already built from a type. GetEntityInfo checks the shared dictionary
 * under a lock on the dictionary itself and builds a missing entry outside that lock.
 */
using System;
using System.Collections.Generic;
using SimpleAccess.Core;
using SimpleAccess.Core.Entity;

namespace SimpleAccess.SqlServer
{
    public static class RepositorySetting
    {
        static RepositorySetting()
        {
            EntityInfos = new Dictionary<string, EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter>>();
        }

        /// <summary>
        /// Gets the entity informations.
        /// </summary>
        /// <value>
        /// The entity informations.
        /// </value>
        public static Dictionary<string, EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter>> EntityInfos { get; }

        /// <summary>
        /// Gets the entity information.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public static EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter> GetEntityInfo(Type type)
        {
            EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter> info = null;
            lock (EntityInfos)
            {
                if (EntityInfos.TryGetValue(type.FullName, out info))
                {
                    return info;
                }
            }
            // Building outside the lock leaves other lookups unblocked, but two threads missing
            // the same type can each build an instance.
            info = new EntityInfo<SqlServerSqlBuilder, System.Data.SqlClient.SqlParameter>(type);

            lock (EntityInfos)
            {
                // Checked again because another thread may have stored this key since the first
                // lock; the first stored instance stays, while this caller returns the one it
                // built.
                if(!EntityInfos.ContainsKey(type.FullName))
                {
                    EntityInfos.Add(type.FullName, info);
                }
            }
            return info;
        }
    }
}
