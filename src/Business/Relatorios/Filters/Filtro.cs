/*
 * Entity for a report filter row that adds lazy loading of its linked Query, translated titles and
 * typed access to the integer Tipo and TipoData columns. Setting Query or refFiltroQuery stores
 * only the ID and drops the cached Query, so the next read reloads it from Database. Validation is
 * trivial: Error stays none, ErrorMsg always yields an empty string, and CanUpdate and CanDelete
 * always return true. GetBusiness creates the FiltroBusiness wrapper once and reuses it.
 */
using System;
using System.Data;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Types;

using QuabeLor.Sige3.Business;

using QuabeLor.Business.Relatorios.Querys;
using QuabeLor.Business.Relatorios.Businesses;

using QuabeLor.Strings;

namespace QuabeLor.Business.Relatorios.Filters
{
    public class Filtro : QuabeLor.Data.Sige3.rptFiltro,
        IFiltro
    {
        /// <summary>
        /// New rows start not deleted, stamped with MioTime.Now, and with USR and PC set to zero.
        /// </summary>
        public Filtro(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;

            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors
        {
            none,
        }

        #region objName
        /// <summary>
        /// A null lookup result is not cached, so each read retries Query.GetByID. The setter goes
        /// through the refFiltroQuery override, so assigning a Query does not cache it: the next
        /// get fetches it again by ID, and null stores 0.
        /// </summary>
        public Query Query
        {
            get
            {
                if (_Query == null)
                    _Query = Query.GetByID(Database, refFiltroQuery);
                return _Query;
            }
            set
            {
                if (value == null)
                    refFiltroQuery = 0;
                else
                    refFiltroQuery = value.ID;
            }
        }

        /// <summary>
        /// Reads pass through Translator.Translate, while writes store the raw text, so reading
        /// back after a set can return a different string.
        /// </summary>
        public override string Titulo
        {
            get
            {
                return Translator.Translate(base.Titulo, true);
            }
            set
            {
                base.Titulo = value;
            }
        }

        /// <summary>
        /// Empty string when no Query loads.
        /// </summary>
        public string QueryNome
        {
            get
            {
                return (Query != null) ? Query.Nome : "";
            }
        }

        public override long refFiltroQuery
        {
            get
            {
                return base.refFiltroQuery;
            }
            set
            {
                base.refFiltroQuery = value;
                _Query = null;
            }
        }
        Query _Query;
        #endregion

        /// <summary>
        /// Casts the stored int to FiltroTipos without a range check; TipoAsInt exposes the raw
        /// value.
        /// </summary>
        public new FiltroTipos Tipo
        {
            get { return (FiltroTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public new FiltroTiposDatas TipoData
        {
            get { return (FiltroTiposDatas)base.TipoData; }
            set { base.TipoData = (int)value; }
        }

        public int TipoDataAsInt
        {
            get { return base.TipoData; }
            set { base.TipoData = value; }
        }

        /// <summary>
        /// Shallow copy: the cached _Query and _business references are shared with the original.
        /// </summary>
        public Filtro Clone()
        {
            return (Filtro)MemberwiseClone();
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
        /// Error is reset to none before the check, so this always returns true.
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

        /// <summary>
        /// Returns null when Select finds no row for ID.
        /// </summary>
        internal static Filtro GetByID(Sige3Database Database, Int64 ID)
        {
            Filtro lista = new Filtro(Database);
            if (!lista.Select(ID))
                return null;
            return lista;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new FiltroList(Database);
        }

        public override string DisplayName
        {
            get { return Titulo; }
        }

        #region Business Object
        [NonSerialized]
        private FiltroBusiness _business;
        /// <summary>
        /// Because of NonSerialized, the field is null after deserialization, and this getter
        /// rebuilds the wrapper on the next call.
        /// </summary>
        public FiltroBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new FiltroBusiness(this);
            return _business;
        }


        #endregion
    }
}
