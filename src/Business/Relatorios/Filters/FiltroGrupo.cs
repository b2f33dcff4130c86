/*
 * Entity for a filter group with a translated Nome and two lazily loaded collections: the filters
 * selected by this group and the link rows from FiltroGruposList. Both collections are loaded on
 * first access and then kept for the life of the object. Validation always succeeds, and GetByID
 * returns null when no row matches.
 */
using System;
using System.Data;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Relatorios.Filters
{
    public class FiltroGrupo : QuabeLor.Data.Sige3.rptFiltroGrupo
    {
        #region Constructor
        /// <summary>
        /// Binds to the application-wide Sige3AppBase.Database.
        /// </summary>
        public FiltroGrupo()
            : this(Sige3AppBase.Database)
        {
        }

        public FiltroGrupo(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;

            // UPD uses DateTime.Now here, whereas Filtro uses MioTime.Now.
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

        /// <summary>
        /// The getter translates the name and the setter stores the raw text; DisplayName returns
        /// the translated form.
        /// </summary>
        public override string Nome
        {
            get { return QuabeLor.Strings.Translator.Translate(base.Nome, true); }
            set { base.Nome = value; }
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new FiltroGrupoList(Database);
        }

        public enum Errors
        {
            none,
        }

        #region objName

        /// <summary>
        /// Queries through Sige3AppBase.Database, not this object's Database, and calls
        /// SelectByGrupo only once. The class never clears _Filtros, so later changes to the
        /// group's filters are not seen by this instance.
        /// </summary>
        public FiltroList Filtros
        {
            get
            {
                if (_Filtros != null)
                    return _Filtros;

                _Filtros = new FiltroList(Sige3AppBase.Database);
                _Filtros.SelectByGrupo(this);

                return _Filtros;
            }
        }

        FiltroList _Filtros;

        /// <summary>
        /// Built with the parameterless FiltroGruposList, so it also uses the application database;
        /// SelectByGrupo loads the link rows for this group's ID.
        /// </summary>
        public FiltroGruposList FiltroGrupos
        {
            get
            {
                if (_FiltroGrupos != null)
                    return _FiltroGrupos;

                _FiltroGrupos = new FiltroGruposList();
                _FiltroGrupos.SelectByGrupo(this);

                return _FiltroGrupos;
            }
        }

        FiltroGruposList _FiltroGrupos;
        #endregion

        /// <summary>
        /// Shallow copy that shares both cached lists with the original.
        /// </summary>
        public FiltroGrupo Clone()
        {
            return (FiltroGrupo)MemberwiseClone();
        }

        public Errors Error = Errors.none;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    return "";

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
            return Error == Errors.none;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return Error == Errors.none;
        }

        /// <summary>
        /// Returns null when Select(id) finds nothing.
        /// </summary>
        internal static FiltroGrupo GetByID(Sige3Database Database, Int64 id)
        {
            FiltroGrupo obj = new FiltroGrupo(Database);
            if (obj.Select(id))
                return obj;
            else
                return null;
        }
    }
}
