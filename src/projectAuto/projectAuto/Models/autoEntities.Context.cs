/*
 * An Entity Framework context over the connection string named autoEntities, exposing admins,
 * bills, companies, customers and items.
 */
namespace projectAuto.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class autoEntities : DbContext
    {
        public autoEntities()
            : base("name=autoEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model must come from the connection's mapping. If EF tries to build it from
            // these classes, this throw stops it.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<admin> admins { get; set; }
        public DbSet<bill> bills { get; set; }
        public DbSet<company> companies { get; set; }
        public DbSet<customer> customers { get; set; }
        public DbSet<item> items { get; set; }
    }
}
