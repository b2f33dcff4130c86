/*
 * Maps one rptGrupoOrdenacao row onto typed fields and gives the base class what it needs to save
 * and load that row. Saving goes through FillParametersInsert or FillParametersUpdate, which build
 * lists of values matched by position only. Loading goes through InitFromReader, which reads
 * columns by fixed ordinal. FillProperties and FillTypes describe the same writable columns, in
 * the same order as the insert list. All four lists have to be edited together whenever a column
 * is added or moved.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using QuabeLor.Data;
    using System.Data;
    
    [Serializable()]
    public abstract class rptGrupoOrdenacao : DBEntityBase<Sige3Database>
    {
        #region Fields

        private Int64 _ID = 0;
        private QuabeLor.Data.Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// UPD keeps this placeholder date until InitFromReader fills it in. No save list includes
        /// UPD, so the value only ever comes from the database.
        /// </summary>
        private System.DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Int64 _refGrupo = 0;
        private Int64 _refCampo = 0;
        private Int32 _Ordem = 0;
        private Int32 _Ordenacao = 0;

        #endregion

        #region Constructor

        public rptGrupoOrdenacao(Sige3Database Database) : base(Database)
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

        public virtual Int64 PC
        {
            get { return this._PC; }
            set { this._PC = value; }
        }

        public virtual Int64 refGrupo
        {
            get { return this._refGrupo; }
            set { this._refGrupo = value; }
        }

        public virtual Int64 refCampo
        {
            get { return this._refCampo; }
            set { this._refCampo = value; }
        }

        public virtual Int32 Ordem
        {
            get { return this._Ordem; }
            set { this._Ordem = value; }
        }

        public virtual Int32 Ordenacao
        {
            get { return this._Ordenacao; }
            set { this._Ordenacao = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Builds seven values in the order deleted, Ordem, Ordenacao, PC, refCampo, refGrupo, USR.
        /// PC and USR are taken from the Database at save time, so anything assigned to the PC and
        /// USR properties is never sent.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Ordem);
			Parameters.Add(this._Ordenacao);
			Parameters.Add(this.Database.GetPC());
			// Both references go through SetReference, while Ordem and Ordenacao are added
			// unchanged.
			Parameters.Add(this.SetReference(this._refCampo));
			Parameters.Add(this.SetReference(this._refGrupo));
			Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// Repeats the seven insert values and appends ID as the eighth, so ID sits at index 7.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Ordem);
			Parameters.Add(this._Ordenacao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(this._refCampo));
			Parameters.Add(this.SetReference(this._refGrupo));
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
        }
        /// <summary>
        /// Reads nine columns by ordinal, with ID at 1 and UPD at 7 even though neither is ever
        /// written. The query that feeds this method must return the columns in exactly this order.
        /// The method always reports success.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._ID = dr.GetInt64(1);
			this._Ordem = dr.GetInt32(2);
			this._Ordenacao = dr.GetInt32(3);
			this._PC = dr.GetInt64(4);
			this._refCampo = dr.GetInt64(5);
			this._refGrupo = dr.GetInt64(6);
			this._UPD = dr.GetDateTime(7);
			this._USR = dr.GetInt64(8);

			return true;
        }
        /// <summary>
        /// Each name pairs with the type at the same index in FillTypes. For example, index 4 is
        /// refCampo with Int64.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Ordem");
			propriedades.Add("Ordenacao");
			propriedades.Add("PC");
			propriedades.Add("refCampo");
			propriedades.Add("refGrupo");
			propriedades.Add("USR");
		}
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}

        #endregion

    }
}
