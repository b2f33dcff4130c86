/*
 * Represents an activity that owns levels, and through them classes, and gathers enrolled and
 * pending registrations across all of them. CanUpdate only requires a name. Delete asks the user
 * through a Yes/No message box and, on Yes, removes every class of every level, then each level,
 * then the activity itself. Registrations, levels and classes are each cached in a field on first
 * read, and RefreshInscricoes drops only the two registration caches. Fullness is judged over all
 * classes against their NumeroVagas, either for the current school year or for a given one.
 */
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Business.UtilizadorIncricaoActividades;
using QuabeLor.Business.ActividadeTurmas;
using QuabeLor.Business.ActividadeNivels;
using QuabeLor.Forms;
using QuabeLor.Business.NotasFaltas;

namespace QuabeLor.Business.Actividades
{
    public class Actividade : tblActividade, IExternalEntity
    {
        #region Variable Declarations
        public enum Errors
        {
            none,
            NomeNull
        }
        Errors Error = Errors.none;
        UtilizadorInscricaoActividadeList _Inscritos;
        UtilizadorInscricaoActividadeList _Pendentes;
        ActividadeNivelList _Niveis;
        ActividadeTurmaList _Turmas;
        #endregion
        #region Constructors
        public Actividade(Sige3Database db) : base(db) { }

        #endregion
        #region Error Management Methods
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ExternalID
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    // This is the only rule CanUpdate enforces; a null Nome and an empty Nome both
                    // map here.
                    return MioResources.Tem_de_preencher_o_nome;
            }

            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        public override bool Delete()
        {
            // The two resource strings are joined with a space into one confirmation message.
            var msg = MioResources.EstaAcaoVaiEliminarTodosNiveisTurmasRelacionados_ + " " + MioResources.TemCertezaQueQuerEliminarAtividade_;

            var res = MsgBox.Go(MsgTipo.Question, msg, MsgBots.Yes | MsgBots.No);
            if (res == System.Windows.Forms.DialogResult.Yes)
            {
                // Deletion runs bottom-up: a level's classes first, then the level, then the
                // activity, so each record is removed before the one it refers to.
                var niveis = ActividadeNivelList.SelecByActividade(this);
                foreach (var nivel in niveis)
                {
                    var turmas = ActividadeTurmaList.SelecByNivel(nivel);
                    foreach (var turma in turmas) turma.Delete();
                    nivel.Delete();
                }
                // The value returned is that of the activity's own base delete.
                return base.Delete();
            }
            // Choosing No returns false without deleting anything.
            return false;
        }
        #endregion

        #region Methods taken from entity properties
        public override IDBEntityListBase GetListInstance()
        {
            return new ActividadeList(this.Database);
        }
        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }
        #endregion
        #region Foreign Entity Reference Properties
        public UtilizadorInscricaoActividadeList Inscritos
        {
            get
            {
                if (_Inscritos != null) return _Inscritos;
                return GetInscritos();
            }
        }
        UtilizadorInscricaoActividadeList GetInscritos()
        {
            _Inscritos = new UtilizadorInscricaoActividadeList(Database);
            // Not filtered by school year, unlike ActividadeTurma.GetInscritos.
            _Inscritos.SelectInscritosByActividade(ID);
            return _Inscritos;
        }
        public void RefreshInscricoes()
        {
            // Nulling both fields makes the next Inscritos or Pendentes read query again; levels
            // and classes stay cached.
            _Pendentes = null;
            _Inscritos = null;
        }
        public UtilizadorInscricaoActividadeList Pendentes
        {
            get
            {
                if (_Pendentes != null) return _Pendentes;
                return GetPendentes();
            }
        }
        UtilizadorInscricaoActividadeList GetPendentes()
        {
            _Pendentes = new UtilizadorInscricaoActividadeList(Database);
            _Pendentes.SelectPendentesByActividade(ID);
            return _Pendentes;
        }
        public ActividadeNivelList Niveis
        {
            get
            {
                if (_Niveis != null) return _Niveis;
                _Niveis = GetNiveis();
                return _Niveis;
            }
        }
        public ActividadeNivelList GetNiveis()
        {
            var list = new ActividadeNivelList(Database);
            list.SelectByrefActividade(ID);
            return list;
        }
        public ActividadeTurmaList Turmas
        {
            get
            {
                if (_Turmas != null) return _Turmas;
                _Turmas = GetTurmas();
                return _Turmas;
            }
        }
        public ActividadeTurmaList GetTurmas()
        {
            var list = new ActividadeTurmaList(Database);
            list.SelectByActividade(ID);
            return list;
        }
        #endregion
        #region Calculated or Nonpersistent Properties
        public bool HavePendentes
        {
            get
            {
                if (this.Pendentes == null) return false;
                // GetPendentes runs a new query and replaces the cache, so the count reflects the
                // database at this moment rather than an older cached list.
                return GetPendentes().Count > 0;
            }
        }
        public bool EstaCheia
        {
            get
            {
                // Each class's GetInscritos uses the current school year and refreshes that
                // class's cache. With no classes TrueForAll returns true, so such an activity
                // counts as full. Classes at 10 of 10 and 9 of 10 give false.
                return Turmas.TrueForAll(p => p.GetInscritos().Count >= p.NumeroVagas);
            }
        }
        public bool IsFull(AnoLectivo anolectivo)
        {
            // Same test for the given year, without touching the classes' cached lists.
            return Turmas.TrueForAll(p => p.GetInscritosByAnoLectivo(anolectivo).Count >= p.NumeroVagas);
        }
        public static Actividade GetByID(long id)
        {
            var itm = new Actividade(Sige3AppBase.Database);
            itm.Select(id);
            return itm;
        }
        #endregion
    }
}
