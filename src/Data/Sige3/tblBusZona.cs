/*
 * Holds one row with Designacao, Ordem, refCamara and two Boolean flags, RedeEscolar and
 * ZonaPropria, persisted through DBEntityBase overrides. The eight save values, eight property
 * names and eight types share an alphabetical order, and update appends ID as a ninth value.
 * InitFromReader reads ten columns alphabetically. refCamara is added as a raw Int64 with no
 * SetReference, and the PC and USR saved come from the Database.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusZona : DBEntityBase<Sige3Database>
	{
		#region Constructors
		
		public tblBusZona(Sige3Database Database):base(Database)
		{
		}
		#endregion
		#region Fields
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private String _Designacao = "";
		private Int64 _refCamara = 0;
		private Boolean _RedeEscolar = false;
		private Int32 _Ordem = 0;
		/// <summary>
		/// ZonaPropria sorts last, so it is the final insert value and reader ordinal 9.
		/// </summary>
		private Boolean _ZonaPropria = false;
		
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
		
		public virtual Int64 refCamara
		{
			get
			{
				return _refCamara;
			}
			set
			{
				_refCamara = value;
			}
		}
		
		public virtual Boolean RedeEscolar
		{
			get
			{
				return _RedeEscolar;
			}
			set
			{
				_RedeEscolar = value;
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
		
		public virtual Boolean ZonaPropria
		{
			get
			{
				return _ZonaPropria;
			}
			set
			{
				_ZonaPropria = value;
			}
		}
		

		#endregion
		#region Custom Methods
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			// RedeEscolar precedes refCamara because the alphabetical order here ignores case, and
			// 'd' comes before 'f'; keep this order when adding columns.
			Parameters.Add(_RedeEscolar);
			Parameters.Add(_refCamara);
			Parameters.Add(Database.GetUSR());
			// USR is not the final value here because ZonaPropria sorts after it.
			Parameters.Add(_ZonaPropria);
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_RedeEscolar);
			Parameters.Add(_refCamara);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ZonaPropria);
			// ID goes ninth, after ZonaPropria, on update only.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ten columns by alphabetical ordinal; ID at 2 and UPD at 7 have no save parameter.
			_deleted = (Deleteds)dr.GetInt32(0);
			_Designacao = dr.GetString(1);
			_ID = dr.GetInt64(2);
			_Ordem = dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_RedeEscolar = dr.GetBoolean(5);
			_refCamara = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			_ZonaPropria = dr.GetBoolean(9);
			return true;
		}
		

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Designacao");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("RedeEscolar");
			propriedades.Add("refCamara");
			propriedades.Add("USR");
			propriedades.Add("ZonaPropria");
		}

		/// <summary>
		/// Eight types: Int32 for deleted and Ordem, String for Designacao, Boolean for both flags,
		/// and Int64 for PC, refCamara and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
		}
		#endregion

	}
}
