/*
 * Entity mapping for a row that carries one Version string alongside the common deleted, PC, USR
 * and UPD columns. InitFromReader reads six columns by position. The write methods send four
 * values, with ID added for updates, and FillProperties and FillTypes list those four values in
 * the same order.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDbSyncVersion : QuabeLor.Data.DBEntityBase<Sige3Database>
    {
		#region Private
		private long _ID = 0;
		private string _Version = "";
		Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _PC = 0;
		private long _USR = 0;

		#endregion

		#region Contrutor
		public tblDbSyncVersion(Sige3Database Database)
			: base(Database)
        {
        }
        #endregion

        #region Propriedades

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public virtual string  Version
		{
			get { return _Version; }

			set { _Version = value; }
		}
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		#endregion

        #region List Functions

        /// <summary>
        /// PC and USR come from the Database, not from the fields. Version is last, matching its
        /// position in FillProperties and FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Version);
		}

        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Version);
			Parameters.Add(ID);
		}

		/// <summary>
		/// Unlike the copier mappings, deleted is read from column 0 and ID from column 1, so the
		/// columns here are in alphabetical order ignoring case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted 			= (Deleteds)dr.GetInt32(00); 
			_ID 				= dr.GetInt64(01); 
			_PC 				= dr.GetInt64(02); 
			_UPD 				= dr.GetDateTime(03); 
			_USR 				= dr.GetInt64(04); 
			_Version 			= dr.GetString(05); 
					return true;
		}

        #endregion

        #region Types
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("USR");
			propriedades.Add("Version");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(string));
		}
		#endregion
	}
}
