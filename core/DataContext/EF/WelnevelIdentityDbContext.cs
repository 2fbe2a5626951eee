/*
 * Runs when Entity Framework first builds the model for this context type and lets each mapper
 * class add its part to the one shared DbModelBuilder.
 */
using System;
using System.Data.Entity;
using System.Linq;
using Welnevel.Model.Core.Infrastructure.API;
using Welnevel.Model.Core.Infrastructure.EF;

namespace Welnevel.Model.Core.DataContext.EF
{
    /// <summary>
    /// A context whose model is built by every <see cref="IEntityMapper"/> in the assembly of the
    /// derived context.
    /// </summary>
    public class WelnevelIdentityDbContext<TUser> : DbContext where TUser : WelnevelAppUser
    {
        public WelnevelIdentityDbContext(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            // GetType() is the runtime derived type. Activator.CreateInstance needs a public
            // parameterless constructor on each mapper. Interfaces and abstract classes are
            // filtered out because they cannot be created.
            var mapperTypes = GetType().Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IEntityMapper).IsAssignableFrom(t));
            // Mappers run in the order GetTypes returns them, and that order is not defined, so no
            // mapper should rely on another having run first.
            foreach (var mapperType in mapperTypes)
            {
                ((IEntityMapper)Activator.CreateInstance(mapperType)).Map(modelBuilder);
            }
        }
    }
}
