/*
 * Links an analytic account to one target chosen by Tipo: a user, a class, a year, a cycle or a
 * user group. Each target setter stores the object's ID, or zero for null, and immediately
 * recomputes Error, so Error always reflects the current references. CanUpdate recomputes it once
 * more before reporting, and the getters fetch the related object by ID on each read with no
 * cached copy. The list class loads all rows and can narrow them in memory to a single Tipo.
 */
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Turmas.Ciclos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
using NLog;

namespace QuabeLor.Business.ContasAnalitica
{
    public class ContaAnaliticaUtilizadores:tblContaAnaliticaUtilizadores
    {
        public ContaAnaliticaUtilizadores(Sige3Database Database)
            : base(Database) { }

        public enum Errors
        {
            None,
            SemContaAnalitica,
            SemUtilizador,
            SemTurma,
            SemAno,
            SemGrupo,
            SemCiclo,
        };
        /// <summary>
        /// Maps each validation error to its localised message; None, and any value not listed,
        /// gives an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch(error)
            {
                case Errors.SemContaAnalitica:
                    return MioResources.SemContaAnaliticaSelecionada;

                case Errors.SemUtilizador:
                    return MioResources.SemUtilizadorSelecionado;

                case Errors.SemTurma:
                    return MioResources.SemTurmaSelecionada;

                case Errors.SemAno:
                    return MioResources.SemAnoSelecionado;

                case Errors.SemGrupo:
                    return MioResources.SemGrupoSelecionado;

                case Errors.SemCiclo:
                    return MioResources.SemCicloSelecionado;
            }
            return "";
        }


        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public override bool NoError
        {
            get{ return Error == Errors.None; }
        }

        /// <summary>
        /// Saving recomputes Error from the current refs before checking it.
        /// </summary>
        public override bool CanUpdate()
        {
            AtualizarErrors();
            return NoError;
        }

