/*
 * Maps one row holding a price, a penalty amount and a penalty flag for a pair of user and product
 * references onto a database entity. Rows are loaded by column position, and writes send eight
 * values whose order must match the names in FillProperties and the types in FillTypes. The PC and
 * USR values written come from the Database at the time of the call, not from this object's own
 * fields.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblUtilizadorProdutoPreco: DBEntityBase<Sige3Database>
	{
		public tblUtilizadorProdutoPreco(Sige3Database Database): base(Database)
		{
		}
		
		/// <summary>
		/// PC and USR are taken from Database.GetPC() and GetUSR(), so values set on those
		/// properties are never written.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Multa);
			Parameters.Add(_MultaActiva);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_Preco);
			Parameters.Add(_refProduto);
			Parameters.Add(_refUtilizador);
			Parameters.Add(base.Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the same eight values as insert, with ID appended as a ninth, last parameter.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Multa);
			Parameters.Add(_MultaActiva);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_Preco);
			Parameters.Add(_refProduto);
			Parameters.Add(_refUtilizador);
			Parameters.Add(base.Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads ten columns by index, from deleted at 0 to USR at 9, so the query's column order
		/// must match. ID and UPD are loaded here but never written.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Multa = dr.GetDecimal(2);
			_MultaActiva = dr.GetBoolean(3);
			_PC = dr.GetInt64(4);
			_Preco = dr.GetDecimal(5);
			_refProduto = dr.GetInt64(6);
			_refUtilizador = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Multa");
			propriedades.Add("MultaActiva");
			propriedades.Add("PC");
			propriedades.Add("Preco");
			propriedades.Add("refProduto");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Each entry pairs by position with the name at the same index in FillProperties, for
		/// example index 2 with MultaActiva as bool.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		
		private long _ID = 0;
		
		public override long ID
		{
			get { return _ID; }
			set  { _ID = value; }
		}
		
		private Deleteds _deleted = 0;
		
		public override Deleteds deleted
		{
			get { return _deleted; }
			set  { _deleted = value; }
		}
		
		/// <summary>
		/// Holds 1800-01-01 until a row is loaded.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set  { _UPD = value; }
		}
		
		private long _USR = 0;
		
		public virtual long USR
		{
			get { return _USR; }
			set  { _USR = value; }
		}
		
		private long _PC = 0;
		
		public virtual long PC
		{
			get { return _PC; }
			set  { _PC = value; }
		}
		
		private long _refUtilizador = 0;
		
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set  { _refUtilizador = value; }
		}
		
		private long _refProduto = 0;
		
		public virtual long refProduto
		{
			get { return _refProduto; }
			set  { _refProduto = value; }
		}
		
		private decimal _Preco = default(decimal);
		
		public virtual decimal Preco
		{
			get { return _Preco; }
			set  { _Preco = value; }
		}
		
		private bool _MultaActiva = false;
		
		public virtual bool MultaActiva
		{
			get { return _MultaActiva; }
			set  { _MultaActiva = value; }
		}
		
		private decimal _Multa = default(decimal);
		
		public virtual decimal Multa
		{
			get { return _Multa; }
			set  { _Multa = value; }
		}
	}
}
