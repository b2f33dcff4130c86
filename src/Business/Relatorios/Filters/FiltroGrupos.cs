/*
 * Link row whose refFiltro points at a Filtro; FiltroGruposList.SelectByGrupo loads such rows by a
 * group's ID. The Filtro is loaded lazily, and the cache is dropped whenever refFiltro changes.
 * DisplayName is always empty, and the validation members always report success.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Relatorios.Filters
{
    public class FiltroGrupos : QuabeLor.Data.Sige3.rptFiltroGrupos
    {
        #region Constructor
        /// <summary>
        /// Uses Sige3AppBase.Database.
        /// </summary>
        public FiltroGrupos()
            : this(Sige3AppBase.Database)
        {
        }

        public FiltroGrupos(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;

            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

        public override string DisplayName
        {
            get { return ""; }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new FiltroGruposList(Database);
        }

        public enum Errors
        {
            none,
        }

        #region objName

        /// <summary>
        /// The first read calls Filtro.GetByID and caches the result. A null result is not cached,
        /// so each read retries the lookup until a row exists.
        /// </summary>
        public Filtro Filtro
        {
            get
            {
                if (_Filtro == null)
                    _Filtro = Filtro.GetByID(Database, refFiltro);
                return _Filtro;
            }
            // Writes only the ID, or 0 for null; the refFiltro override then clears _Filtro.
            set
            {
                if (value == null)
                    refFiltro = 0;
                else
                    refFiltro = value.ID;
            }
        }
        /// <summary>
        /// Translated Titulo of the linked filter, or an empty string when none loads.
        /// </summary>
        public string FiltroNome
        {
            get
            {
                return (Filtro != null) ? Filtro.Titulo : "";
            }
        }

        public override Int64 refFiltro
        {
            get
            {
                return base.refFiltro;
            }
            // Clearing _Filtro here keeps the cached object in step with the stored ID.
            set
            {
                base.refFiltro = value;
                _Filtro = null;
            }
        }
        Filtro _Filtro;
        #endregion

        /// <summary>
        /// Shallow copy that shares the cached Filtro with the original.
        /// </summary>
        public FiltroGrupos Clone()
        {
            return (FiltroGrupos)MemberwiseClone();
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
    }
}
