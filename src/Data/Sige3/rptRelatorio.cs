/*
 * Maps one rptRelatorio row onto typed fields. The row holds layout settings such as page
 * orientation, header and footer types, and X/Y positions, along with three reference columns.
 * FillParametersInsert and FillParametersUpdate emit nineteen values in a fixed order, with PC and
 * USR stamped from the Database. InitFromReader reads twenty-one columns by ordinal, including ID
 * and UPD, which are never written. FillProperties and FillTypes list the nineteen written columns
 * in insert order, so any added or moved column has to be placed at the same position in all five
 * methods.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using QuabeLor.Data;
    using System.Data;
    
    [Serializable()]
    public abstract class rptRelatorio : DBEntityBase<Sige3Database>
    {

        #region Fields

        private Int64 _ID = 0;
        private String _Nome = "";
        private Int32 _Tipo = 0;
        private Int32 _Ordem = 0;
        /// <summary>
        /// The name TipoCaberecalhoRelatorio appears in this exact spelling in the property, in the
        /// name list and in the field reads. Renaming it means changing all of them together.
        /// </summary>
        private Int32 _TipoCaberecalhoRelatorio = 0;
        private Int32 _TipoCabecalhoPagina = 0;
        private Int32 _TipoRodape = 0;
        private Int32 _NumeroRelatorio = 0;
        private Int32 _VersaoRelatorio = 0;
        private Int32 _TipoRelatorio = 0;
        private QuabeLor.Data.Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// UPD keeps this placeholder date until InitFromReader sets it. UPD is never sent on
        /// insert or update.
        /// </summary>
        private System.DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Int64 _refGrupoRelatorio = 0;
        /// <summary>
        /// Of the three references, only refRelatorio is sent without going through SetReference.
        /// </summary>
        private Int64 _refRelatorio = 0;
        private Int32 _PosicaoX = 0;
        private Int64 _refRelatorioQuery = 0;
        private Int32 _PosicaoY = 0;
        /// <summary>
        /// IsLandscape and UsaAnoLectivo are added to the parameter lists as bool values and read
        /// back with GetBoolean.
        /// </summary>
        private Boolean _IsLandscape = false;
        private Boolean _UsaAnoLectivo = false;

        #endregion

        #region Constructor

        public rptRelatorio(Sige3Database Database) : base(Database)
        {
        }

        #endregion

        #region Public Properties

        public override Int64 ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        public virtual String Nome
        {
            get { return this._Nome; }
            set { this._Nome = value; }
        }

        public virtual Int32 Tipo
        {
            get { return this._Tipo; }
            set { this._Tipo = value; }
        }

        public virtual Int32 Ordem
        {
            get { return this._Ordem; }
            set { this._Ordem = value; }
        }

        public virtual Int32 TipoCaberecalhoRelatorio
        {
            get { return this._TipoCaberecalhoRelatorio; }
            set { this._TipoCaberecalhoRelatorio = value; }
        }

        public virtual Int32 TipoCabecalhoPagina
        {
            get { return this._TipoCabecalhoPagina; }
            set { this._TipoCabecalhoPagina = value; }
        }

        public virtual Int32 TipoRodape
        {
            get { return this._TipoRodape; }
            set { this._TipoRodape = value; }
        }

        public virtual Int32 NumeroRelatorio
        {
            get { return this._NumeroRelatorio; }
            set { this._NumeroRelatorio = value; }
        }

        public virtual Int32 VersaoRelatorio
        {
            get { return this._VersaoRelatorio; }
            set { this._VersaoRelatorio = value; }
        }

        public virtual Int32 TipoRelatorio
        {
            get { return this._TipoRelatorio; }
            set { this._TipoRelatorio = value; }
        }

        public override QuabeLor.Data.Deleteds deleted
        {
            get { return this._deleted; }
            set { this._deleted = value; }
        }

        public virtual System.DateTime UPD
        {
            get { return this._UPD; }
            set { this._UPD = value; }
        }

        public virtual Int64 PC
        {
            get { return this._PC; }
            set { this._PC = value; }
        }

        public virtual Int64 USR
        {
            get { return this._USR; }
            set { this._USR = value; }
        }

        public virtual Int64 refGrupoRelatorio
        {
            get { return this._refGrupoRelatorio; }
            set { this._refGrupoRelatorio = value; }
        }

        public virtual Int64 refRelatorio
        {
            get { return this._refRelatorio; }
            set { this._refRelatorio = value; }
        }

        public virtual Int32 PosicaoX
        {
            get { return this._PosicaoX; }
            set { this._PosicaoX = value; }
        }

        public virtual Int64 refRelatorioQuery
        {
            get { return this._refRelatorioQuery; }
            set { this._refRelatorioQuery = value; }
        }

        public virtual Int32 PosicaoY
        {
            get { return this._PosicaoY; }
            set { this._PosicaoY = value; }
        }

        public virtual Boolean IsLandscape
        {
            get { return this._IsLandscape; }
            set { this._IsLandscape = value; }
        }

        public virtual Boolean UsaAnoLectivo
        {
            get { return this._UsaAnoLectivo; }
            set { this._UsaAnoLectivo = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Nineteen values at indexes 0 to 18. The order is alphabetical by column name, not the
        /// order in which the fields are declared. For example, index 1 is IsLandscape and index 18
        /// is VersaoRelatorio.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._IsLandscape);
			Parameters.Add(this._Nome);
			Parameters.Add(this._NumeroRelatorio);
			Parameters.Add(this._Ordem);
			// PC and USR come from the Database at save time, so values assigned to the PC and USR
			// properties are not sent.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._PosicaoX);
			Parameters.Add(this._PosicaoY);
			// refGrupoRelatorio and refRelatorioQuery pass through SetReference, while
			// refRelatorio at index 9 is added as its raw value.
			Parameters.Add(this.SetReference(this._refGrupoRelatorio));
			Parameters.Add(this._refRelatorio);
			Parameters.Add(this.SetReference(this._refRelatorioQuery));
			Parameters.Add(this._Tipo);
			Parameters.Add(this._TipoCabecalhoPagina);
			Parameters.Add(this._TipoCaberecalhoRelatorio);
			Parameters.Add(this._TipoRelatorio);
			Parameters.Add(this._TipoRodape);
			Parameters.Add(this._UsaAnoLectivo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this._VersaoRelatorio);
        }
        /// <summary>
        /// Repeats all nineteen insert values and appends ID as the twentieth, at index 19.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._IsLandscape);
			Parameters.Add(this._Nome);
			Parameters.Add(this._NumeroRelatorio);
			Parameters.Add(this._Ordem);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._PosicaoX);
			Parameters.Add(this._PosicaoY);
			Parameters.Add(this.SetReference(this._refGrupoRelatorio));
			Parameters.Add(this._refRelatorio);
			Parameters.Add(this.SetReference(this._refRelatorioQuery));
			Parameters.Add(this._Tipo);
			Parameters.Add(this._TipoCabecalhoPagina);
			Parameters.Add(this._TipoCaberecalhoRelatorio);
			Parameters.Add(this._TipoRelatorio);
			Parameters.Add(this._TipoRodape);
			Parameters.Add(this._UsaAnoLectivo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this._VersaoRelatorio);
			Parameters.Add(this.ID);
        }
        /// <summary>
        /// Reads twenty-one columns by ordinal: deleted at 0, ID at 1, the booleans at 2 and 18,
        /// UPD at 17, and VersaoRelatorio last at 20. These reads depend entirely on the column
        /// order of the query. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._ID = dr.GetInt64(1);
			this._IsLandscape = dr.GetBoolean(2);
			this._Nome = dr.GetString(3);
			this._NumeroRelatorio = dr.GetInt32(4);
			this._Ordem = dr.GetInt32(5);
			this._PC = dr.GetInt64(6);
			this._PosicaoX = dr.GetInt32(7);
			this._PosicaoY = dr.GetInt32(8);
			this._refGrupoRelatorio = dr.GetInt64(9);
			this._refRelatorio = dr.GetInt64(10);
			this._refRelatorioQuery = dr.GetInt64(11);
			this._Tipo = dr.GetInt32(12);
			this._TipoCabecalhoPagina = dr.GetInt32(13);
			this._TipoCaberecalhoRelatorio = dr.GetInt32(14);
			this._TipoRelatorio = dr.GetInt32(15);
			this._TipoRodape = dr.GetInt32(16);
			this._UPD = dr.GetDateTime(17);
			this._UsaAnoLectivo = dr.GetBoolean(18);
			this._USR = dr.GetInt64(19);
			this._VersaoRelatorio = dr.GetInt32(20);

			return true;
        }
        /// <summary>
        /// These nineteen names must stay index-aligned with FillTypes and in the same order as the
        /// insert values.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("IsLandscape");
			propriedades.Add("Nome");
			propriedades.Add("NumeroRelatorio");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("PosicaoX");
			propriedades.Add("PosicaoY");
			propriedades.Add("refGrupoRelatorio");
			propriedades.Add("refRelatorio");
			propriedades.Add("refRelatorioQuery");
			propriedades.Add("Tipo");
			propriedades.Add("TipoCabecalhoPagina");
			propriedades.Add("TipoCaberecalhoRelatorio");
			propriedades.Add("TipoRelatorio");
			propriedades.Add("TipoRodape");
			propriedades.Add("UsaAnoLectivo");
			propriedades.Add("USR");
			propriedades.Add("VersaoRelatorio");
		}
		/// <summary>
		/// These types run parallel to FillProperties. Index 1 is bool for IsLandscape and index 16
		/// is bool for UsaAnoLectivo. Indexes 8 to 10 are Int64 for the three references, and index
		/// 17 is Int64 for USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(int));
		}

        #endregion

    }
}
