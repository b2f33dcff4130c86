/*
 * List of user-discipline links with ID lookups and loaders by user, by user and discipline, or
 * for all rows. AddDisciplinas links a user to each discipline in a TurmaDisciplinaList that the
 * user lacks. Each loader taking objects gives an empty list when an argument is null.
 */
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business.Horarios;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System.Collections.Generic;

namespace QuabeLor.Business.Utilizadores.Horarios
{
	public class UtilizadorDisciplinaList : tblUtilizadorDisciplinaList<UtilizadorDisciplina>
    {
        public UtilizadorDisciplinaList(Sige3Database db) : base(db) { }
        protected override UtilizadorDisciplina CreateItem(Sige3Database database)
        {
            return new UtilizadorDisciplina(database);
        }

        /// <summary>
        /// A new List&lt;object&gt; with the same items; later changes to this list are not
        /// reflected.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            for (int n = 0; n < this.Count; n++) l.Add(this[n]);
            return l;
        }

        public new UtilizadorDisciplinaList Clone()
        {
            return (UtilizadorDisciplinaList)MemberwiseClone();
        }

        public bool Contains(UtilizadorDisciplina item)
        {
            return (IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int n = -1;
            // Stops at the first match, so the lowest index wins; -1 when none.
            for (int i = 0; i < Count && n == -1; i++)
                if (this[i].ID == ID) n = i;
            return n;
        }

        public int IndexOf(UtilizadorDisciplina item)
        {
            // Matched by ID, so any instance of the same row is found.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public void SelectByUtilizador(Utilizador utilizador)
        {
            Clear();
            if (utilizador == null) return;
            SelectRowByUtilizador(utilizador.UtilizadorID);                
        }

        public static UtilizadorDisciplinaList GetByUtilizador(Sige3Database database, Utilizador utilizador)
        {
            UtilizadorDisciplinaList dts = new UtilizadorDisciplinaList(database);
            dts.SelectByUtilizador(utilizador);
            return dts;
        }

        public static UtilizadorDisciplinaList SelectAll(Sige3Database dB)
        {
            UtilizadorDisciplinaList l = new UtilizadorDisciplinaList(dB);
            l.SelectAll();
            return l;
        }

        internal void SelectByUtilizadorDisciplina(Utilizador utilizador, Disciplina disciplina)
        {
            // Either argument null gives an empty list; otherwise the overload taking the two ids
            // loads the rows.
            if (utilizador == null || disciplina==null)
            {
                Clear();
                return;
            }

            SelectByUtilizadorDisciplina(utilizador.UtilizadorID, disciplina.DisciplinaID);
        }

        public static void AddDisciplinas(Utilizador ut, TurmaDisciplinaList d)
        {
            // The user's current links are loaded once, and a link is inserted for each
            // refDisciplina in d that is not among them. uds is not refreshed after an insert, so
            // a discipline listed twice in d is inserted twice.
            UtilizadorDisciplinaList uds = new UtilizadorDisciplinaList(Sige3AppBase.Database);
            uds.SelectByUtilizador(ut);
            for(int n = 0; n < d.Count; n++)
            {
                if (uds.IndexOfDisciplina(d[n].refDisciplina) == -1)
                {
                    var ud = new UtilizadorDisciplina(Sige3AppBase.Database);
                    ud.refDisciplina = d[n].refDisciplina;
                    ud.refUtilizador = ut.UtilizadorID;
                    ud.Insert();
                }
            }
        }

        private int IndexOfDisciplina(long d)
        {
            // Index of the first link to discipline d, or -1.
            for (int n=0;n<Count;n++)
            {
                if (this[n].refDisciplina == d) return n;
            }
            return -1;
        }
    }
}
