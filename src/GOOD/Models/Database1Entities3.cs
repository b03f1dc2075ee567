/*
 * Entity Framework context over the POSTs and USERs sets, configured from the "Database1Entities3"
 * connection entry. OnModelCreating throws, so Code First never builds the model.
 */
namespace Good.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class Database1Entities3 : DbContext
    {
        public Database1Entities3()
            : base("name=Database1Entities3")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<POST> POSTs { get; set; }
        public DbSet<USER> USERs { get; set; }
    }
}
