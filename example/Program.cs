using System;
using SimpleAccess.SqlServer;

namespace SimpleAccess.Example
{
    /// <summary>
    /// Prints the cached entity info of each type named on the command line.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example.
        /// </summary>
        /// <param name="args">The type names.</param>
        public static void Main(string[] args)
        {
            foreach (var name in args)
            {
                // For a name without an assembly qualifier, Type.GetType searches only the calling
                // assembly and the core library, and returns null instead of throwing when nothing
                // matches.
                var type = Type.GetType(name);
                if (type == null)
                {
                    Console.WriteLine($"{name}: no such type");
                    continue;
                }
                var info = RepositorySetting.GetEntityInfo(type);
                // The last field shows whether a second RepositorySetting lookup returns the
                // instance already fetched for this type.
                Console.WriteLine($"{name}: {info.EntityType.FullName} {SimpleAccessSqlSettings.GetEntityInfo(type).EntityType.FullName} same={ReferenceEquals(info, RepositorySetting.GetEntityInfo(type))}");
            }
        }
    }
}
