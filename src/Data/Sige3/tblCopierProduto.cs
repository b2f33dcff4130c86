/*
 * Entity mapping for a row that holds two references, refCopier and refProduto, plus the integers
 * Tamanho and TipoCopia. InitFromReader loads nine columns by position. The insert and update
 * methods build positional parameter lists, and FillProperties and FillTypes mirror that order
 * entry by entry. Both write paths take PC and USR from the Database rather than from the fields,
 * and UPD is only read.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Strings;
using System.Data;


namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblCopierProduto : QuabeLor.Data.DBEntityBase<Sige3Database>
	{
		#region Private
		/// <summary>
		/// Shared by ID and CopierProdutoID; either property reads and writes it.
		/// </summary>
		private long _ID = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refCopier = 0;
		private long _refProduto = 0;
		private Int32 _Tamanho = 0;
		private Int32 _TipoCopia = 0;

		#endregion

		#region Contrutor
		public tblCopierProduto(Sige3Database Database)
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
		public long CopierProdutoID
		{
			get { return _ID; }
			set { _ID = value; }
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
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		public virtual long  refCopier
		{
			get { return _refCopier; }

			set { _refCopier = value; }
		}
		public virtual long  refProduto
		{
			get { return _refProduto; }

			set { _refProduto = value; }
		}
		public virtual Int32  Tamanho
		{
			get { return _Tamanho; }

			set { _Tamanho = value; }
		}
		public virtual Int32  TipoCopia
		{
			get { return _TipoCopia; }

			set { _TipoCopia = value; }
		}

		#endregion

		#region List Functions

		/// <summary>
		/// Adds seven values: deleted as an int, PC from the Database, both references through
		/// SetReference, Tamanho, TipoCopia, then USR from the Database. The order must match
		/// FillProperties; for example, position 2 is refCopier, typed Int64.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refCopier));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(_Tamanho);
			Parameters.Add(_TipoCopia);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Identical to the insert list, plus ID as the eighth and final argument.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refCopier));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(_Tamanho);
			Parameters.Add(_TipoCopia);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Column positions are fixed: ID at 0, deleted at 1, then PC, refCopier, refProduto,
		/// Tamanho, TipoCopia, UPD, and USR at 8. A query that returned these columns in another
		/// order would load the wrong fields.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID 				= dr.GetInt64(00); 
			_deleted 			= (Deleteds)dr.GetInt32(01); 
			_PC 				= dr.GetInt64(02); 
			_refCopier 			= dr.GetInt64(03); 
			_refProduto 		= dr.GetInt64(04); 
			_Tamanho 			= dr.GetInt32(05); 
			_TipoCopia 			= dr.GetInt32(06); 
			_UPD 				= dr.GetDateTime(07); 
			_USR 				= dr.GetInt64(08); 
					return true;
		}

		#endregion

		#region Types
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refCopier");
			propriedades.Add("refProduto");
			propriedades.Add("Tamanho");
			propriedades.Add("TipoCopia");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Entry N gives the type of property N in FillProperties: Int32 for deleted, Int64 for PC
		/// and both references, Int32 for Tamanho and TipoCopia, and Int64 for USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
		}
		#endregion
	}
}
