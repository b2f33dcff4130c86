/*
 * Models a timetable slot with a start time, an end time, a professor and a class, plus a list
 * that loads slots by date, by class or by a user's classes. The professor and class are loaded
 * lazily. When a lookup fails, the getter leaves the field null, so the next read queries again.
 * Setters keep a clone of the given object together with its id. CanUpdate validates the hour
 * order, and the list's IndexOfHora and IsInPeriod match a clock time against the slot's hours and
 * minutes.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Turmas;

namespace QuabeLor.Business.Acessos.UltimosTempos
{
    public partial class UltimoTempo : tblUltimoTempo
    {
        #region Variaveis e construtores

        /// <summary>
        /// Null means "not loaded yet" or "not found", so GetProfessor queries again on every read
        /// while the lookup keeps failing.
        /// </summary>
        private Utilizador _professor;

        public Errors Error; // Usado pelo CanUpdate()
        public enum Errors
        {
            none = 0,
            HorasInvalidas = 1,
        }

        /// <summary>
        /// A new slot starts with Datas, Inicio and Fim all set to now, which is a zero-length
        /// period. The professor and class ids start at 0, meaning none.
        /// </summary>
        public UltimoTempo(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refProfessor = 0;
            refTurma = 0;
            Professor1 = "";
            Datas = MioTime.Now;
            Inicio = MioTime.Now;
            Fim = MioTime.Now;
        }

        #endregion

        #region Professor

        public Utilizador Professor
        {
            get { return GetProfessor(); }
            set { SetProfessor(value); }
        }
        /// <summary>
        /// On a failed Select, the new object is dropped and null is returned, so callers must
        /// handle a null professor.
        /// </summary>
        private Utilizador GetProfessor()
        {
            if (_professor != null)
                return _professor;
            _professor = new Utilizador(Database);
            if (!_professor.Select(refProfessor))
                _professor = null;
            return _professor;
        }
        /// <summary>
        /// Keeps value.Clone() rather than the caller's instance, and updates refProfessor at the
        /// same time. Null clears both the object and the id.
        /// </summary>
        private void SetProfessor(Utilizador value)
        {
            if (value == null)
            {
                _professor = null;
                refProfessor = 0;
            }
            else
            {
                _professor = value.Clone();
                refProfessor = value.UtilizadorID;
            }
        }

        #endregion

        #region Nome

        /// <summary>
        /// The setter writes only the free-text Professor1. If a professor object is already
        /// cached, the getter still returns that object's Nome.
        /// </summary>
        public string ProfessorNome
        {
            get { return GetProfessorNome(); }
            set { Professor1 = value; }
        }
        /// <summary>
        /// Reads the _professor field, not the Professor property, so no load is triggered. If the
        /// professor was never read or assigned, this returns Professor1 even when refProfessor is
        /// set.
        /// </summary>
        private string GetProfessorNome()
        {
            if (_professor != null)
                return _professor.Nome;
            return Professor1;
        }

        #endregion

        #region Turma

        public Turma Turma
        {
            get { return GetTurma(); }
            set { SetTurma(value); }
        }
        /// <summary>
        /// Same pattern as GetProfessor: a failed Select leaves _turma null, so the next read
        /// queries again.
        /// </summary>
        private Turma GetTurma()
        {
            if (_turma != null)
                return _turma;
            _turma = new Turma(Database);
            if (!_turma.Select(refTurma))
                _turma = null;
            return _turma;
        }
        /// <summary>
        /// Assigns the caller's object first, then replaces it with a clone once refTurma is set.
        /// Null clears both the object and the id.
        /// </summary>
        private void SetTurma(Turma value)
        {
            _turma = value;
            if (value == null)
                refTurma = 0;
            else
            {
                refTurma = value.TurmaID;
                _turma = value.Clone();
            }
        }

        #endregion

        #region Turma Nome

        public string TurmaNome
        {
            get { return GetTurmaNome(); }
        }
        /// <summary>
        /// Goes through the Turma property, so it may query the database. Returns "" when the class
        /// is not found.
        /// </summary>
        private string GetTurmaNome()
        {
            if (Turma == null)
                return "";
            return Turma.Nome;
        }

        #endregion

        #region HoraInicio

        /// <summary>
        /// Builds a new MioTime from Inicio on every read, so changes to the returned value do not
        /// reach the record.
        /// </summary>
        public MioTime HoraInicio
        {
            get { return new MioTime(Inicio); }
        }

        #endregion

        #region HoraFim

        public MioTime HoraFim
        {
            get { return new MioTime(Fim); }
        }

        #endregion

        #region Clone

        public UltimoTempo Clone()
        {
            return (UltimoTempo)base.MemberwiseClone();
        }

        #endregion

        #region isInPeriod

        /// <summary>
        /// Compares only hours and minutes, ignoring the date and seconds, and both ends are
        /// inclusive. For example, with Inicio 08:30 and Fim 09:15: 08:30 and 09:15 return true,
        /// while 08:29 and 09:16 return false. A slot where Inicio is later than Fim, such as 22:00
        /// to 01:00, never matches.
        /// </summary>
        public bool IsInPeriod(DateTime hora)
        {
            int h = hora.Hour;
            int m = hora.Minute;
            int h1 = Inicio.Hour;
            int m1 = Inicio.Minute;
            int h2 = Fim.Hour;
            int m2 = Fim.Minute;

            if (h < h1 || (h == h1 && m < m1))
                return false;
            if (h > h2 || (h == h2 && m > m2))
                return false;
            return true;
        }

        #endregion

        #region IDBEntityBase Membros

        #region ErrorMsg

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.HorasInvalidas:
                    return MioResources.HorasInvalidas_;
            }
            return "";
        }

        #endregion

        #region NoError

        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

        #endregion

        #region CanUpdate & CanDelete

        /// <summary>
        /// The hour check is the only validation, and it sets HorasInvalidas when it fails.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && VerificaErroHoras())
                Error = Errors.HorasInvalidas;
            return NoError;
        }

        /// <summary>
        /// Returns true when MioCompare.TimeHM(Inicio, Fim) returns -1.
        /// </summary>
        private bool VerificaErroHoras()
        {
            if (MioCompare.TimeHM(Inicio, Fim) == -1)
                return true;
            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        #endregion

        #region GetListInstance

        public override IDBEntityListBase GetListInstance()
        {
            return new UltimoTempoList(Database);
        }

        #endregion

        #region DisplayName

        /// <summary>
        /// A slot always displays as an empty string.
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }

        #endregion

        #endregion
    }

    public class UltimoTempoList : tblUltimoTempoList<UltimoTempo>
    {
        public UltimoTempoList(Sige3Database db)
            : base(db)
        {
        }

        protected override UltimoTempo CreateItem(Sige3Database database)
        {
            return new UltimoTempo(database);
        }

        #region AsGeneric

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read. Adding to or removing from the result
        /// does not change this list, although the items are the same objects.
        /// </summary>
        public System.Collections.Generic.List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        private System.Collections.Generic.List<object> GetAsGeneric()
        {
            System.Collections.Generic.List<object> val = new System.Collections.Generic.List<object>();
            for (int i = 0; i < this.Count; i++)
                val.Add(this[i]);
            return val;
        }

        #endregion

        #region Clone

        /// <summary>
        /// MemberwiseClone copies only the list object's fields and does not duplicate any
        /// UltimoTempo item.
        /// </summary>
        public UltimoTempoList Clone()
        {
            return (UltimoTempoList)base.MemberwiseClone();
        }

        #endregion

        #region Contains

        /// <summary>
        /// Membership is by UltimoTempoID through IndexOfID, not by reference.
        /// </summary>
        public bool Contains(UltimoTempo item)
        {
            return IndexOf(item) != -1;
        }

        #endregion

        #region SelectByData

        public void SelectByData(DateTime dt)
        {
            SelectRowByData(dt);
        }

        #endregion

        #region SelectByTurma

        /// <summary>
        /// Clears first, so a null class leaves the list empty.
        /// </summary>
        public void SelectByTurma(Turma turma)
        {
            Clear();
            if (turma == null)
                return;
            SelectRowByTurma(turma.TurmaID);
        }

        #endregion

        #region SelectByUtilizador

        /// <summary>
        /// Appends the slots of each class of the user, in the order of ut.Turmas. A scratch list
        /// is reused and cleared for each class.
        /// </summary>
        public void SelectByUtilizador(Utilizador ut)
        {
            Clear();
            if (ut == null)
                return;
            UltimoTempoList l = new UltimoTempoList(Database);
            for (int i = 0; i < ut.Turmas.Count; i++)
            {
                l.Clear();
                l.SelectByTurma(ut.Turmas[i]);
                for (int j = 0; j < l.Count; j++)
                    Add(l[j]);
            }
        }

        #endregion

        #region SelectByUtilizadorData

        /// <summary>
        /// Loads every slot for the date, then drops those whose class is not in ut.Turmas. The
        /// loop runs backwards so RemoveAt does not shift unvisited items. Each Turma read may
        /// query the database.
        /// </summary>
        public void SelectByUtilizadorData(Utilizador ut, DateTime data)
        {
            Clear();
            if (ut == null)
                return;
            SelectByData(data);
            for (int i = Count - 1; i >= 0; i--)
                if (!ut.Turmas.Contains(this[i].Turma))
                    this.RemoveAt(i);
        }

        #endregion

        #region IndexOfID

        /// <summary>
        /// Returns the index of the first slot with that ID, or -1 when none matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int val = -1;
            for (int i = 0; i < this.Count && val == -1; i++)
                if (this[i].UltimoTempoID == ID)
                    val = i;
            return val;
        }

        #endregion

        #region IndexOf

        public int IndexOf(UltimoTempo item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.UltimoTempoID);
        }

        #endregion

        #region IndexOfHora

        /// <summary>
        /// Returns the index of the first slot whose range contains the time according to
        /// MioCompare.TimeHMIn, or -1 when none does.
        /// </summary>
        internal int IndexOfHora(DateTime hora)
        {
            for (int i = 0; i < this.Count; i++)
                if (MioCompare.TimeHMIn(hora, (this[i].Inicio), this[i].Fim))
                    return i;
            return -1;
        }

        #endregion

        #region GetByUtilizador

        /// <summary>
        /// Returns null, not an empty list, for a null user. The new list uses the user's own
        /// Database.
        /// </summary>
        public static UltimoTempoList GetByUtilizador(Utilizador ut)
        {
            if (ut == null)
                return null;
            UltimoTempoList val = new UltimoTempoList(ut.Database);
            val.SelectByUtilizador(ut);
            return val;
        }

        #endregion

        #region GetByUtilizadorData

        /// <summary>
        /// Like GetByUtilizador, this returns null for a null user and filters that user's classes
        /// on the given date.
        /// </summary>
        public static UltimoTempoList GetByUtilizadorData(Utilizador ut, DateTime data)
        {
            if (ut == null)
                return null;
            UltimoTempoList val = new UltimoTempoList(ut.Database);
            val.SelectByUtilizadorData(ut, data);
            return val;
        }

        #endregion
    }
}
