/*
 * Entity Framework context that opens the connection named DbEntities2 in configuration and
 * exposes one set each for admins, answers, likes, questions and users.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace IslamicPorta.Models
{
    public class DbEntities2 : DbContext
    {
        public DbEntities2()
            : base("name=DbEntities2")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops the model from being built by code conventions, so the mapping
            // must come from the configured connection.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<admin> admins { get; set; }
        public DbSet<answer> answers { get; set; }
        public DbSet<like> likes { get; set; }
        public DbSet<question> questions { get; set; }
        public DbSet<user> users { get; set; }
    }
}
