/*
 * List of the AvencaPeriodicidadeBloco rows of one AvencaPeriodicidade. It offers lookup by ID, a
 * search for the first block whose Fact window contains a date, and a bulk delete.
 * GetByPeriodicidade loads a list on Sige3AppBase.Database through SelectByAvencaPrioridade, and
 * GetToFacturar and IndexOFacturar rely on each block's IsInFacturar.
 */
using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications;
using QuabeLor.BusinessLayer;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores.Avencas.Periodicidade
{
    //----------------------------------------
    //--  Classe AvencaPeriodicidadeBlocoList
    //----------------------------------------
    public class AvencaPeriodicidadeBlocoList : tblAvencaPeriodicidadeBlocoList<AvencaPeriodicidadeBloco>
    {
        #region "Construtor"
		//-------------------------------------------------\
		//--  Construtor
		//-------------------------------------------------/
        public AvencaPeriodicidadeBlocoList(Sige3Database db)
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
            // A new List<object> is built on every read, so adding to or removing from it doesn't
            // change this list.
            List<object> lso = new List<object>();
            for (int i = 0; i < Count; i++) lso.Add(this[i]);
            return lso;
        }


        public AvencaPeriodicidadeBlocoList Clone()
        {
            // MemberwiseClone makes a shallow copy, so reference-type fields are shared with the
            // original.
            return (AvencaPeriodicidadeBlocoList)MemberwiseClone();
        }

        public bool Contains(AvencaPeriodicidadeBloco item)
        {
            return IndexOf(item) != -1;
        }

        public AvencaPeriodicidadeBloco GetToFacturar(DateTime data)
        {
            // Returns the first block whose IsInFacturar holds for data, or null when none does.
            int i = IndexOFacturar(data);
            if (i == -1) return null;
            return this[i];
        }

        public void SelectByAvencaPrioridade(AvencaPeriodicidade avencaPeriodicidade)
        {
            // The list is cleared before the null check, so a null periodicity leaves it empty.
            Clear();
            if (avencaPeriodicidade == null) return;
            SelectRowByAvencaPeriodicidade(avencaPeriodicidade.AvencaPeriodicidadeID);
        }

        public int IndexOfID(long ID)
        {
            int i = -1;
            // Stops at the first matching ID and returns -1 when none matches.
            for (int j = 0; j < Count && i == -1; j++) if (this[j].AvencaPeriodicidadeBlocoID == ID) i = j;
            return i;
        }

        public int IndexOf(AvencaPeriodicidadeBloco item)
        {
            // A null item is treated as absent; otherwise the match is by ID, not by reference.
            if (item == null) return -1;
            return IndexOfID(item.AvencaPeriodicidadeBlocoID);
        }

        public int IndexOFacturar(DateTime data)
        {
            // List order decides overlaps, since the lowest matching index wins. An IsInFacturar
            // call that throws on invalid Fact fields ends the scan with that exception.
            for (int i = 0; i < Count; i++) if (this[i].IsInFacturar(data)) return i;
            return -1;
        }

        #endregion
        #region Internal
        internal void DeleteAll()
        {
            // Each item's Delete runs while the list still holds it, and Clear then empties the
            // list in memory.
            for (int i = 0; i < Count; i++) this[i].Delete();
            Clear();
        }

        #endregion
        #region Protected
        /// <summary>
        /// Neste método deve apenas ser instanciado um novo objecto
        /// a partir da classe criada. Ele é utilizado sempre que uma
        /// nova instância vai ser adicionada à lista.
        /// </summary>
        protected override AvencaPeriodicidadeBloco CreateItem(Sige3Database database)
        {
            // The base list calls this each time it adds a row, so every block shares this list's
            // database.
            return new AvencaPeriodicidadeBloco(database);
        }
        #endregion
        #region Static

        public static AvencaPeriodicidadeBlocoList GetByPeriodicidade(AvencaPeriodicidade per)
        {
            // Uses the application-wide database; a null per gives an empty list.
            AvencaPeriodicidadeBlocoList asl = new AvencaPeriodicidadeBlocoList(Sige3AppBase.Database);
            asl.SelectByAvencaPrioridade(per);
            return asl;
        }
        #endregion
    }
}
