/*
 * Holds one row linking a refPrecurso to a refParagem with an Ordem, and plugs it into
 * DBEntityBase through overrides. The insert and update parameters are built in the same order as
 * the names in FillProperties and the types in FillTypes, and update appends ID last.
 * InitFromReader maps result columns back to fields by ordinal. PC and USR are taken from the
 * Database at save time, not from the fields, and UPD is only ever read.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusPrecursoParagem : DBEntityBase<Sige3Database>
	{
		#region Constructors
		
		public tblBusPrecursoParagem(Sige3Database Database):base(Database)
		{
		}
		#endregion
		#region Fields
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// UPD keeps this default until InitFromReader overwrites it; neither save method sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Int64 _refPrecurso = 0;
		private Int64 _refParagem = 0;
		private Int32 _Ordem = 0;
		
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
		
		public virtual Int64 refPrecurso
		{
			get
			{
				return _refPrecurso;
			}
			set
			{
				_refPrecurso = value;
			}
		}
		
		public virtual Int64 refParagem
		{
			get
			{
				return _refParagem;
			}
			set
			{
				_refParagem = value;
			}
		}
		
		public virtual Int32 Ordem
		{
			get
			{
				return _Ordem;
			}
			set
			{
				_Ordem = value;
			}
		}
		

		#endregion
		#region Custom Methods
		/// <summary>
		/// The order here must line up with FillProperties and FillTypes: six values, which are
		/// deleted as its integer value, Ordem, PC from the Database, the two references through
		/// SetReference, and USR from the Database.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(this.SetReference(_refParagem));
			Parameters.Add(this.SetReference(_refPrecurso));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(this.SetReference(_refParagem));
			Parameters.Add(this.SetReference(_refPrecurso));
			Parameters.Add(Database.GetUSR());
			// ID is added only for update, as a seventh value after the six shared ones.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinals follow the column names in alphabetical order, from deleted at 0 to USR at
			// 7, so adding a column shifts every later index.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Ordem = dr.GetInt32(2);
			_PC = dr.GetInt64(3);
			_refParagem = dr.GetInt64(4);
			_refPrecurso = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}
		

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("refParagem");
			propriedades.Add("refPrecurso");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		#endregion

	}
}
