/*
 * Entity Framework 6 context for the application's data, built on an identity context keyed to
 * AppUser. It binds to the connection string named "TedConnection". It exposes one DbSet per
 * entity set the repositories and unit of work query.
 */
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.DataContext.EF;
using System.Data.Entity;

namespace Welnevel.Ted.Model
{
    public class TedDbContext : WelnevelIdentityDbContext<AppUser>
    {
        public TedDbContext()
            : base("TedConnection")
        {
            // A null initializer stops Entity Framework from creating the database or checking its
            // schema, so the database must already match the model. The next line lets each
            // command run for up to 600 seconds.
            Database.SetInitializer<TedDbContext>(null);
            ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.CommandTimeout = 600;
        }

        #region Entity Sets
        /// <summary>
        /// Each DbSet below maps one entity type to its table for LINQ queries against this
        /// context.
        /// </summary>
        public DbSet<Organization> Organizations { get; set; }

        public DbSet<DscSde> DscSdes { get; set; }
        public DbSet<DscMapServer> DscMapServers { get; set; }

        public DbSet<DsFeatureClass> DsFeatureClasses { get; set; }
        public DbSet<DsMapService> DsMapServices { get; set; }

        public DbSet<FeatureType> FeatureTypes { get; set; }
        public DbSet<FeatureTypeGroup> FeatureTypeGroups { get; set; }
        public DbSet<FeatureTypeCategory> FeatureTypeCategories { get; set; }

        public DbSet<Changeset> Changesets { get; set; }
        public DbSet<ChangesetType> ChangesetTypes { get; set; }

        public DbSet<Layer> Layers { get; set; }
        public DbSet<LayerFC> LayerFCs { get; set; }
        public DbSet<LayerMS> LayerMSs { get; set; }
        public DbSet<LayerFTG> LayerFTGs { get; set; }
        public DbSet<LayerFTGC> LayerFTGCs { get; set; }       

        public DbSet<Validation> Validations { get; set; }
        public DbSet<ValidationException> ValidationExceptions { get; set; }
        public DbSet<ValidationGroup> ValidationGroups { get; set; }
        public DbSet<ValidationResult> ValidationResults { get; set; }
        public DbSet<ValidationRun> ValidationRuns { get; set; }
        #endregion
    }

}
