namespace QuabeLor.Data
{
    /// <summary>
    /// A table row that can be read, saved and deleted by ID.
    /// </summary>
    public interface IDBEntityBase : IDBEntity
    {
        long ID { get; set; }
        Deleteds deleted { get; set; }
        bool CanDelete();
        bool CanUpdate();
        bool Delete();
        long Insert();
        long InsertTemp();
        bool Select(long ID);
        bool Update();
        bool UpdateRow();
        long UpdateOrInsert();
        bool UpdateNeeded(object obj);
        IDBEntityListBase GetListInstance();
        string DisplayName { get; }
        bool NoError { get; }
        string ErrorMsg();
    }
}
