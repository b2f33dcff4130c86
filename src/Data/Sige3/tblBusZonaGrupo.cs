/*
 * Holds one row with a Nome and two Decimal prices, PrecoComparticipado and PrecoEscola, persisted
 * through DBEntityBase overrides. Insert sends six values in alphabetical order and update adds ID
 * last, while FillProperties and FillTypes mirror the six. InitFromReader reads eight columns by
 * alphabetical ordinal. The PC and USR saved come from the Database instead of the fields.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusZonaGrupo : DBEntityBase<Sige3Database>
	{
		#region Constructors
		
		public tblBusZonaGrupo(Sige3Database Database):base(Database)
		{
		}
		#endregion
		#region Fields
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private String _Nome = "";
		/// <summary>
		/// The prices are Decimal throughout: stored as Decimal, listed as typeof(Decimal) in
		/// FillTypes and read with GetDecimal.
		/// </summary>
		private Decimal _PrecoComparticipado = 0;
		private Decimal _PrecoEscola = 0;
		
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

		public virtual String Nome
		{
			get
			{
				return _Nome;
			}
			set
			{
				_Nome = value;
			}
		}
		
		public virtual Decimal PrecoComparticipado
		{
			get
			{
				return _PrecoComparticipado;
			}
			set
			{
				_PrecoComparticipado = value;
			}
		}
		
		public virtual Decimal PrecoEscola
		{
			get
			{
				return _PrecoEscola;
			}
			set
			{
				_PrecoEscola = value;
			}
		}
		

		#endregion
		#region Custom Methods
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			// PrecoComparticipado comes before PrecoEscola by alphabetical order; both are
			// Decimal, so FillTypes would not reveal a swap made here.
			Parameters.Add(_PrecoComparticipado);
			Parameters.Add(_PrecoEscola);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PrecoComparticipado);
			Parameters.Add(_PrecoEscola);
			Parameters.Add(Database.GetUSR());
			// ID is appended only on update, as the seventh value.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
		{
			// Nome is at ordinal 2 because ID sorts before it; UPD at 6 is read here and is never
			// sent by the save methods.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_PrecoComparticipado = dr.GetDecimal(4);
			_PrecoEscola = dr.GetDecimal(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}
		

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("PrecoComparticipado");
			propriedades.Add("PrecoEscola");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Int64));
		}
		#endregion

	}
}
