using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.NotasFaltas;

namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// List of incidents. Items are compared by ID, and the static getters read from the
    /// application-wide database.
    /// </summary>
    public class OcorrenciaList : tblOcorrenciaList<Ocorrencia>
    {
        public OcorrenciaList(Sige3Database db) : base(db) { }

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
        /// Shallow copy: the clone shares items and storage with this list.
        /// </summary>
        public new OcorrenciaList Clone() { return (OcorrenciaList)this.MemberwiseClone(); }

        /// <summary>
        /// Devolve se a lista contém um item com o mesmo ID do especificado.
        /// </summary>
        /// <param name="item">O item a verificar se se encontra na lista.</param>
        /// <returns>Devolve se a lista contém um item com o mesmo ID do especificado.</returns>
        public bool Contains(Ocorrencia item)
        {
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
        public int IndexOf(Ocorrencia item)
        {
            // A null item yields -1 instead of an exception.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static OcorrenciaList SelectAll(Sige3Database db)
        {
            OcorrenciaList result = new OcorrenciaList(db);
            result.SelectAll();
            return result;
        }

        protected override Ocorrencia CreateItem(Sige3Database database)
        {
            return new Ocorrencia(database);
        }

        /// <summary>
        /// Loads every incident. When an operator is given, any incident that lists that operator
        /// among its Arguidos is removed, so the operator never sees those incidents. A null
        /// operator returns the full list.
        /// </summary>
        public static OcorrenciaList GetAll(Utilizador Operador)
        {
            OcorrenciaList r = OcorrenciaList.SelectAll(Sige3AppBase.Database);
            if (Operador != null)
                r.RemoveAll(delegate(Ocorrencia Ocor) { return Ocor.Arguidos.Find(delegate(OcorrenciaUtilizador Arg) { return Arg.refUtilizador == Operador.ID; }) != null; });
            return r;
        }

        /// <summary>
        /// Obtem as Ocorrencias que pertencem a um Utilizador
        /// </summary>
        public static OcorrenciaList GetByUtilizador(Utilizador ut)
        {
            OcorrenciaList lst = new OcorrenciaList(Sige3AppBase.Database);
            // A null user gives an empty list, never null.
            if (ut == null) return lst;
            lst.SelectByUtilizador(ut.UtilizadorID);
            return lst;
        }

        private void SelectByUtilizador(long utilizadorid)
        {
            this.SelectRowByUtilizador(utilizadorid);
        }

        private void SelectByNomeUtilizador(string nome)
        {
            this.SelectRowByNomeUtilizador(nome);
        }

        /// <summary>
        /// Filters in memory after loading every incident, so the cost grows with the whole table.
        /// Incidents with no Turmas are skipped.
        /// </summary>
        public static OcorrenciaList GetByTurma(Turma t)
        {
            OcorrenciaList l = new OcorrenciaList(Sige3AppBase.Database);
            OcorrenciaList total = OcorrenciaList.SelectAll(Sige3AppBase.Database);
            foreach (Ocorrencia OC in total)
                if (OC.Turmas != null && OC.Turmas.Contains(t))
                    l.Add(OC);
            return l;
        }
        /// <summary>
        /// Filters in memory by comparing the school-year ID. Incidents with no AnoLetivo are
        /// skipped. al must not be null.
        /// </summary>
        public static OcorrenciaList GetByAno(AnoLectivo al)
        {
            OcorrenciaList l = new OcorrenciaList(Sige3AppBase.Database);
            OcorrenciaList total = OcorrenciaList.SelectAll(Sige3AppBase.Database);
            foreach (Ocorrencia OC in total)
                if (OC.AnoLetivo != null && OC.AnoLetivo.ID == al.ID)
                    l.Add(OC);
            return l;
        }

        /// <summary>
        /// Selection by name is delegated to the table layer's query. How names are matched is
        /// decided there.
        /// </summary>
        public static OcorrenciaList GetByNomeUtilizador(string nome)
        {
            OcorrenciaList lst = new OcorrenciaList(Sige3AppBase.Database);
            lst.SelectByNomeUtilizador(nome);
            return lst;
        }
    }


}
