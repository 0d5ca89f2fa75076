/*
 * An Entity Framework context over the autoEntities2 connection string, with admins, bills,
 * companies, customers, feedbacks and items.
 */
namespace projectAuto.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class autoEntities2 : DbContext
    {
        public autoEntities2()
            : base("name=autoEntities2")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throws if EF would derive the model from code, so the connection's own mapping must
            // supply it.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<admin> admins { get; set; }
        public DbSet<bill> bills { get; set; }
        public DbSet<company> companies { get; set; }
        public DbSet<customer> customers { get; set; }
        public DbSet<feedback> feedbacks { get; set; }
        public DbSet<item> items { get; set; }
    }
}
