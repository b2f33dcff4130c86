namespace QuabeLor.Data
{
    /// <summary>
    /// A related row loaded on first use: GetValue reads the row with the given ID once and keeps
    /// it until another ID is asked for.
    /// </summary>
    public class Lazy<T> where T : class, IDBEntityBase
    {
        private T _template;
        private T _value;
        private long _id;

        public Lazy(T template)
        {
            _template = template;
        }

        public long ID
        {
            get { return _id; }
        }

        /// <summary>
        /// The row with this ID, or null when the ID is 0 or no such row exists.
        /// </summary>
        public T GetValue(long id)
        {
            if (id == 0)
            {
                _value = null;
                _id = 0;
                return null;
            }
            if (_value == null || _id != id)
            {
                T v = (T)System.Activator.CreateInstance(_template.GetType(), ((IDBRow)_template).RowDatabase);
                _value = v.Select(id) ? v : null;
                _id = id;
            }
            return _value;
        }

        public void SetValue(T value)
        {
            _value = value;
            _id = value == null ? 0 : value.ID;
        }
    }
}
