using System;
using System.Collections.Generic;
using QuabeLor.Data;
#region usings


#endregion usings


namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Class that is superclass of the developer created editable class.
	///Defines all conversions and properties for the ActividadeTurmaHorario entity.
	///</summary>
    [Serializable]
	public abstract class tblActividadeTurmaHorario:DBEntityBase<Sige3Database>
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividadeTurmaHorario(Sige3Database Database) : base(Database) { }
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		/// <summary>
		/// DiaSemana is stored as a plain int; nothing here checks its range.
		/// </summary>
		private int _DiaSemana = 0;
		/// <summary>
		/// HoraInicio and HoraFim are full DateTime values defaulting to 1800-01-01, even though
		/// they hold times of day.
		/// </summary>
		private DateTime _HoraInicio = new DateTime(1800,1,1);
		private DateTime _HoraFim = new DateTime(1800,1,1);
		private long _refActividadeTurma = 0;
		private long _refSala = 0;

		///<summary>
		///ID of entity table
		///</summary>
		public override long ID 
		{
			set
			{
             _ID = value;
			}
			get 
			{
				return _ID;
			}
		}

        ///<summary>
        ///Deleted records have a higher value than zero
        ///</summary>       
		public override Deleteds deleted
		{
			set
			{
             _deleted = value;
			}
			get 
			{
				return _deleted;
			}
		}

        /// <summary>
        /// Last entity update timestamp
        /// </summary>
		public virtual DateTime UPD
		{
			set
			{
             _UPD = value;
			}
			get 
			{
				return _UPD;
			}
		}

        /// <summary>
        /// ID of user reporsible for the record creation
        /// </summary>
		public virtual long USR
		{
			set
			{
             _USR = value;
			}
			get 
			{
				return _USR;
			}
		}

        /// <summary>
        /// ID of device where entity was created/updated
        /// </summary>
		public virtual long PC
		{
			set
			{
             _PC = value;
			}
			get 
			{
				return _PC;
			}
		}

		public virtual int DiaSemana
		{
			set
			{
             _DiaSemana = value;
			}
			get 
			{
				return _DiaSemana;
			}
		}

		public virtual DateTime HoraInicio
		{
			set
			{
             _HoraInicio = value;
			}
			get 
			{
				return _HoraInicio;
			}
		}

		public virtual DateTime HoraFim
		{
			set
			{
             _HoraFim = value;
			}
			get 
			{
				return _HoraFim;
			}
		}

		///<summary>
		///(Reference) ActividadeTurma
		///</summary>
		public virtual long refActividadeTurma
		{
			set
			{
             _refActividadeTurma = value;
			}
			get 
			{
				return _refActividadeTurma;
			}
		}

		///<summary>
		///(Reference) Posto
		///</summary>
		public virtual long refSala
		{
			set
			{
             _refSala = value;
			}
			get 
			{
				return _refSala;
			}
		}

        /// <summary>
        /// Fills the parameters.
        /// </summary>
        /// <param name="Parameters" type="List(Of Object)">
        ///     <para>
        /// List where insert parameters are added.
        ///     </para>
        /// </param>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int) deleted);
			// DiaSemana follows deleted, and HoraFim precedes HoraInicio, the same
			// end-before-start order used for dates elsewhere.
			Parameters.Add(_DiaSemana);
			// Times pass through GetValidDateTime before being sent.
			Parameters.Add(GetValidDateTime(_HoraFim));
			Parameters.Add(GetValidDateTime(_HoraInicio));
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refActividadeTurma));
			Parameters.Add(SetReference(_refSala));
			Parameters.Add(Database.GetUSR());
		}

        /// <summary>
        /// Fills the parameters.
        /// </summary>
        /// <param name="Parameters" type="List(Of Object)">
        ///     <para>
        /// List where update parameters are added.
        ///     </para>
        /// </param>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int) deleted);
			Parameters.Add(_DiaSemana);
			Parameters.Add(GetValidDateTime(_HoraFim));
			Parameters.Add(GetValidDateTime(_HoraInicio));
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refActividadeTurma));
			Parameters.Add(SetReference(_refSala));
			Parameters.Add(Database.GetUSR());
			// ID is appended last for update.
			Parameters.Add(ID);
		}

        /// <summary>
		///Populates entity properties with data from database.
		/// </summary>
		/// <param name = "dr">IDataReader with data.</param>
		/// <returns>
		///True if row was read successfully, otherwise False.
		///</returns>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Read positions: deleted 0, DiaSemana 1, HoraFim 2, HoraInicio 3, ID 4, PC 5,
			// refActividadeTurma 6, refSala 7, UPD 8, USR 9.
			_deleted = (Deleteds)dr.GetInt32(0);
			_DiaSemana = dr.GetInt32(1);
			_HoraFim = dr.GetDateTime(2);
			_HoraInicio = dr.GetDateTime(3);
			_ID = dr.GetInt64(4);
			_PC = dr.GetInt64(5);
			_refActividadeTurma = dr.GetInt64(6);
			_refSala = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		}

        /// <summary>
        /// Sets the properties.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("DiaSemana");
			propriedades.Add("HoraFim");
			propriedades.Add("HoraInicio");
			propriedades.Add("PC");
			propriedades.Add("refActividadeTurma");
			propriedades.Add("refSala");
			propriedades.Add("USR");
		}

        /// <summary>
        /// Sets the proprieties types.
        /// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			// The first two ints are deleted and DiaSemana, followed by the two DateTime times and
			// four longs.
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

	///<summary>
	///Class that is superclass of the developer created editable class list.
	///Defines the entity lists conversions and properties for the ActividadeTurmaHorario entity list.
	///</summary>
    [Serializable]
	public abstract class tblActividadeTurmaHorarioList<T>:DBEntityListBase<T,Sige3Database> where T:tblActividadeTurmaHorario
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividadeTurmaHorarioList(Sige3Database Database) : base(Database) { }

		///<summary>
		///Call the Select method for tblActividadeTurmaHorarioList entity.
		///<para>Select all registers where the field refActividadeTurma has the desired value.</para>
		///</summary>
		///<param name="refActividadeTurma">long with the value of refActividadeTurma to compare</param>
		public void SelectByrefActividadeTurma(Int64 refActividadeTurma) { LoadFromSP("tblActividadeTurmaHorario_SelectByrefActividadeTurma", refActividadeTurma); }

		///<summary>
		///Call the Select method for tblActividadeTurmaHorarioList entity.
		///<para>Select all registers where the field refSala has the desired value.</para>
		///</summary>
		///<param name="refSala">long with the value of refSala to compare</param>
		public void SelectByrefSala(Int64 refSala) { LoadFromSP("tblActividadeTurmaHorario_SelectByrefSala", refSala); }

		///<summary>
		///Call the clist_Select method for tblActividadeTurmaHorarioList entity.
		///<para>Select all registers where the field refUtilizador contains the desired value.</para>
		///</summary>
		///<param name="refUtilizador">Long with the value of refUtilizador to compare</param>
		public void SelectByUtilizador(Int64 refUtilizador) { LoadFromSP("tblActividadeTurmaHorario_clist_SelectByUtilizador", refUtilizador); }

    }
}
