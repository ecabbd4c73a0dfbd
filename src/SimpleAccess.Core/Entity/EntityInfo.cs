using System;

namespace SimpleAccess.Core.Entity
{
    /// <summary>
    /// Information about an entity type, for a SQL builder and its parameter type.
    /// </summary>
    public class EntityInfo<TSqlBuilder, TDbParameter>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityInfo{TSqlBuilder, TDbParameter}"/> class.
        /// </summary>
        /// <param name="entityType">The entity type.</param>
        public EntityInfo(Type entityType)
        {
            // Stored as given, with no null check; this is the only state an instance holds.
            EntityType = entityType;
        }

        /// <summary>
        /// Gets the entity type.
        /// </summary>
        public Type EntityType { get; }
    }
}
