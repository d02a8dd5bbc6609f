/*
 * Implements IUser over one context kept for the object's lifetime, so entities tracked by one
 * call stay tracked for later calls. Each write saves immediately, and each check runs its own
 * query.
 */
using System.Linq;

namespace ClotheWear.Models
{
    public class User : IUser
    {
        Database1Entities1 cx = new Database1Entities1();

        public void save(signup s)
        {
            cx.signups.Add(s);
            cx.SaveChanges();
        }

        public void save(Admin_Table a)
        {
            cx.Admin_Table.Add(a);
            cx.SaveChanges();
        }

        public bool logi(signup s)
        {
            // Email and password are compared exactly as stored, and the result is true when at
            // least one row matches.
            return cx.signups.Any(x => x.Email == s.Email && x.Password == s.Password);
        }

        public bool AdminCheck(Admin_Table t)
        {
            return cx.Admin_Table.Any(x => x.Email == t.Email && x.Password == t.Password);
        }

        public void FileSave(ImageTable i)
        {
            cx.ImageTables.Add(i);
            cx.SaveChanges();
        }

        public void Remove(int id)
        {
            cx.ImageTables.Remove(cx.ImageTables.Find(id));
            cx.SaveChanges();
        }

        public void UpdatePro(int id, ImageTable i)
        {
            // Find checks tracked entities before querying. Only Title, Price and Description are
            // overwritten, so Category and ImageUrl keep their values.
            ImageTable t = cx.ImageTables.Find(id);
            t.Title = i.Title;
            t.Price = i.Price;
            t.Description = i.Description;
            cx.SaveChanges();
        }
    }
}
