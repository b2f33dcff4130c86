/*
 * Links a report to an extra query filter through the stored keys refRelatorio and refQueryExtra.
 * The related QueryFiltroExtra and Relatorio objects are loaded on first read and cached in
 * private fields; the overridden key setters empty those caches, so a changed key is reloaded on
 * the next read. Before a save, CanUpdate checks that no other row of the same report already uses
 * the same extra query. The result goes into Error, which NoError and ErrorMsg then read.
 */
using System;
using System.Data;
using QuabeLor.Business.Relatorios.Desenhos;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using QuabeLor.Forms;
using QuabeLor.Copyright;
using QuabeLor.Business.Relatorios.Querys;
using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Filters
{
    /// <summary>
    /// Classe para armazenar os queriesfiltroextra que estão no relatorio
    /// </summary>
    public class RelatorioFiltroExtra : QuabeLor.Data.Sige3.rptRelatorioFiltroExtra, IRelatorioFiltroExtra
    {
        /// <summary>
        /// Cache for GetQueryFiltroExtra; it is set back to null whenever refQueryExtra is
        /// assigned.
        /// </summary>
        private QueryFiltroExtra _QueryFiltroExtra;
        /// <summary>
        /// Cache for the Relatorio property; it is emptied by the refRelatorio setter, including
        /// when that setter is reached through the Relatorio setter.
        /// </summary>
        private Relatorio _Relatorio;

        #region Prop
        /// <summary>
        /// Set by CanUpdate and CanDelete; NoError and ErrorMsg only read it, so they reflect the
        /// last check that ran.
        /// </summary>
        public Errors Error;
        public enum Errors
        {
            none,
            Repetido
        }

        /// <summary>
        /// Left out of serialization; after deserialization it is null, and GetBusiness builds it
        /// again.
        /// </summary>
        [NonSerialized]
        private RelatorioFiltroExtraBusiness _business;

        #region Construtor
        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="db"></param>
        public RelatorioFiltroExtra(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
            // A new instance starts as a live row stamped with the current time, with user and
            // machine set to zero.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

        /// <summary>
        /// QueryFiltroExtra do relatorio
        /// </summary>
        public IQueryFiltroExtra IQueryFiltroExtra
        {
            get
            {
                return this.GetQueryFiltroExtra();
            }
        }
        public QueryFiltroExtra QueryFiltroExtra
        {
            get
            {
                return this.GetQueryFiltroExtra();
            }
        }

        /// <summary>
        /// Returns null when no row matches refQueryExtra. In that case nothing is cached, so each
        /// later read queries again.
        /// </summary>
        public Querys.QueryFiltroExtra GetQueryFiltroExtra()
        {
            if (_QueryFiltroExtra == null)
                _QueryFiltroExtra = Querys.QueryFiltroExtra.GetByID(this.Database, this.refQueryExtra);
            return _QueryFiltroExtra;
        }
        public String QueryFiltroExtraNome
        {
            get { return (this.QueryFiltroExtra != null ? this.QueryFiltroExtra.Nome : ""); }
        }
        public override long refQueryExtra
        {
            get { return base.refQueryExtra; }
            set
            {
                base.refQueryExtra = value;
                _QueryFiltroExtra = null;
            }
        }
        /// <summary>
        /// Relatorio do relatorio
        /// </summary>
        public Relatorio Relatorio
        {
            get
            {
                if (_Relatorio == null)
                    _Relatorio = Relatorio.GetByID(this.Database, this.refRelatorio);
                return _Relatorio;
            }
            // Only the key is stored. Because the refRelatorio setter empties the cache, the next
            // read loads the report by ID rather than returning the object that was assigned; null
            // stores key 0.
            set
            {
                if (value == null)
                    this.refRelatorio = 0;
                else
                    this.refRelatorio = value.ID;
            }
        }
        public String RelatorioNome
        {
            get { return (this.Relatorio != null ? this.Relatorio.Nome : ""); }
        }
        public override long refRelatorio
        {
            get { return base.refRelatorio; }
            set
            {
                base.refRelatorio = value;
                _Relatorio = null;
            }
        }

        /// <summary>
        /// This is a shallow copy: the clone shares the cached related objects and the _business
        /// instance built for the original.
        /// </summary>
        public RelatorioFiltroExtra Clone()
        {
            return (RelatorioFiltroExtra)this.MemberwiseClone();
        }
        #endregion

        #region Verificações erros
        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Repetido:
                    return MioResources.Já_existe_este_filtro_no_relatorio;
            }
            return "";
        }
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }
        /// <summary>
        /// Error is reset first, so a result from an earlier check never carries over into this
        /// one.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && this.ExisteRepetido())
                Error = Errors.Repetido;
            return (Error == Errors.none);
        }

        /// <summary>
        /// Reads the saved rows of this row's report. If Relatorio is null, SelectByRelatorio loads
        /// nothing and the result is false.
        /// </summary>
        private bool ExisteRepetido()
        {
            RelatorioFiltroExtraList rfel = new RelatorioFiltroExtraList(this.Database);
            rfel.SelectByRelatorio(this.Relatorio);
            for (int i = 0; i < rfel.Count; i++)
            {
                // The ID test skips the stored copy of this same row. For example, rows 5 and 8 of
                // one report both point to query extra 3; saving row 8 finds row 5 and returns
                // true.
                if (rfel[i].refQueryExtra == this.refQueryExtra && rfel[i].ID != this.ID)
                    return true;
            }
            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return (Error == Errors.none);
        }

        /// <summary>
        /// Returns null instead of an empty entity when Select finds no row for the ID.
        /// </summary>
        internal static RelatorioFiltroExtra GetByID(QuabeLor.Data.Sige3.Sige3Database Database, long ID)
        {
            RelatorioFiltroExtra r = new RelatorioFiltroExtra(Database);
            if (!r.Select(ID))
                return null;
            return r;
        }

        #endregion

        #region Informações específica para controle de listas
        public override IDBEntityListBase GetListInstance()
        {
            return new RelatorioFiltroExtraList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        #endregion

        #region RelatorioFiltroExtraBusiness Implementation

        /// <summary>
        /// Created once and reused, and bound to this instance.
        /// </summary>
        public RelatorioFiltroExtraBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new RelatorioFiltroExtraBusiness(this);
            return _business;
        }
        #endregion
    }
}
