/*
 * List of AvencaPeriodicidade rows with lookup by ID, an object-typed copy through AsGeneric, and
 * a static loader that fills a new list with all rows.
 */
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Avencas.Periodicidade
{
    //----------------------------------------
    //--  Classe AvencaPeriodicidadeList
    //----------------------------------------
    public class AvencaPeriodicidadeList : tblAvencaPeriodicidadeList<AvencaPeriodicidade>
    {
        #region "Construtor"
		//-------------------------------------------------\
		//--  Construtor
		//-------------------------------------------------/
        public AvencaPeriodicidadeList(Sige3Database db)
            : base(db)
        { }

        #endregion
        #region "Propriedades"
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        #endregion
        #region "Métodos"
        private List<object> GetAsGeneric()
        {
            // A new List<object> is built on every read, so changing it leaves this list
            // untouched.
            List<object> lso = new List<object>();
            for (int i = 0; i < Count; i++) lso.Add(this[i]);
            return lso;
        }


        public AvencaPeriodicidadeList Clone()
        {
            // MemberwiseClone makes a shallow copy, so reference-type fields are shared with the
            // original.
            return (AvencaPeriodicidadeList)MemberwiseClone();
        }

        public bool Contains(AvencaPeriodicidade item)
        {
            return IndexOf(item) != -1;
        }

        public int IndexOfID(long ID)
        {
            int i = -1;
            // Stops at the first matching ID and returns -1 when none matches.
            for (int j = 0; j < Count && i == -1; j++) if (this[j].AvencaPeriodicidadeID == ID) i = j;
            return i;
        }

        public int IndexOf(AvencaPeriodicidade item)
        {
            // A null item is treated as absent; otherwise the match is by ID, not by reference.
            if (item == null) return -1;
            return IndexOfID(item.AvencaPeriodicidadeID);
        }

        #endregion
        #region Protected
        /// <summary>
        /// Neste método deve apenas ser instanciado um novo objecto
        /// a partir da classe criada. Ele é utilizado sempre que uma
        /// nova instância vai ser adicionada à lista.
        /// </summary>
        protected override AvencaPeriodicidade CreateItem(Sige3Database database)
        {
            // The base list calls this for each row it adds, so every item is bound to this list's
            // database.
            return new AvencaPeriodicidade(database);
        }
        #endregion
        #region Static

        public static AvencaPeriodicidadeList SelectAll(Sige3Database db)
        {
            AvencaPeriodicidadeList al = new AvencaPeriodicidadeList(db);
            // This resolves to the parameterless instance SelectAll on the new list, not to this
            // static overload, so it does not recurse.
            al.SelectAll();
            return al;
        }

        #endregion
    }
}
