/*
 * Maps one rptGrupoRelatorio row, whose only data column is Designacao, onto typed fields. The
 * save lists, the reader ordinals and the parallel name and type lists follow the same contract as
 * the other entities in this namespace. Values are matched by position, so every list must change
 * together.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using QuabeLor.Data;
    using System.Data;
    
    [Serializable()]
    public abstract class rptGrupoRelatorio : DBEntityBase<Sige3Database>
    {

        #region Fields

        private Int64 _ID = 0;
        private QuabeLor.Data.Deleteds _deleted = Deleteds.NotDeleted;
        private System.DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        /// <summary>
        /// Designacao starts as an empty string rather than null, so it is sent as an empty string
        /// if never set.
        /// </summary>
        private String _Designacao = "";

        #endregion

        #region Constructor

        public rptGrupoRelatorio(Sige3Database Database) : base(Database)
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

        public virtual String Designacao
        {
            get { return this._Designacao; }
            set { this._Designacao = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Four values: deleted as its integer code, Designacao, and then PC and USR, both taken
        /// from the Database rather than from this object's fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Designacao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// Update repeats the insert list and appends ID as the fifth value, at index 4.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Designacao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
        }
        /// <summary>
        /// The reader's column order differs from the save lists. ID is read at ordinal 2 and UPD
        /// at 4, and neither of them is ever written.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._Designacao = dr.GetString(1);
			this._ID = dr.GetInt64(2);
			this._PC = dr.GetInt64(3);
			this._UPD = dr.GetDateTime(4);
			this._USR = dr.GetInt64(5);

			return true;
        }
        /// <summary>
        /// The four names line up index for index with FillTypes, for example Designacao at index 1
        /// with string.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Designacao");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}

        #endregion

    }
}
