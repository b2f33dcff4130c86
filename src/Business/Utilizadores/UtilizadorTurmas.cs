/*
 * Holds one user's classes in the inherited TurmaList and keeps a matching TurmaUtilizadorList
 * (Lista) of user–class link rows beside it. AddTurma, RemoveTurma and RemoveTurmas change both
 * lists together, writing the link row through Lista before the in-memory list changes. Classes
 * are matched by TurmaID. GetAno and GetCiclo take the highest numeric year among the classes and,
 * for GetCiclo, map it to a cycle label.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Turmas;

namespace QuabeLor.Business.Utilizadores
{
    public partial class UtilizadorTurmas : TurmaList
    {
        #region construtores
        public UtilizadorTurmas(Sige3Database db, Utilizador utilizador)
            : base(db)
        {
            _utilizador = utilizador;
        }

        /// <summary>
        /// Builds both lists from existing link rows: Lista gets the rows themselves, and this list
        /// gets the Turma each row points to, in the same order.
        /// </summary>
        public UtilizadorTurmas(Utilizador utilizador, List<TurmaUtilizador> turmas)
            : base(utilizador.Database)
        {
            _utilizador = utilizador;

            _lista = new TurmaUtilizadorList(utilizador.Database);
            _lista.AddRange(turmas);

            this.AddRange(turmas.ConvertAll<Turmas.Turma>(p => p.Turma));
        }

        public Utilizador Utilizador
        {
            get
            {
                return _utilizador;
            }
        }

        public TurmaUtilizadorList Lista
        {
            get
            {
                return GetLista();
            }
        }

        /// <summary>
        /// Created empty on first use and bound to this list's database; it is filled only through
        /// SelectByUtilizador or the link-row constructor.
        /// </summary>
        private TurmaUtilizadorList GetLista()
        {

            if (_lista != null)
                return _lista;

            _lista = new TurmaUtilizadorList(this.Database);

            return _lista;
        }
        #endregion

        #region Contains
        /// <summary>
        /// Matches on ID, whereas IndexOfTurma matches on TurmaID.
        /// </summary>
        public bool Contains(long ID)
        {
            foreach (Turma t in this)
            {
                if (t.ID == ID)
                    return true;
            }

            return false;
        }

        public bool Contains(Turma turma)
        {
            if (turma == null)
                return false;
            return Contains(turma.ID);
        }

        public bool ContainsAno(string ano)
        {
            foreach (Turma t in this)
                if (t.AnoNome == ano)
                    return true;

            return false;
        }
        #endregion

        #region selects
        /// <summary>
        /// A null user leaves both lists untouched instead of clearing them. Otherwise the classes
        /// and the link rows are loaded for the same user.
        /// </summary>
        public override void SelectByUtilizador(Utilizador utilizador)
        {
            if (utilizador == null)
                return;
            base.SelectByUtilizador(utilizador);
            this.Lista.SelectByUtilizador(utilizador);
        }
        #endregion

        #region Add e remove

        /// <summary>
        /// Adds nothing if a class with the same TurmaID is already present, so no duplicate link
        /// row is written.
        /// </summary>
        public void AddTurma(Turma turma)
        {
            if (turma == null)
                return;

            int i = this.IndexOfTurma(turma);

            if (i > -1)
                return;

            Lista.AddRow(_utilizador, turma);
            this.Add(turma);
        }

        public void RemoveTurma(Turma turma)
        {
            if (turma == null)
                return;

            int i = this.IndexOfTurma(turma);

            if (i == -1)
                return;

            Lista.RemoveRow(_utilizador, turma);
            this.RemoveAt(i);
        }

        /// <summary>
        /// Goes through every class of the current school year and removes those the user has from
        /// both lists. During an import (importação true), classes whose ID is listed in the
        /// SyncTurmasBloqueadas parameter are kept.
        /// </summary>
        public void RemoveTurmas(bool importação = false)
        {
            TurmaList turmas = new TurmaList(Sige3AppBase.Database);
            turmas.SelectAll();

            foreach (Turma turma in turmas)
            {
                //Sync Turmas Bloqueadas
                if (importação == true && MioConv.ExisteID(Business.MioApplication.SIGE.Params.Integracoes.SyncTurmasBloqueadas, turma.ID))
                    continue;

                int i = IndexOfTurma(turma);

                if (i == -1)
                    continue;

                Lista.RemoveRow(_utilizador, turma);
                this.RemoveAt(i);
            }
        }
        public int IndexOfTurma(Turma turma)
        {
            int rt = -1;
            for (int i = 0; (i < this.Count) && (rt == -1); i++)
                if (this[i].TurmaID == turma.TurmaID)
                    rt = i;

            return rt;
        }
        #endregion

        #region statics
        public static UtilizadorTurmas GetByUtilizadorID(Sige3Database db, long ID)
        {
            Utilizador ut = Utilizador.GetByID(db, ID);

            // The list is bound to the db passed in and filled with the user's classes.
            UtilizadorTurmas turmas = new UtilizadorTurmas(db,ut);
            turmas.SelectByUtilizador(ut);

            return turmas;
        }

        #endregion

       /// <summary>
       /// Returns 0 when the list is empty or no year name converts to a positive number.
       /// </summary>
       public int GetAno()
        {
            int temp = 0;

            foreach (Turma tua in this)
            {
                if (MioConv.ToInt(tua.AnoNome) > temp)
                {
                    temp = MioConv.ToInt(tua.AnoNome);
                }
            }
            return temp;
        }

        public string GetCiclo()
        {
            int temp = 0;
            foreach (Turma tua in this)
            {
                if (MioConv.ToInt(tua.AnoNome) > temp)
                {
                    temp = MioConv.ToInt(tua.AnoNome);
                }
            }
            return VerificaAno(temp);
        }

    /// <summary>
    /// Maps a year number to a cycle label: 1–4 first, 5–6 second, 7–9 third, 10 and above
    /// secondary. For example, 6 gives SegundoCiclo, and 0 or a negative value gives NaoAplicado.
    /// </summary>
    private string VerificaAno(int temp)
    {
        if ((temp > 0) && (temp <= 4))
            return Strings.MioResources.PrimeiroCiclo;
        if ((temp >= 5) && (temp <= 6))
            return Strings.MioResources.SegundoCiclo;
        if ((temp >= 7) && (temp <= 9))
            return Strings.MioResources.TerceiroCiclo;
        if (temp >= 10)
            return Strings.MioResources.Secundario;
        return Strings.MioResources.NaoAplicado;
    }
    }
}
