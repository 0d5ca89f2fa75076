/*
 * An Entity Framework context over the autoEntities4 connection, used by all three controllers for
 * items, admins, customers, bills and gbills.
 */
namespace projectAuto.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class autoEntities4 : DbContext
    {
        public autoEntities4()
            : base("name=autoEntities4")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throws if EF would derive the model from code, so the autoEntities4 mapping must
            // supply it.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<admin> admins { get; set; }
        public virtual DbSet<bill> bills { get; set; }
        public virtual DbSet<company> companies { get; set; }
        public virtual DbSet<customer> customers { get; set; }
        public virtual DbSet<feedback> feedbacks { get; set; }
        public virtual DbSet<gbill> gbills { get; set; }
        public virtual DbSet<item> items { get; set; }
    }
}
