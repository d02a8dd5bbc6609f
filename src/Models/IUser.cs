/*
 * Contract for storing and checking credential records and for adding, removing and editing
 * ImageTable rows.
 */
namespace ClotheWear.Models
{
    public interface IUser
    {
        void save(signup s);
        void save(Admin_Table a);
        bool logi(signup s);
        bool AdminCheck(Admin_Table t);
        void FileSave(ImageTable i);
        void Remove(int id);
        void UpdatePro(int id, ImageTable i);
    }
}
