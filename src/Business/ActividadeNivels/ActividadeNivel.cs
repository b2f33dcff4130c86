/*
 * Represents a level of an activity on top of the tblActividadeNivel record. It adds name
 * validation, a link to its parent Actividade through refActividade, and access to the classes
 * whose refNivel points at it. ActividadeNivelList builds ActividadeNivel items for the base
 * list's queries and offers static loaders on Sige3AppBase.Database. CanUpdate sets the shared
 * Error field and ErrorMsg() reads it, so the message reflects only the last CanUpdate or
 * CanDelete call.
 */
using QuabeLor.Data;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Actividades;
using QuabeLor.Strings;
using QuabeLor.Business.ActividadeTurmas;

namespace QuabeLor.Business.ActividadeNivels
{
    public class ActividadeNivel : tblActividadeNivel, IExternalEntity
    {
        #region Variable Declarations
        public enum Errors
        {
            none,
            NomeNull
        }
        Errors Error = Errors.none;
        ActividadeTurmaList _ActividadeTurmas;
        /// <summary>
        /// The holder is created on Sige3AppBase.Database when the field initializer runs, not on
        /// the database passed to the constructor. The Actividade getter passes refActividade to
        /// its GetValue.
        /// </summary>
        Lazy<Actividade> _Actividade = new Lazy<Actividade>(new Actividade(Sige3AppBase.Database));
        #endregion
        #region Constructors
        public ActividadeNivel(Sige3Database db) : base(db) { }
        #endregion
        #region Error Management Methods
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.PreenchaNome;
            }

            // Errors.none, and any value without a case, give an empty message.
            return "";
        }

        /// <summary>
        /// The getter always returns an empty string and the setter discards its value.
        /// </summary>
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
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            // Resetting first keeps an error from an earlier call from sticking.
            Error = Errors.none;

            // A null Nome and an empty Nome both fail.
            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        #region Methods taken from entity properties
        public override IDBEntityListBase GetListInstance()
        {
            return new ActividadeNivelList(this.Database);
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
        public Actividade Actividade
        {
            get { return _Actividade.GetValue(refActividade); }
            set
            {
                // The ID is read back from the holder after SetValue, so refActividade follows the
                // entity just assigned.
                _Actividade.SetValue(value);
                refActividade = _Actividade.ID;
            }
        }
        public string ActividadeNome
        {
            get
            {
                return Actividade == null ? "" : Actividade.Nome;
            }

        }
        public static ActividadeNivel GetByID(long id)
        {
            var itm = new ActividadeNivel(Sige3AppBase.Database);
            itm.Select(id);
            return itm;
        }
        public ActividadeTurmaList ActividadeTurmas
        {
            get
            {
                // The list is loaded on first read and then kept; GetTurmas gives a fresh query
                // instead.
                if (_ActividadeTurmas != null) return _ActividadeTurmas;
                _ActividadeTurmas = GetTurmas();
                return _ActividadeTurmas;
            }
        }
        #endregion
        #region Calculated or Nonpersistent Properties
        public ActividadeTurmaList GetTurmas()
        {
            var list = new ActividadeTurmaList(Database);
            // Selects classes whose refNivel equals this level's ID, building a new list on every
            // call.
            list.SelectByrefNivel(ID);
            return list;
        }

        #endregion
    }

    public class ActividadeNivelList : tblActividadeNivelList<ActividadeNivel>
    {
        #region Constructors
        public ActividadeNivelList(Sige3Database db) : base(db) { }
        protected override ActividadeNivel CreateItem(Sige3Database database)
        {
            return new ActividadeNivel(database);
        }
        #endregion

        #region static methods
        public static ActividadeNivelList GetAll()
        {
            var list = new ActividadeNivelList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
        public static ActividadeNivelList SelecByActividade(Actividade _actividade)
        {
            var list = new ActividadeNivelList(Sige3AppBase.Database);
            // A null activity gives an empty list without running a query.
            if (_actividade == null) return list;
            list.SelectByrefActividade(_actividade.ID);
            return list;
        }
        #endregion
    }
}