        public override bool CanDelete()
        {
            return true;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            // Uses the shared application database rather than this record's Database.
            return new ContaAnaliticaUtilizadoresList(Sige3AppBase.Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Public and settable, but every ref setter and CanUpdate overwrite it through
        /// AtualizarErrors.
        /// </summary>
        public Errors Error { get; set; }

        public Utilizador Utilizador
        {
            // Calls GetByID on every read, so repeated reads repeat the lookup.
            get { return Utilizador.GetByID(Database, refUTilizador); }
            // Like the other setters this one calls AtualizarErrors after setting the ref.
            set
            {
                // A null user stores zero, which AtualizarErrors treats as missing.
                refUTilizador = value != null ? value.ID : 0;
                AtualizarErrors();
            }
        }

        public ContaAnalitica ContaAnalitica
        {
            get { return ContaAnalitica.GetByID(Database, refContaAnalitica); }
            set
            {
                refContaAnalitica = value != null ? value.ID : 0;
                AtualizarErrors();
            }
        }
        /// <summary>
        /// Hides the base int column and exposes it as the TiposCentroCusto enum, casting in both
        /// directions.
        /// </summary>
        public new TiposCentroCusto Tipo
        {
            get { return (TiposCentroCusto)base.Tipo; }
            set
            {
                base.Tipo = (int)value;
                // Changing Tipo changes which reference is required, so Error is recomputed here
                // too.
                AtualizarErrors();
            }
        }

        /// <summary>
        /// A missing account is checked first and ends the method, so it always wins over any other
        /// error. After that only the reference matching Tipo is checked: for example, with Tipo
        /// Turma and refTurma 0 the result is SemTurma even if refUTilizador is set. A Tipo not
        /// listed leaves Error as None.
        /// </summary>
        private void AtualizarErrors()
        {
            Error = Errors.None;
            if (refContaAnalitica == 0) { Error = Errors.SemContaAnalitica; return; }
            switch (Tipo)
            {
                case TiposCentroCusto.Utilizador:
                    if (refUTilizador == 0) Error = Errors.SemUtilizador;
                    break;
                case TiposCentroCusto.Turma:
                    if (refTurma == 0) Error = Errors.SemTurma;
                    break;
                case TiposCentroCusto.Ano:
                    if (refAno == 0) Error = Errors.SemAno;
                    break;
                case TiposCentroCusto.Ciclo:
                    if (refTurmaCiclo == 0) Error = Errors.SemCiclo;
                    break;
                case TiposCentroCusto.Grupo:
                    if (refUtilizadorGrupo == 0) Error = Errors.SemGrupo;
                    break;
            }
        }

        public NotasFaltas.Ano Ano
        {
            get { return NotasFaltas.Ano.GetByID(Database, refAno); }
            set
            {
                refAno = value != null ? value.ID : 0;
                AtualizarErrors();
            }
        }
        public Turma Turma
        {
            get { return Turma.GetByID(Database, refTurma); }
            set
            {
                refTurma = value != null ? value.ID : 0;
                AtualizarErrors();
            }
        }
        public TurmaCiclo TurmaCiclo
        {
            get { return TurmaCiclo.GetByID(Database, refTurmaCiclo); }
            set
            {
                refTurmaCiclo = value != null ? value.ID : 0;
                AtualizarErrors();
            }
        }
        public UtilizadorGrupo UtilizadorGrupo
        {
            get { return UtilizadorGrupo.GetByID(Database, refUtilizadorGrupo); }
            set
            {
                refUtilizadorGrupo = value != null ? value.ID : 0;
                AtualizarErrors();
            }
        }
        /// <summary>
        /// Each AsStr property reads its related object through a getter that runs GetByID on every
        /// call.
        /// </summary>
        public string UtilizadorGrupoAsStr { get { return UtilizadorGrupo.DisplayName; } }
        public string UtilizadorAsStr { get { return Utilizador.DisplayName; } }
        public string TurmaCicloAsStr { get { return TurmaCiclo.DisplayName; } }
        public string TurmaAsStr { get { return Turma.DisplayName; } }
        public string AnoAsStr { get { return Ano.DisplayName; } }
        public string ContaAnaliticaAsStr { get { return ContaAnalitica.DisplayName; } }
        /// <summary>
        /// Reads the same UtilizadorGrupo value as UtilizadorGrupoAsStr.
        /// </summary>
        public string GrupoAsStr { get { return UtilizadorGrupo.DisplayName; } }
    }
    public class ContaAnaliticaUtilizadoresList : tblContaAnaliticaUtilizadoresList<ContaAnaliticaUtilizadores>
    {
        
        public ContaAnaliticaUtilizadoresList(Sige3Database Database)
            : base(Database){}
        protected override ContaAnaliticaUtilizadores CreateItem(Sige3Database database)
        {
            return new ContaAnaliticaUtilizadores(database);
        }

        public static ContaAnaliticaUtilizadoresList GetWithAno()
        {
            var cc = new ContaAnaliticaUtilizadoresList(Sige3AppBase.Database);
            cc.SelectAll();
            // Every row is loaded and rows of other Tipo values are then removed in memory; the
            // other GetWith methods follow the same pattern for their own type.
            cc.RemoveAll(p => p.Tipo != TiposCentroCusto.Ano);
            return cc;
        }

        public static ContaAnaliticaUtilizadoresList GetWithTurma()
        {
            var cc = new ContaAnaliticaUtilizadoresList(Sige3AppBase.Database);
            cc.SelectAll();
            cc.RemoveAll(p => p.Tipo != TiposCentroCusto.Turma);
            return cc;
        }
        public static ContaAnaliticaUtilizadoresList GetWithCiclo()
        {
            var cc = new ContaAnaliticaUtilizadoresList(Sige3AppBase.Database);
            cc.SelectAll();
            cc.RemoveAll(p => p.Tipo != TiposCentroCusto.Ciclo);
            return cc;
        }

        public static ContaAnaliticaUtilizadoresList GetWithUtilizador()
        {
            var cc = new ContaAnaliticaUtilizadoresList(Sige3AppBase.Database);
            cc.SelectAll();
            cc.RemoveAll(p => p.Tipo != TiposCentroCusto.Utilizador);
            return cc;
        }

        public static ContaAnaliticaUtilizadoresList GetWithGrupo()
        {
            var cc = new ContaAnaliticaUtilizadoresList(Sige3AppBase.Database);
            cc.SelectAll();
            cc.RemoveAll(p => p.Tipo != TiposCentroCusto.Grupo);
            return cc;
        }

        public static ContaAnaliticaUtilizadoresList GetAll()
        {
            var cc = new ContaAnaliticaUtilizadoresList(Sige3AppBase.Database);
            cc.SelectAll();
            return cc;
        }
    }
}
