/*
 * Defines an Entity Framework Core context over SQLite with three tables: sign-up credentials,
 * admin credentials, and items with title, price, description, category and image URL.
 */
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace ClotheWear.Models
{
    public class Database1Entities1 : DbContext
    {
        public DbSet<signup> signups { get; set; }
        public DbSet<ImageTable> ImageTables { get; set; }
        public DbSet<Admin_Table> Admin_Table { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder options)
        {
            // The connection string is read each time a context is configured. If the config entry
            // is missing, the indexer returns null and this line throws NullReferenceException.
            options.UseSqlite(ConfigurationManager.ConnectionStrings["Database1Entities1"].ConnectionString);
        }
    }

    public class signup
    {
        /// <summary>
        /// EF Core treats a property named Id as the key, and for an int it generates the values.
        /// </summary>
        public int Id { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }

    public class Admin_Table
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }

    public class ImageTable
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public float Price { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string ImageUrl { get; set; }
    }
}
