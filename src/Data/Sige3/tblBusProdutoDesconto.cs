/*
 * Represents one row tying a Desconto value to refProduto, refCiclo and refConcelho, persisted
 * through the DBEntityBase overrides. The save methods add values in the same alphabetical order
 * as FillProperties and FillTypes, and update appends ID. InitFromReader reads the columns back by
 * alphabetical ordinal. All three references are added as raw Int64 values, without SetReference.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusProdutoDesconto : DBEntityBase<Sige3Database>
	{
		#region Constructors
		
		public tblBusProdutoDesconto(Sige3Database Database):base(Database)
		{
		}
		#endregion
		#region Fields
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Int64 _refConcelho = 0;
		/// <summary>
		/// Desconto is a Double, so FillTypes lists typeof(Double) at its position and the reader
		/// uses GetDouble.
		/// </summary>
		private Double _Desconto = 0;
		private Int64 _refCiclo = 0;
		private Int64 _refProduto = 0;
		
		#endregion
		#region Properties
		public override Int64 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}
		
		public override Deleteds deleted
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
		}
		
		public virtual DateTime UPD
		{
			get
			{
				return _UPD;
			}
			set
			{
				_UPD = value;
			}
		}
		
		public virtual Int64 USR
		{
			get
			{
				return _USR;
			}
			set
			{
				_USR = value;
			}
		}
		
		public virtual Int64 PC
		{
			get
			{
				return _PC;
			}
			set
			{
				_PC = value;
			}
		}
		
		public virtual Int64 refConcelho
		{
			get
			{
				return _refConcelho;
			}
			set
			{
				_refConcelho = value;
			}
		}
		
		public virtual Double Desconto
		{
			get
			{
				return _Desconto;
			}
			set
			{
				_Desconto = value;
			}
		}
		
		public virtual Int64 refCiclo
		{
			get
			{
				return _refCiclo;
			}
			set
			{
				_refCiclo = value;
			}
		}
		
		public virtual Int64 refProduto
		{
			get
			{
				return _refProduto;
			}
			set
			{
				_refProduto = value;
			}
		}
		

		#endregion
		#region Custom Methods
		/// <summary>
		/// Adds seven values: deleted as int, Desconto, the Database's PC, refCiclo, refConcelho,
		/// refProduto and the Database's USR. The _PC and _USR fields are not what gets saved.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Desconto);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refCiclo);
			Parameters.Add(_refConcelho);
			Parameters.Add(_refProduto);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Desconto);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refCiclo);
			Parameters.Add(_refConcelho);
			Parameters.Add(_refProduto);
			Parameters.Add(Database.GetUSR());
			// ID is appended only on update, so the update list has eight entries against seven
			// for insert.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
		{
			// Desconto sits at ordinal 1 because columns are alphabetical, which puts ID at 2 here
			// rather than 1.
			_deleted = (Deleteds)dr.GetInt32(0);
			_Desconto = dr.GetDouble(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refCiclo = dr.GetInt64(4);
			_refConcelho = dr.GetInt64(5);
			_refProduto = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		}
		

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Desconto");
			propriedades.Add("PC");
			propriedades.Add("refCiclo");
			propriedades.Add("refConcelho");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		#endregion

	}
}
