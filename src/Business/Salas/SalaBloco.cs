/*
 * Loads a room block by ID and gives its rooms as a list fetched from the same database the first
 * time Salas is read. GetByID returns null when no row has the ID.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Salas
{
    /// <summary>
    /// A block (building, floor) that groups rooms.
    /// </summary>
    public class SalaBloco : tblSalaBloco
    {
        private SalaList _salas;

        public SalaBloco(Sige3Database db) : base(db) { }

        public static SalaBloco GetByID(Sige3Database db, long id)
        {
            var b = new SalaBloco(db);
            if (!b.Select(id)) return null;
            return b;
        }

        /// <summary>
        /// The rooms of the block.
        /// </summary>
        public SalaList Salas
        {
            get
            {
                // The rooms are queried once per instance, and later reads return that same list
                // without going back to the database.
                if (_salas == null)
                {
                    _salas = new SalaList(Database);
                    _salas.SelectByrefSalaBloco(SalaBlocoID);
                }
                return _salas;
            }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new SalaBlocoList(Database);
        }

        public override string DisplayName => Nome;
    }
}
