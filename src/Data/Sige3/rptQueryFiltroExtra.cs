/*
 * Maps one rptQueryFiltroExtra row, made of a name and two references, onto typed fields. Saving
 * builds lists of values matched by position. In those lists the two references pass through
 * SetReference, and PC and USR are stamped from the Database. Loading reads eight columns by
 * ordinal. FillProperties and FillTypes describe the six written columns in insert order.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using QuabeLor.Data;
    using System.Data;
    
    [Serializable()]
    public abstract class rptQueryFiltroExtra : DBEntityBase<Sige3Database>
    {
        #region Fields

        private Int64 _ID = 0;
        private QuabeLor.Data.Deleteds _deleted = Deleteds.NotDeleted;
        private System.DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        /// <summary>
        /// refQuery is declared before refFiltro, but every save and load list puts refFiltro
        /// first.
        /// </summary>
        private Int64 _refQuery = 0;
        private String _Nome = "";
        private Int64 _PC = 0;
        private Int64 _refFiltro = 0;

        #endregion

        #region Constructor

        public rptQueryFiltroExtra(Sige3Database Database) : base(Database)
        {
        }

        #endregion

        #region Public Properties

        public override Int64 ID
        {
            get { return this._ID; }
            set { this._ID = value; }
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

        public virtual Int64 USR
        {
            get { return this._USR; }
            set { this._USR = value; }
        }

        public virtual Int64 refQuery
        {
            get { return this._refQuery; }
            set { this._refQuery = value; }
        }

        public virtual String Nome
        {
            get { return this._Nome; }
            set { this._Nome = value; }
        }

        public virtual Int64 PC
        {
            get { return this._PC; }
            set { this._PC = value; }
        }

        public virtual Int64 refFiltro
        {
            get { return this._refFiltro; }
            set { this._refFiltro = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Six values: deleted, Nome, PC, SetReference(refFiltro), SetReference(refQuery), USR.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(this._refFiltro));
			Parameters.Add(this.SetReference(this._refQuery));
			Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// ID follows the six insert values, at index 6.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(this._refFiltro));
			Parameters.Add(this.SetReference(this._refQuery));
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
        }
        /// <summary>
        /// Reads deleted, ID, Nome, PC, refFiltro, refQuery, UPD and USR at ordinals 0 through 7.
        /// The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._ID = dr.GetInt64(1);
			this._Nome = dr.GetString(2);
			this._PC = dr.GetInt64(3);
			this._refFiltro = dr.GetInt64(4);
			this._refQuery = dr.GetInt64(5);
			this._UPD = dr.GetDateTime(6);
			this._USR = dr.GetInt64(7);

			return true;
        }
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refFiltro");
			propriedades.Add("refQuery");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Index 0 is int for deleted, index 1 is string for Nome, and the remaining four are
		/// Int64, matching PC, refFiltro, refQuery and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}

        #endregion

    }
}
