/*
 * Entity mapping for a row that pairs refDDMovimentoPedido with refdocumento, plus the common
 * deleted, PC, USR and UPD columns. InitFromReader reads seven columns by position. Five values
 * are written, with ID added for updates, in the order that FillProperties and FillTypes give.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosMovimentoPedidoDocumentos : QuabeLor.Data.DBEntityBase<Sige3Database>
    {
		#region Private
		private long _ID = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _PC = 0;
		private long _USR = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		private long _refDDMovimentoPedido = 0;
		private long _refdocumento = 0;
		
		#endregion

		#region Contrutor
		public tblDebitosDirectosMovimentoPedidoDocumentos(Sige3Database Database)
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
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public virtual long  refDDMovimentoPedido
		{
			get { return _refDDMovimentoPedido; }

			set { _refDDMovimentoPedido = value; }
		}
		public virtual long  refdocumento
		{
			get { return _refdocumento; }

			set { _refdocumento = value; }
		}
		
		#endregion

        #region List Functions

        /// <summary>
        /// Both references go in as raw values, and PC and USR are taken from the Database. Every
        /// entry after deleted is Int64 in FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDDMovimentoPedido);
			Parameters.Add(_refdocumento);
			Parameters.Add(Database.GetUSR());
		}

        /// <summary>
        /// ID is the sixth and last argument, after the five insert values.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDDMovimentoPedido);
			Parameters.Add(_refdocumento);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Columns are read in alphabetical order of name, from deleted at 0 to USR at 6. For
		/// example, refdocumento is read from index 4, so the query must return it at exactly that
		/// position.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted 				= (Deleteds)dr.GetInt32(00); 
			_ID 				= dr.GetInt64(01); 
			_PC 				= dr.GetInt64(02); 
			_refDDMovimentoPedido 				= dr.GetInt64(03); 
			_refdocumento 				= dr.GetInt64(04); 
			_UPD 				= dr.GetDateTime(05); 
			_USR 				= dr.GetInt64(06); 
					return true;
		}

        #endregion

        #region Types
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refDDMovimentoPedido");
			propriedades.Add("refdocumento");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Int32 for the deleted enum, then Int64 for PC, both references and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
		}

			#endregion
	}
}
