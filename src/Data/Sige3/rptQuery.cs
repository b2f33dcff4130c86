/*
 * Maps one rptQuery row, which holds a named piece of SQL text with a type and a version number,
 * onto typed fields. FillParametersInsert and FillParametersUpdate build lists of values matched
 * by position. InitFromReader reads nine columns by ordinal. FillProperties and FillTypes mirror
 * the insert order. As in the sibling entities, PC and USR are stamped from the Database when the
 * row is saved.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using QuabeLor.Data;
    using System.Data;
    
    [Serializable()]
    public abstract class rptQuery : DBEntityBase<Sige3Database>
    {

        #region Fields

        private Int64 _ID = 0;
        /// <summary>
        /// QuerySQL is stored and passed around as a plain string; this class never runs it.
        /// </summary>
        private String _QuerySQL = "";
        private Int32 _VersaoQuery = 0;
        private QuabeLor.Data.Deleteds _deleted = Deleteds.NotDeleted;
        private System.DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private String _Nome = "";
        private Int32 _Tipo = 0;

        #endregion

        #region Constructor

        public rptQuery(Sige3Database Database) : base(Database)
        {
        }

        #endregion

        #region Public Properties

        public override Int64 ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        public virtual String QuerySQL
        {
            get { return this._QuerySQL; }
            set { this._QuerySQL = value; }
        }

        public virtual Int32 VersaoQuery
        {
            get { return this._VersaoQuery; }
            set { this._VersaoQuery = value; }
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

        public virtual Int64 PC
        {
            get { return this._PC; }
            set { this._PC = value; }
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

        #endregion

        #region Protected Methods

        /// <summary>
        /// Seven values in the order deleted, Nome, PC, QuerySQL, Tipo, USR, VersaoQuery. PC and
        /// USR come from the Database, not from the properties.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._QuerySQL);
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this._VersaoQuery);
        }
        /// <summary>
        /// ID is appended after the seven insert values, at index 7.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._QuerySQL);
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this._VersaoQuery);
			Parameters.Add(this.ID);
        }
        /// <summary>
        /// Nine columns are read by ordinal, in the order deleted, ID, Nome, PC, QuerySQL, Tipo,
        /// UPD, USR, VersaoQuery. Moving a column in the query shifts every later read. The method
        /// always reports success.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._ID = dr.GetInt64(1);
			this._Nome = dr.GetString(2);
			this._PC = dr.GetInt64(3);
			this._QuerySQL = dr.GetString(4);
			this._Tipo = dr.GetInt32(5);
			this._UPD = dr.GetDateTime(6);
			this._USR = dr.GetInt64(7);
			this._VersaoQuery = dr.GetInt32(8);

			return true;
        }
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("QuerySQL");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
			propriedades.Add("VersaoQuery");
		}
		/// <summary>
		/// The types run parallel to FillProperties. For example, index 3 is string for QuerySQL
		/// and index 6 is int for VersaoQuery.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(int));
		}

        #endregion

    }
}
