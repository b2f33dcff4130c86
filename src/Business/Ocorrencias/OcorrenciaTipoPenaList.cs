using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// List of penalty types, compared by ID.
    /// </summary>
    public class OcorrenciaTipoPenaList : tblOcorrenciaTipoPenaList<OcorrenciaTipoPena>
    {
        public OcorrenciaTipoPenaList(Sige3Database db) : base(db) { }

        /// <summary>
        /// A new untyped copy is built on every read.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++) lst.Add((object)this[i]);
            return lst;
        }

        /// <summary>
        /// Shallow copy: items and storage are shared with the clone.
        /// </summary>
        public new OcorrenciaTipoPenaList Clone() { return (OcorrenciaTipoPenaList)this.MemberwiseClone(); }

        /// <summary>
        /// Devolve se a lista contém um item com o mesmo ID do especificado.
        /// </summary>
        /// <param name="item">O item a verificar se se encontra na lista.</param>
        /// <returns>Devolve se a lista contém um item com o mesmo ID do especificado.</returns>
        public bool Contains(OcorrenciaTipoPena item)
        {
            // Matches by ID, not by reference.
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Devolve o índice na lista do item com o ID especificado.
        /// </summary>
        /// <param name="ID">O ID do item a procurar na lista.</param>
        /// <returns>Devolve o índice na lista do item com o ID especificado, ou -1 se o item não existir na lista.</returns>
        public int IndexOfID(long ID)
        {
            int result = -1;
            // Returns the first index with the given ID, or -1.
            for (int i = 0; i < Count && result == -1; i++) if (this[i].ID == ID) result = i;
            return result;
        }


        /// <summary>
        /// Devolve o índice na lista do item especificado.
        /// </summary>
        /// <param name="item">O item a procurar na lista.</param>
        /// <returns>Devolve o índice na lista do item especificado, ou -1 se o item não existir na lista.
        /// Devolve o mesmo índice de um item com o mesmo ID do especificado (Comparação por ID).</returns>
        public int IndexOf(OcorrenciaTipoPena item)
        {
            // A null item gives -1.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static OcorrenciaTipoPenaList SelectAll(Sige3Database db)
        {
            OcorrenciaTipoPenaList result = new OcorrenciaTipoPenaList(db);
            result.SelectAll();
            return result;
        }

        protected override OcorrenciaTipoPena CreateItem(Sige3Database database)
        {
            return new OcorrenciaTipoPena(database);
        }

        /// <summary>
        /// Reads every penalty type from the application-wide database.
        /// </summary>
        public static OcorrenciaTipoPenaList GetAll()
        {
            return OcorrenciaTipoPenaList.SelectAll(Sige3AppBase.Database);
        }

    }
}
