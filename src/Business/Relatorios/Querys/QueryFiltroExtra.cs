/*
 * Wraps one rptQueryFiltroExtra row and adds a lazily loaded Filtro, found through refFiltro and
 * cached in _Filtro. Assigning refFiltro clears that cache, so the next read of Filtro, IFiltro or
 * FiltroNome reloads it from Database. Errors has only the none value, so validation always passes
 * and ErrorMsg always returns an empty string. GetByID builds an instance and selects the row,
 * returning null when the select fails.
 */
namespace QuabeLor.Business.Relatorios.Querys
{
    using System;
    using System.Data;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Business.Relatorios.Filters;
    using QuabeLor.Business.Relatorios.Businesses;
    using QuabeLor.Strings;
    using QuabeLor.Types;

    public class QueryFiltroExtra : rptQueryFiltroExtra, IQueryFiltroExtra
    {
        /// <summary>
        /// Holds the Filtro for the current refFiltro; it stays null until GetFiltro runs and is
        /// reset whenever refFiltro is assigned.
        /// </summary>
        private Filtro _Filtro;


        public enum Errors
        {
            none = 0,
        }

        public QueryFiltroExtra.Errors Error;

        /// <summary>
        /// NonSerialized keeps the business helper out of serialized state; GetBusiness creates it
        /// again on first use.
        /// </summary>
        [NonSerialized]
        QueryFiltroExtraBusiness _business;

        public QueryFiltroExtra(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }


        public IFiltro IFiltro
        { get { return GetFiltro(); } }

        public Filtro Filtro
        { get { return GetFiltro(); } }

        /// <summary>
        /// Both IFiltro and Filtro come through here. When Filtro.GetByID returns null, the cache
        /// stays null and the next call queries the database again.
        /// </summary>
        public Filtro GetFiltro()
        {
            if (_Filtro == null)
                _Filtro = Filtro.GetByID(Database, refFiltro);
            return _Filtro;
        }


        public string FiltroNome
        { get { return Filtro != null ? Filtro.Titulo : ""; } }

        public override long refFiltro
        {
            get { return base.refFiltro; }
            set
            {
                base.refFiltro = value;
                // Clearing the cache means the next GetFiltro loads the record for the new id
                // instead of returning the one for the old id.
                _Filtro = null;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the cached Filtro and business
        /// objects with the original.
        /// </summary>
        public QueryFiltroExtra Clone()
        { return (QueryFiltroExtra)MemberwiseClone(); }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }

        public override bool NoError
        { get { return Error == Errors.none; } }

        /// <summary>
        /// Error is reset and no check sets another value, so this returns true.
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

        static public QueryFiltroExtra GetByID(Sige3Database db, long ID)
        {
            QueryFiltroExtra l = new QueryFiltroExtra(db);
            if (!l.Select(ID))
                return null;
            return l;
        }

        public override IDBEntityListBase GetListInstance()
        { return new QueryFiltroExtraList(Database); }

        public override string DisplayName
        { get { return Nome; ; } }

        /// <summary>
        /// Built on first call and reused after that, so callers share one business object per
        /// instance.
        /// </summary>
        public QueryFiltroExtraBusinessBase GetBusiness() { if (_business == null) _business = new QueryFiltroExtraBusiness(this); return _business; }
    }
}
