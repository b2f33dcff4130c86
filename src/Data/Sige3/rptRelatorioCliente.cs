/*
 * Maps one rptRelatorioCliente row, which links a Cliente string to a refRelatorio, onto typed
 * fields. Here the ordering puts Cliente ahead of deleted, so deleted is at index 1 in every list.
 * That differs from the sibling entities, where deleted comes first. Saving stamps PC and USR from
 * the Database, and loading reads seven columns by ordinal.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using QuabeLor.Data;
    using System.Data;
    
    [Serializable()]
    public abstract class rptRelatorioCliente : DBEntityBase<Sige3Database>
    {

        #region Fields

        private Int64 _ID = 0;
        private QuabeLor.Data.Deleteds _deleted = Deleteds.NotDeleted;
        private System.DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Int64 _refRelatorio = 0;
        /// <summary>
        /// Cliente defaults to an empty string and is stored as text.
        /// </summary>
        private String _Cliente = "";

        #endregion

        #region Constructor

        public rptRelatorioCliente(Sige3Database Database) : base(Database)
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

        public virtual Int64 refRelatorio
        {
            get { return this._refRelatorio; }
            set { this._refRelatorio = value; }
        }

        public virtual String Cliente
        {
            get { return this._Cliente; }
            set { this._Cliente = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Five values: Cliente, deleted, PC, refRelatorio and USR. refRelatorio is added as its
        /// raw value, without SetReference.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(this._Cliente);
            Parameters.Add((int)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._refRelatorio);
			Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// ID is appended after the five insert values, at index 5.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this._Cliente);
            Parameters.Add((int)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._refRelatorio);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
        }
        /// <summary>
        /// Ordinals run Cliente 0, deleted 1, ID 2, PC 3, refRelatorio 4, UPD 5, USR 6. The method
        /// always reports success.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._Cliente = dr.GetString(0);
			this._deleted = (Deleteds)dr.GetInt32(1);
			this._ID = dr.GetInt64(2);
			this._PC = dr.GetInt64(3);
			this._refRelatorio = dr.GetInt64(4);
			this._UPD = dr.GetDateTime(5);
			this._USR = dr.GetInt64(6);

			return true;
        }
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Cliente");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refRelatorio");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Index 0 is string for Cliente, index 1 is int for deleted, and the three Int64 entries
		/// match PC, refRelatorio and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}

        #endregion

    }
}
