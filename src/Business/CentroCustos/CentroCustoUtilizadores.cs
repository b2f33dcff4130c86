/*
 * Assignment of a cost centre to a target: a user, a year, a class, a class cycle or a user group,
 * with Tipo saying which kind it is. Reference columns hold 0 when unset, and NomeGrupo relies on
 * that to choose which name to show. CentroCusto and Utilizador are loaded once and cached. Ano,
 * Turma, TurmaCiclo and UtilizadorGrupo run a fresh lookup on every read. The validation hooks
 * always allow update and delete, and equality is by row ID.
 */
using System;
using System.Linq;

using QuabeLor.Data.Sige3;
using QuabeLor.Data;

using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Turmas.Ciclos;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Utilizadores.Grupos;
using TiposCentroCusto = QuabeLor.Types.Enums2.TiposCentroCusto;

namespace QuabeLor.Business.CentroCustos
{
    public class CentroCustoUtilizadores : tblCentroCustoUtilizadores
    {
        #region / fields /

        private CentroCusto _CentroCusto;
        private Utilizador _Utilizador;
        public Errors Error;
        #endregion / fields /

        #region / .ctor /

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        /// <param name="db">QuabeLor.Data.Sige3.Sige3Database</param>
        public CentroCustoUtilizadores(Sige3Database db)
            : base(db)
        {
            // New instances start not deleted, with the current time, zero user and PC, Tipo
            // Indefenido and every target reference set to 0.
            this.deleted = default(Deleteds);
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Tipo = TiposCentroCusto.Indefenido;
            refAno = 0;
            refTurma = 0;
            refTurmaCiclo = 0;
            refUtilizadorGrupo = 0;
        }
        #endregion / .ctor /

        public CentroCustoUtilizadores Clone()
        {
            // Shallow copy: the cached CentroCusto and Utilizador objects are shared with the
            // original.
            return (CentroCustoUtilizadores)this.MemberwiseClone();
        }

        #region / CentroCusto /

        public CentroCusto CentroCusto
        {
            get
            {
                // Loaded once and cached; a null result is not cached and is retried on the next
                // access.
                if (_CentroCusto == null)
                    _CentroCusto = CentroCusto.GetByID(base.Database, this.refcentrocusto);
                return _CentroCusto;
            }
        }
        public string CentroCustoNome
        {
            get
            {
                // Shows Descricao, or "" when no cost centre is found.
                return CentroCusto != null ? CentroCusto.Descricao : "";
            }
        }
        #endregion / CentroCusto /
        #region / Utilizador /

        public Utilizador Utilizador
        {
            get
            {
                // Cached after the first non-null load, keyed by refUTilizador at that moment.
                if (_Utilizador == null)
                    _Utilizador = Utilizador.GetByID(base.Database, refUTilizador);

                return _Utilizador;
            }
            // Only refUTilizador changes, and null stores 0. The cached _Utilizador is not
            // cleared, so once the getter has run it keeps returning the earlier user after a set.
            set { this.refUTilizador = value != null ? value.ID : 0; }
        }
        #endregion / Utilizador /
        #region / UtilizadorNome /

