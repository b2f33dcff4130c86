/*
 * Maps one tblFaltasUtilizador record linking a user and school year to a discipline and a type
 * from tblFaltasTipo, with a justified flag, a note and a time. Saving sends ten positional values
 * matched one to one by FillProperties and FillTypes; update appends ID. InitFromReader reads
 * twelve columns alphabetically, with ID and UPD included. The list class loads records by
 * reference, by user, by user and year, or by justified state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblFaltasUtilizador : DBEntityBase<Sige3Database>
	{
		public tblFaltasUtilizador(Sige3Database Database) : base(Database) 
		{
		}
		
		override public long ID 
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
		private long _ID = 0;
		
		virtual public long refUtilizador 
		{
			get
			{
				return _refUtilizador;
			}
			set
			{
				_refUtilizador = value;
			}
		}
		private long _refUtilizador = 0;
		
		virtual public long refUtilizadorAnoLectivo 
		{
			get
			{
				return _refUtilizadorAnoLectivo;
			}
			set
			{
				_refUtilizadorAnoLectivo = value;
			}
		}
		private long _refUtilizadorAnoLectivo = 0;
		
		virtual public long PC 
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
		private long _PC = 0;
		
		virtual public long USR 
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
		private long _USR = 0;
		
		override public Deleteds deleted 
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
		private Deleteds _deleted = Deleteds.NotDeleted;
		
		virtual public long refDisciplina 
		{
			get
			{
				return _refDisciplina;
			}
			set
			{
				_refDisciplina = value;
			}
		}
		private long _refDisciplina = 0;
		
		virtual public long refFaltaTipo 
		{
			get
			{
				return _refFaltaTipo;
			}
			set
			{
				_refFaltaTipo = value;
			}
		}
		private long _refFaltaTipo = 0;
		
		virtual public bool Justificada 
		{
			get
			{
				return _Justificada;
			}
			set
			{
				_Justificada = value;
			}
		}
		private bool _Justificada = false;
		
		virtual public string Observacao 
		{
			get
			{
				return _Observacao;
			}
			set
			{
				_Observacao = value;
			}
		}
		private string _Observacao = "";
		
		virtual public DateTime HoraDisciplina 
		{
			get
			{
				return _HoraDisciplina;
			}
			set
			{
				_HoraDisciplina = value;
			}
		}
		/// <summary>
		/// Starts at 1 January 1800 like UPD. On save it goes through GetValidDateTime rather than
		/// being sent as-is.
		/// </summary>
		private DateTime _HoraDisciplina = new DateTime(1800, 1, 1);
		
		virtual public DateTime UPD 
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
		private DateTime _UPD = new DateTime(1800, 1, 1);
		


		#region Methods
		/// <summary>
		/// Builds ten values in alphabetical order. refDisciplina and refFaltaTipo pass through
		/// SetReference, while refUtilizador and refUtilizadorAnoLectivo are added as-is.
		/// </summary>
		override protected void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(this.GetValidDateTime(_HoraDisciplina));
			Parameters.Add(_Justificada);
			Parameters.Add(_Observacao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(_refDisciplina));
			Parameters.Add(this.SetReference(_refFaltaTipo));
			Parameters.Add(_refUtilizador);
			Parameters.Add(_refUtilizadorAnoLectivo);
			Parameters.Add(this.Database.GetUSR());
		}

		override protected void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(this.GetValidDateTime(_HoraDisciplina));
			Parameters.Add(_Justificada);
			Parameters.Add(_Observacao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(_refDisciplina));
			Parameters.Add(this.SetReference(_refFaltaTipo));
			Parameters.Add(_refUtilizador);
			Parameters.Add(_refUtilizadorAnoLectivo);
			Parameters.Add(this.Database.GetUSR());
			// Adds ID as the eleventh value, after the ten shared with the insert.
			Parameters.Add((long)this.ID);
		}

		/// <summary>
		/// Reads twelve columns. Justificada at ordinal 3 is read with GetBoolean, matching
		/// typeof(bool) at entry 2 of FillTypes, which is shifted by one because ID is absent
		/// there.
		/// </summary>
		override protected bool InitFromReader(IMioDataReader dr)
		{
			this._deleted = (Deleteds)dr.GetInt32(0);
			_HoraDisciplina = dr.GetDateTime(1);
			_ID = dr.GetInt64(2);
			_Justificada = dr.GetBoolean(3);
			_Observacao = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_refDisciplina = dr.GetInt64(6);
			_refFaltaTipo = dr.GetInt64(7);
			_refUtilizador = dr.GetInt64(8);
			_refUtilizadorAnoLectivo = dr.GetInt64(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			return true;
		}
		
		override protected void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("HoraDisciplina");
			propriedades.Add("Justificada");
			propriedades.Add("Observacao");
			propriedades.Add("PC");
			propriedades.Add("refDisciplina");
			propriedades.Add("refFaltaTipo");
			propriedades.Add("refUtilizador");
			propriedades.Add("refUtilizadorAnoLectivo");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Lists the types in FillParametersInsert order: DateTime for HoraDisciplina at 1, bool
		/// for Justificada at 2, and long for the four references, PC and USR.
		/// </summary>
		override protected void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		#endregion
		
	}

	[Serializable()]
	public abstract class tblFaltasUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T: tblFaltasUtilizador
	{
		public tblFaltasUtilizadorList(Sige3Database Database) : base(Database) 
		{
		}
		
		public void SelectByrefDisciplina(long refDisciplina)
		{
			LoadFromSP("tblFaltasUtilizador_SelectByrefDisciplina", refDisciplina);
		}
		public void SelectByrefFaltaTipo(long refFaltaTipo)
		{
			LoadFromSP("tblFaltasUtilizador_SelectByrefFaltaTipo", refFaltaTipo);
		}
		
		public void SelectByUtilizador(long UtilizadorID)
		{
			LoadFromSP("tblFaltasUtilizador_clist_SelectByUtilizador", UtilizadorID);
		}
		/// <summary>
		/// Passes the user first and the school year second; the procedure receives them in that
		/// order.
		/// </summary>
		public void SelectByUtilizadorAnoLectivo(long UtilizadorID, long AnoLectivo)
		{
			LoadFromSP("tblFaltasUtilizador_clist_SelectByUtilizadorAnoLectivo", UtilizadorID, AnoLectivo);
		}
		/// <summary>
		/// Passes the flag together with the user, so the same method can load either justified or
		/// unjustified records for that user.
		/// </summary>
		public void SelectByUtilizadorJustificadas(long UtilizadorID, bool Justificada)
		{
			LoadFromSP("tblFaltasUtilizador_clist_SelectByUtilizadorJustificadas", UtilizadorID, Justificada);
		}
		public void SelectRowAll1()
		{
			LoadFromSP("tblFaltasUtilizador_clist_SelectRowAll1");
		}
	}
}
