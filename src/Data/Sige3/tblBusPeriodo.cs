/*
 * Holds one tblBusPeriodo record: a Nome, the Inicio and Fim dates, the VendaInicio and VendaFim
 * dates with a VendaTolerancia, the Activo and ExigeProcedencia flags, DiasUteis and a
 * refProcedencia key. It implements the DBEntityBase hooks that build positional insert and update
 * parameters, name and type each column, and rebuild the object from a reader row. Every list
 * follows alphabetical column order, so Activo comes first instead of deleted. The date pairs
 * appear as Fim before Inicio and VendaFim before VendaInicio.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a tblBusPeriodo object.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusPeriodo : DBEntityBase<Sige3Database>
    {
        
        /// <summary>
        /// All four dates start at the same fixed early date and both flags at false;
        /// InitFromReader overwrites each of the fifteen fields.
        /// </summary>
        private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private DateTime _Inicio = new DateTime(1800,1,1);
		private DateTime _Fim = new DateTime(1800,1,1);
		private DateTime _VendaInicio = new DateTime(1800,1,1);
		private DateTime _VendaFim = new DateTime(1800,1,1);
		private int _VendaTolerancia = 0;
		private bool _Activo = false;
		private bool _ExigeProcedencia = false;
		private int _DiasUteis = 0;
		private long _refProcedencia = 0;

        public tblBusPeriodo(Sige3Database Database)
            : base(Database)
		{
		}
		
		public override long ID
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
		

		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}
		

		public virtual DateTime Inicio
		{
			get { return _Inicio; }
			set { _Inicio = value; }
		}
		

		public virtual DateTime Fim
		{
			get { return _Fim; }
			set { _Fim = value; }
		}
		

		public virtual DateTime VendaInicio
		{
			get { return _VendaInicio; }
			set { _VendaInicio = value; }
		}
		

		public virtual DateTime VendaFim
		{
			get { return _VendaFim; }
			set { _VendaFim = value; }
		}
		

		public virtual int VendaTolerancia
		{
			get { return _VendaTolerancia; }
			set { _VendaTolerancia = value; }
		}
		

		public virtual bool Activo
		{
			get { return _Activo; }
			set { _Activo = value; }
		}
		

		public virtual bool ExigeProcedencia
		{
			get { return _ExigeProcedencia; }
			set { _ExigeProcedencia = value; }
		}
		

		public virtual int DiasUteis
		{
			get { return _DiasUteis; }
			set { _DiasUteis = value; }
		}
		

		public virtual long refProcedencia
		{
			get { return _refProcedencia; }
			set { _refProcedencia = value; }
		}



        /// <summary>
        /// Thirteen positional values: the four dates each pass through GetValidDateTime, PC and
        /// USR come from Database, and refProcedencia is sent as a raw long.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            

            Parameters.Add(_Activo);
			Parameters.Add((int)deleted);
			Parameters.Add(_DiasUteis);
			Parameters.Add(_ExigeProcedencia);
			// Fim precedes Inicio because of the alphabetical order; swapping these two lines
			// would store each date in the other's column without any type error.
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refProcedencia);
			Parameters.Add(Database.GetUSR());
			// VendaFim likewise comes before VendaInicio, and both sit after USR since the order
			// is by name.
			Parameters.Add(GetValidDateTime(_VendaFim));
			Parameters.Add(GetValidDateTime(_VendaInicio));
			Parameters.Add(_VendaTolerancia);
        }

        /// <summary>
        /// Matches the insert list value for value, with ID as the fourteenth and last parameter.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {

            Parameters.Add(_Activo);
			Parameters.Add((int)deleted);
			Parameters.Add(_DiasUteis);
			Parameters.Add(_ExigeProcedencia);
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refProcedencia);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_VendaFim));
			Parameters.Add(GetValidDateTime(_VendaInicio));
			Parameters.Add(_VendaTolerancia);
			Parameters.Add(ID);
        }

        /// <summary>
        /// Reads fifteen ordinals in alphabetical order: for example, ID sits at 5 between Fim and
        /// Inicio, and UPD at 10 between refProcedencia and USR. Booleans use GetBoolean and the
        /// dates GetDateTime, and the method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Activo = dr.GetBoolean(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_DiasUteis = dr.GetInt32(2);
			_ExigeProcedencia = dr.GetBoolean(3);
			_Fim = dr.GetDateTime(4);
			_ID = dr.GetInt64(5);
			_Inicio = dr.GetDateTime(6);
			_Nome = dr.GetString(7);
			_PC = dr.GetInt64(8);
			_refProcedencia = dr.GetInt64(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			_VendaFim = dr.GetDateTime(12);
			_VendaInicio = dr.GetDateTime(13);
			_VendaTolerancia = dr.GetInt32(14);

            return true;
        }

        
        /// <summary>
        /// The thirteen names in insert order; ID and UPD are not listed.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
			propriedades.Add("Activo");
			propriedades.Add("deleted");
			propriedades.Add("DiasUteis");
			propriedades.Add("ExigeProcedencia");
			propriedades.Add("Fim");
			propriedades.Add("Inicio");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refProcedencia");
			propriedades.Add("USR");
			propriedades.Add("VendaFim");
			propriedades.Add("VendaInicio");
			propriedades.Add("VendaTolerancia");
        }

        /// <summary>
        /// Aligned with FillProperties: Boolean at 0 and 3 for the flags, DateTime at 4, 5, 10 and
        /// 11 for the dates, Int32 at 1, 2 and 12.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
        }

    }

}