        public string UtilizadorNome
        {
            get
            {
                return Utilizador != null ? this.Utilizador.NomeCompleto : "";
            }
        }
        #endregion / UtilizadorNome /
        #region Mascara
        public TiposCentroCusto Tipo
        {
            // Plain casts between the stored integer and TiposCentroCusto, with no range check.
            get { return (TiposCentroCusto)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        /// <summary>
        /// Raw integer view of Tipo. The Obsolete flag is false, so callers get a warning and still
        /// compile.
        /// </summary>
        [Obsolete("Assign Tipo instead", false)]
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        [Obsolete("Assign Tipo instead", false)]
        public string TipoAsStr
        {
            get
            {
                return GetTipoAsStr();
            }
        }
        /// <summary>
        /// Maps each known type to its localized resource string, and Indefenido shows the
        /// Seleccionar label. Any value without a case falls back to the enum's ToString; for
        /// example an undefined value 9 gives "9".
        /// </summary>
        private string GetTipoAsStr()
        {
            switch (this.Tipo)
            {
                case TiposCentroCusto.Indefenido:
                    return QuabeLor.Strings.MioResources.Seleccionar;
                case TiposCentroCusto.Utilizador:
                    return QuabeLor.Strings.MioResources.Utilizador;
                case TiposCentroCusto.Turma:
                    return QuabeLor.Strings.MioResources.Turma;
                case TiposCentroCusto.Ano:
                    return QuabeLor.Strings.MioResources.Ano;
                case TiposCentroCusto.Ciclo:
                    return QuabeLor.Strings.MioResources.Ciclo;
                case TiposCentroCusto.Grupo:
                    return QuabeLor.Strings.MioResources.Grupo;
                default:
                    return this.Tipo.ToString();
            }
        }

        public string NomeGrupo
        {
            get
            {
                // When several references are set, the order of priority is user group, then
                // class, then class cycle, then year. For example refTurma 5 and refAno 2 give the
                // class name. All zero gives "".
                string result = "";
                if (this.refUtilizadorGrupo != 0)
                    result = GetNomeUtilizadorGrupo();
                else if (this.refTurma != 0)
                    result = GetNomeTurma();
                else if (this.refTurmaCiclo != 0)
                    result = GetNomeTurmaCiclo();
                else if (this.refAno != 0)
                    result = GetNomeAno();


                return result;

            }
        }

        /// <summary>
        /// These four helpers look rows up on the application-wide database, not on this record's
        /// Database.
        /// </summary>
        private string GetNomeUtilizadorGrupo()
        {
            UtilizadorGrupo ug = UtilizadorGrupo.GetByID(Sige3AppBase.Database, this.refUtilizadorGrupo);

            return ug.Nome;
        }
        private string GetNomeTurma()
        {
            Turma ug = Turma.GetByID(Sige3AppBase.Database, this.refTurma);

            return ug.Nome;
        }
        private string GetNomeTurmaCiclo()
        {
            TurmaCiclo ug = TurmaCiclo.GetByID(Sige3AppBase.Database, this.refTurmaCiclo);

            return ug.Nome;
        }
        private string GetNomeAno()
        {
            Ano ug = Ano.GetByID(Sige3AppBase.Database, this.refAno);

            return ug.Nome;
        }
        #endregion Mascara

        #region General methods

        #region / equals /

        /// <summary>
        /// ID-only comparison. This class does not override Equals(object), so the object overload
        /// keeps its inherited behaviour.
        /// </summary>
        public bool Equals(CentroCustoUtilizadores CentroCustoUtilizadores)
        {
            if (CentroCustoUtilizadores == null) return false;
            return CentroCustoUtilizadores.ID == this.ID;
        }
        #endregion / equals /

        #endregion General methods

        #region Errors

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        #region NoError
        public override bool NoError { get { return Error == Errors.none; } }
        #endregion

        #endregion Errors

        #region / CanUpdate /

        /// <summary>
        /// Clears Error and so always returns true.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        #endregion / CanUpdate /
        #region / CanDelete /

        /// <summary>
        /// Always allows deletion, the same way as CanUpdate.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }
        #endregion / CanDelete /

        #region / Select methods /

        /// <summary>
        /// Returns null when no row with that ID exists.
        /// </summary>
        public static CentroCustoUtilizadores GetByID(Sige3Database db, Int64 ID)
        {
            CentroCustoUtilizadores cct = new CentroCustoUtilizadores(db);
            if (!cct.Select(ID)) return null;
            return cct;
        }
        #endregion / Select methods /

        #region / GetListInstance /

        public override IDBEntityListBase GetListInstance()
        {
            return new CentroCustoUtilizadoresList(base.Database);
        }
        #endregion / GetListInstance /

        #region INavigation
        public override string DisplayName { get { return ""; } }
        #endregion INavigation

        #region / CentroCustoAsStr /

        /// <summary>
        /// Uses the cost centre's DisplayName, whereas CentroCustoNome uses Descricao.
        /// </summary>
        public string CentroCustoAsStr
        {
            get
            {
                return this.CentroCusto.DisplayName;
            }
        }
        #endregion / CentroCustoAsStr /

        #region / UtilizadorGrupoAsStr /

        /// <summary>
        /// Returns the same value as GrupoAsStr.
        /// </summary>
        public string UtilizadorGrupoAsStr
        {
            get
            {
                return this.UtilizadorGrupo.DisplayName;
            }
        }
        #endregion / UtilizadorGrupoAsStr /

        #region / UtilizadorAsStr /

        /// <summary>
        /// Goes through the cached Utilizador, so it reflects the first user loaded.
        /// </summary>
        public string UtilizadorAsStr
        {
            get
            {
                return this.Utilizador.DisplayName;
            }
        }
        #endregion / UtilizadorAsStr /

        #region / TurmaCicloAsStr /

        /// <summary>
        /// Each of these AsStr properties triggers the uncached lookup of its related object.
        /// </summary>
        public string TurmaCicloAsStr
        {
            get
            {
                return this.TurmaCiclo.DisplayName;
            }
        }
        #endregion / TurmaCicloAsStr /

        #region / TurmaAsStr /

        public string TurmaAsStr
        {
            get
            {
                return this.Turma.DisplayName;
            }
        }
        #endregion / TurmaAsStr /

        #region / AnoAsStr /

        public string AnoAsStr
        {
            get
            {
                return this.Ano.DisplayName;
            }
        }
        #endregion / AnoAsStr /

        #region / GrupoAsStr /

        public string GrupoAsStr
        {
            get
            {
                return this.UtilizadorGrupo.DisplayName;
            }
        }
        #endregion / GrupoAsStr /

        #region / Ano /

        /// <summary>
        /// Default value = 0
        /// </summary>
        public Ano Ano
        {
            // Not cached: each read runs GetByID on this record's database for refAno.
            get
            {
                return QuabeLor.Business.NotasFaltas.Ano.GetByID(base.Database, refAno);
            }
            set
            {
                // Stores only the ID; no object reference is kept.
                this.refAno = value.ID;
            }
        }
        #endregion / Ano /

        #region / Turma /

        /// <summary>
        /// Default value = 0
        /// </summary>
        public Turma Turma
        {
            get
            {
                // Fresh lookup by refTurma on every read.
                return QuabeLor.Business.Turmas.Turma.GetByID(base.Database, refTurma);
            }
            set
            {
                this.refTurma = value.ID;
            }
        }
        #endregion / Turma /

        #region / TurmaCiclo /

        /// <summary>
        /// Default value = 0
        /// </summary>
        public TurmaCiclo TurmaCiclo
        {
            get
            {
                // Fresh lookup by refTurmaCiclo on every read.
                return QuabeLor.Business.Turmas.Ciclos.TurmaCiclo.GetByID(base.Database, refTurmaCiclo);
            }
            set
            {
                this.refTurmaCiclo = value.ID;
            }
        }
        #endregion / TurmaCiclo /

        #region / UtilizadorGrupo /

        /// <summary>
        /// Default value = 0
        /// </summary>
        public UtilizadorGrupo UtilizadorGrupo
        {
            get
            {
                // Fresh lookup by refUtilizadorGrupo on every read.
                return QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo.GetByID(base.Database, refUtilizadorGrupo);
            }
            set
            {
                this.refUtilizadorGrupo = value.ID;
            }
        }
        #endregion / UtilizadorGrupo /

        /// <summary>
        /// Has the single value none, so ErrorMsg has no other case to report.
        /// </summary>
        public enum Errors
        {
            none,
        }
    }

}
