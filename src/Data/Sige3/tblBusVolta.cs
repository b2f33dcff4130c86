/*
 * Models one row with a Hora, a Designacao, the references refBusTipoVolta, refBusAutocarro and
 * refBusPrecurso, and seven Boolean flags Seg, Ter, Qua, Qui, Sex, Sab and Dom, saved and loaded
 * through DBEntityBase overrides. The fifteen save values, fifteen property names and fifteen
 * types share one alphabetical order, and update appends ID as a sixteenth value. InitFromReader
 * reads seventeen columns alphabetically, adding ID and UPD. The PC and USR saved come from the
 * Database, not from the fields.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusVolta : DBEntityBase<Sige3Database>
	{
		#region Constructors
		
		public tblBusVolta(Sige3Database Database):base(Database)
		{
		}
		#endregion
		#region Fields
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		/// <summary>
		/// Hora has the same default as UPD; on save it passes through GetValidDateTime rather than
		/// being added directly.
		/// </summary>
		private DateTime _Hora = new DateTime(1800, 1, 1);
		private String _Designacao = "";
		private Int64 _refBusTipoVolta = 0;
		private Int64 _refBusAutocarro = 0;
		private Int64 _refBusPrecurso = 0;
		/// <summary>
		/// The seven Boolean flags default to false, and each is saved and read as its own column.
		/// </summary>
		private Boolean _Seg = false;
		private Boolean _Ter = false;
		private Boolean _Qua = false;
		private Boolean _Qui = false;
		private Boolean _Sex = false;
		private Boolean _Sab = false;
		private Boolean _Dom = false;
		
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
		
		public virtual DateTime Hora
		{
			get
			{
				return _Hora;
			}
			set
			{
				_Hora = value;
			}
		}

		public virtual String Designacao
		{
			get
			{
				return _Designacao;
			}
			set
			{
				_Designacao = value;
			}
		}
		
		public virtual Int64 refBusTipoVolta
		{
			get
			{
				return _refBusTipoVolta;
			}
			set
			{
				_refBusTipoVolta = value;
			}
		}
		
		public virtual Int64 refBusAutocarro
		{
			get
			{
				return _refBusAutocarro;
			}
			set
			{
				_refBusAutocarro = value;
			}
		}
		
		public virtual Int64 refBusPrecurso
		{
			get
			{
				return _refBusPrecurso;
			}
			set
			{
				_refBusPrecurso = value;
			}
		}
		
		public virtual Boolean Seg
		{
			get
			{
				return _Seg;
			}
			set
			{
				_Seg = value;
			}
		}
		
		public virtual Boolean Ter
		{
			get
			{
				return _Ter;
			}
			set
			{
				_Ter = value;
			}
		}
		
		public virtual Boolean Qua
		{
			get
			{
				return _Qua;
			}
			set
			{
				_Qua = value;
			}
		}
		
		public virtual Boolean Qui
		{
			get
			{
				return _Qui;
			}
			set
			{
				_Qui = value;
			}
		}
		
		public virtual Boolean Sex
		{
			get
			{
				return _Sex;
			}
			set
			{
				_Sex = value;
			}
		}
		
		public virtual Boolean Sab
		{
			get
			{
				return _Sab;
			}
			set
			{
				_Sab = value;
			}
		}
		
		public virtual Boolean Dom
		{
			get
			{
				return _Dom;
			}
			set
			{
				_Dom = value;
			}
		}
		

		#endregion
		#region Custom Methods
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			// Because the order is alphabetical, the flags are scattered: counting from 0, Dom is
			// at position 2, Qua and Qui at 5 and 6, and Sab, Seg, Sex and Ter at 10 to 13.
			Parameters.Add(_Designacao);
			Parameters.Add(_Dom);
			Parameters.Add(this.GetValidDateTime(_Hora));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Qua);
			Parameters.Add(_Qui);
			// refBusAutocarro and refBusPrecurso go through SetReference, while refBusTipoVolta is
			// added as a raw Int64.
			Parameters.Add(this.SetReference(_refBusAutocarro));
			Parameters.Add(this.SetReference(_refBusPrecurso));
			Parameters.Add(_refBusTipoVolta);
			Parameters.Add(_Sab);
			Parameters.Add(_Seg);
			Parameters.Add(_Sex);
			Parameters.Add(_Ter);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_Dom);
			Parameters.Add(this.GetValidDateTime(_Hora));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Qua);
			Parameters.Add(_Qui);
			Parameters.Add(this.SetReference(_refBusAutocarro));
			Parameters.Add(this.SetReference(_refBusPrecurso));
			Parameters.Add(_refBusTipoVolta);
			Parameters.Add(_Sab);
			Parameters.Add(_Seg);
			Parameters.Add(_Sex);
			Parameters.Add(_Ter);
			Parameters.Add(Database.GetUSR());
			// ID is the sixteenth value and is present only on update.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader ordinals run from 0 to 16. ID at 4 and UPD at 15 are the two columns with no
			// save parameter, so each later save position is offset from its reader ordinal: Qua
			// is save position 5 but column 6.
			_deleted = (Deleteds)dr.GetInt32(0);
			_Designacao = dr.GetString(1);
			_Dom = dr.GetBoolean(2);
			_Hora = dr.GetDateTime(3);
			_ID = dr.GetInt64(4);
			_PC = dr.GetInt64(5);
			_Qua = dr.GetBoolean(6);
			_Qui = dr.GetBoolean(7);
			_refBusAutocarro = dr.GetInt64(8);
			_refBusPrecurso = dr.GetInt64(9);
			_refBusTipoVolta = dr.GetInt64(10);
			_Sab = dr.GetBoolean(11);
			_Seg = dr.GetBoolean(12);
			_Sex = dr.GetBoolean(13);
			_Ter = dr.GetBoolean(14);
			_UPD = dr.GetDateTime(15);
			_USR = dr.GetInt64(16);
			return true;
		}
		

		/// <summary>
		/// Fifteen names, one per insert value, in the same order.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Designacao");
			propriedades.Add("Dom");
			propriedades.Add("Hora");
			propriedades.Add("PC");
			propriedades.Add("Qua");
			propriedades.Add("Qui");
			propriedades.Add("refBusAutocarro");
			propriedades.Add("refBusPrecurso");
			propriedades.Add("refBusTipoVolta");
			propriedades.Add("Sab");
			propriedades.Add("Seg");
			propriedades.Add("Sex");
			propriedades.Add("Ter");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Entry 3 is DateTime for Hora and entry 4 is Int64 for PC; the list must stay
		/// index-aligned with FillProperties.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
		}
		#endregion

	}
}
