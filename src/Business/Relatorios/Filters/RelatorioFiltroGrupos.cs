/*
 * Link row whose refFiltroGrupo points at a FiltroGrupo;
 * RelatorioFiltroGruposList.SelectByRelatorio loads such rows by a report's ID. The group is
 * loaded lazily, and the cache is dropped whenever refFiltroGrupo changes. DisplayName is always
 * empty, and validation always succeeds.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Relatorios.Filters
{
    public class RelatorioFiltroGrupos : QuabeLor.Data.Sige3.rptRelatorioFiltroGrupos
    {
        #region Constructor
        public RelatorioFiltroGrupos()
            : this(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// New rows start not deleted, with UPD from DateTime.Now and USR and PC set to zero.
        /// </summary>
        public RelatorioFiltroGrupos(Sige3Database db)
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
            return new RelatorioFiltroGruposList(Database);
        }

        public enum Errors
        {
            none,
        }

        #region objName

        /// <summary>
        /// Loaded with FiltroGrupo.GetByID on first read. A null result is not cached, so reads
        /// keep retrying. The setter stores only the ID, or 0 for null.
        /// </summary>
        public FiltroGrupo FiltroGrupo
        {
            get
            {
                if (_FiltroGrupo == null)
                    _FiltroGrupo = FiltroGrupo.GetByID(Database, refFiltroGrupo);
                return _FiltroGrupo;
            }
            set
            {
                if (value == null)
                    refFiltroGrupo = 0;
                else
                    refFiltroGrupo = value.ID;
            }
        }
        /// <summary>
        /// The group's Nome is already translated by FiltroGrupo; the result is empty when no group
        /// loads.
        /// </summary>
        public string FiltroGrupoNome
        {
            get
            {
                return (FiltroGrupo != null) ? FiltroGrupo.Nome : "";
            }
        }

        public override Int64 refFiltroGrupo
        {
            get
            {
                return base.refFiltroGrupo;
            }
            // Dropping _FiltroGrupo forces the next FiltroGrupo read to reload by the new ID.
            set
            {
                base.refFiltroGrupo = value;
                _FiltroGrupo = null;
            }
        }
        FiltroGrupo _FiltroGrupo;
        #endregion

        /// <summary>
        /// Shallow copy that shares the cached FiltroGrupo with the original.
        /// </summary>
        public RelatorioFiltroGrupos Clone()
        {
            return (RelatorioFiltroGrupos)MemberwiseClone();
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

        /// <summary>
        /// Error is reset to none, so this always returns true.
        /// </summary>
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
