/*
 * Defines two link entities. `TurmaDisciplina` pairs a class with a discipline, and
 * `UtilizadorDisciplina` pairs a user with a discipline. Both lazily load and cache the linked
 * entities, and their setters store the ID together with the cached object. Only
 * `UtilizadorDisciplina` has real validation, rejecting duplicates and a missing discipline. Its
 * `Delete` also removes the user's schedule entries for that discipline once the row is gone.
 */
using System.Data;
using System.Linq;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Horarios;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Horarios
{
    public partial class TurmaDisciplina : tblTurmaDisciplina, IExternalEntity
    {
        /// <summary>
        /// Cache for the linked discipline, filled on first read and replaced by the setter.
        /// </summary>
        private Disciplina _Disciplina;
        /// <summary>
        /// Only `none` exists, so `ErrorMsg` returns an empty string and `CanUpdate` and
        /// `CanDelete` return true.
        /// </summary>
        public enum Errors
        {
            none=0,
        }
        public Errors Error;

        /// <summary>
        /// New rows start not deleted, stamped with the current time, with user and PC set to 0.
        /// </summary>
        public TurmaDisciplina(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// The getter returns the cached discipline if present; otherwise it loads by
        /// `refDisciplina`, and a null result is fetched again on the next read. The setter writes
        /// 0 for null.
        /// </summary>
        public Disciplina Disciplina
        {
            get
            {
                if (_Disciplina != null) return _Disciplina;

                _Disciplina = Disciplina.GetByID(Database,refDisciplina);

                return _Disciplina;
              }
            set
            {
                if (value == null) refDisciplina = 0;
                else refDisciplina = value.DisciplinaID;
                _Disciplina = value;
            }
        }

        /// <summary>
        /// Same lazy-load and cache pattern as `Disciplina`, keyed on `refTurma`.
        /// </summary>
        public Business.Turmas.Turma Turma
        {
            get
            {
                if (_Turma != null) return _Turma;

                _Turma = Turma.GetByID(Database, refTurma);
                return _Turma;
            }
            set 
            {
                if (value == null) refTurma = 0;
                else refTurma = value.TurmaID;
                _Turma = value;
            }
        }

        /// <summary>
        /// Shows the class name, or an empty string when no class is linked or found.
        /// </summary>
        public string Nome
        {
            get
            {
                return (Turma == null) ? "" : Turma.Nome;
            }
        }

        /// <summary>
        /// Shallow copy; the cached `Disciplina` and `Turma` objects are shared with the original.
        /// </summary>
        public TurmaDisciplina Clone()
        {
            return (TurmaDisciplina)this.MemberwiseClone();
        }

        /// <summary>
        /// Equality is by `ID` only.
        /// </summary>
        public bool Equals(TurmaDisciplina iva)
        {
            if (iva == null) return false;
            return iva.ID == this.ID;
        }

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

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Instance method that builds a separate object on the given database; returns null when
        /// no row has the ID.
        /// </summary>
        public TurmaDisciplina GetByID(Sige3Database db, long ID)
        {
            TurmaDisciplina tm = new TurmaDisciplina(db);
            if (tm.Select(ID))
                return tm;
            else
                return null;
        }

        new public  IDBEntityListBase GetListInstance()
        {
            return new TurmaDisciplinaList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// Loads the rows with this external ID into a list on the application-wide database and
        /// returns the first, or null when none match.
        /// </summary>
        public static IDBEntityBase GetByExternalID(string ExternalID)
        {
            TurmaDisciplinaList list = new TurmaDisciplinaList(Sige3AppBase.Database);
            list.SelectByExternalID(ExternalID);
            return list.FirstOrDefault();
        }
    }

    /// <summary>
    /// Links a user to a discipline, with a check against linking the same pair twice and removal
    /// of the user's schedule for the discipline on delete.
    /// </summary>
    public class UtilizadorDisciplina : tblUtilizadorDisciplina
    {
        private Disciplina _Disciplina;
        private Utilizador _Utilizador;

        public enum Errors
        {
            none,
            UtilizadorJaTemDisciplina,
            DisciplinaNull
        }
        /// <summary>
        /// Set by `CanUpdate` and `CanDelete`; read by `NoError` and `ErrorMsg`.
        /// </summary>
        public Errors Error;

        public UtilizadorDisciplina(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// The setter writes `refDisciplina` first, whose override clears `_Disciplina`, and only
        /// then stores the new object; in the reverse order the cache would be wiped straight away.
        /// </summary>
        public Disciplina Disciplina
        {
            get
            {
                if (_Disciplina != null) return _Disciplina;

                _Disciplina = Disciplina.GetByID(Database, refDisciplina);

                return _Disciplina;
            }
            set
            {
                if (value == null) refDisciplina = 0;
                else refDisciplina = value.DisciplinaID;
                _Disciplina = value;
            }
        }

        /// <summary>
        /// Same order as `Disciplina`: the `refUtilizador` override clears the cache before the new
        /// user is stored in it.
        /// </summary>
        public Utilizador Utilizador
        {
            get
            {
                if (_Utilizador != null) return _Utilizador;

                _Utilizador = Utilizador.GetByID(Database, refUtilizador);
                return _Utilizador;
            }
            set
            {
                if (value == null) refUtilizador = 0;
                else refUtilizador = value.UtilizadorID;
                _Utilizador = value;
            }
        }

        public string Nome
        {
            get
            {
                return (Disciplina==null) ? "" : Disciplina.Nome;
            }
        }

        public UtilizadorDisciplina Clone()
        {
            return (UtilizadorDisciplina)this.MemberwiseClone();
        }

        public bool Equals(UtilizadorDisciplina iva)
        {
            if (iva == null) return false;
            return iva.ID == this.ID;
        }

        /// <summary>
        /// Writing the ID directly drops the cached discipline, so the getter reloads the matching
        /// one.
        /// </summary>
        public override long refDisciplina
        {
            get
            {
                return base.refDisciplina;
            }
            set
            {
                base.refDisciplina = value;
                _Disciplina = null;
            }
        }

        /// <summary>
        /// Writing the ID directly drops the cached user for the same reason.
        /// </summary>
        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                _Utilizador = null;
            }
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UtilizadorJaTemDisciplina:
                    return MioResources.O_Utilizador_ja_tem_esta_disciplina_associada;
                case Errors.DisciplinaNull:
                    return MioResources.TemEscolherDisciplina;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// The duplicate check comes before the discipline check, so it runs a query even when
        /// `refDisciplina` is 0; only the first failure is kept.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && ExisteRepetido()) Error = Errors.UtilizadorJaTemDisciplina;
            if (NoError && refDisciplina == 0) Error = Errors.DisciplinaNull;

            return NoError;
        }

        /// <summary>
        /// Loads every row for the same user and discipline through the application-wide database.
        /// Any row with a different `ID` counts as a repeat, so re-saving an existing row does not
        /// flag itself.
        /// </summary>
        private bool ExisteRepetido()
        {
            UtilizadorDisciplinaList tested = new UtilizadorDisciplinaList(Sige3AppBase.Database);

            tested.SelectByUtilizadorDisciplina(Utilizador, Disciplina);

            foreach (UtilizadorDisciplina ud in tested)
            {
                if (ud.ID != ID) return true;
            }

            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// The schedule cleanup runs only when the base delete reports success and a user is
        /// linked, so a failed delete leaves the schedule untouched.
        /// </summary>
        public override bool Delete()
        {
            bool deleted = base.Delete();

            if (deleted && Utilizador != null)
            {
                //Se correr bem apagar horário do utilizador
                HorarioList.DeleteFromUser(Utilizador, Disciplina);
            }

            return deleted;
        }

        /// <summary>
        /// Returns a new object loaded on the given database, or null when the ID is not found.
        /// </summary>
        public UtilizadorDisciplina GetByID(Sige3Database db, long ID)
        {
            UtilizadorDisciplina ut = new UtilizadorDisciplina(db);
            if (ut.Select(ID))
                return ut;
            else
                return null;
        }

        /// <summary>
        /// Scans the user's existing links; if several match the discipline, the last one found
        /// wins. With no match, a new link is created on this instance's database, inserted, and
        /// returned.
        /// </summary>
        public UtilizadorDisciplina InsertUnique(Utilizador utilizador, Disciplina disciplina)
        {
            UtilizadorDisciplinaList list = utilizador.GetDisciplinasUtilizador();

            UtilizadorDisciplina match = null;
            foreach (UtilizadorDisciplina ud in list)
            {
                if (disciplina.DisciplinaID == ud.refDisciplina) match = ud;
            }

            if (match == null)
            {
                match = new UtilizadorDisciplina(Database);
                match.Utilizador = utilizador;
                match.Disciplina = disciplina;
                match.Insert();
            }

            return match;
        }
        
        new public IDBEntityListBase GetListInstance()
        {
            return new UtilizadorDisciplinaList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
