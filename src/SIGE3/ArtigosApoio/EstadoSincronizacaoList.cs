/*
 * Collects EstadoSincronizacao rows through the generated base list, with ID-based search and a
 * factory that loads every row.
 */
namespace QuabeLor.Sige3.ArtigosApoio
{
    public class EstadoSincronizacaoList : QuabeLor.Data.Sige3.tblEstadoSincronizacaoList<EstadoSincronizacao>
    {
        public EstadoSincronizacaoList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }


        public System.Collections.Generic.List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private System.Collections.Generic.List<object> GetAsGeneric()
        {
            System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }

        /// <summary>
        /// A shallow MemberwiseClone, so reference-type fields are shared with the original.
        /// </summary>
        public new EstadoSincronizacaoList Clone() { return (EstadoSincronizacaoList)this.MemberwiseClone(); }

        public bool Contains(EstadoSincronizacao item) { return IndexOf(item) != -1; }
        


        /// <summary>
        /// A linear scan that stops at the first matching ID. It returns -1 if none match and the
        /// lowest index when IDs repeat.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int n = -1;
            for (int i = 0; i < this.Count && n == -1; i++)
                if (this[i].ID == ID) n = i;
            return n;
        }

        /// <summary>
        /// A null item gives -1, which makes Contains false.
        /// </summary>
        public int IndexOf(EstadoSincronizacao item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static EstadoSincronizacaoList GetAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            EstadoSincronizacaoList l = new EstadoSincronizacaoList(db);
            l.SelectAll();
            return l;
        }

        /// <summary>
        /// The base list receives instances that carry the defaults set in the EstadoSincronizacao
        /// constructor.
        /// </summary>
        protected override EstadoSincronizacao CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new EstadoSincronizacao(database);
        }
    }
}
