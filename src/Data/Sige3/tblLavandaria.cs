/*
 * Abstract entity for a row with Nome, IP, an integer Porto and a refTipoDocumentoSerie reference,
 * plus the shared deleted, PC, USR, UPD and ID columns. FillParametersInsert,
 * FillParametersUpdate, FillProperties and FillTypes all list the written columns in one
 * alphabetical order: deleted, IP, Nome, PC, Porto, refTipoDocumentoSerie, USR. This lets the base
 * class pair them by position. InitFromReader reads back all nine columns by index in the same
 * alphabetical scheme, including ID and UPD.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Text;
using QuabeLor.Data;
using System.Data.OracleClient;
using System.Web;
using System.Xml.Xsl;





namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class tblLavandaria : DBEntityBase<Sige3Database>
    {
		private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _PC = 0;
		private Int64 _USR = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// String fields start as empty strings, so IP and Nome are not null unless a caller
		/// assigns null.
		/// </summary>
		private string _Nome = "";
		private string _IP = "";
		private Int32 _Porto = 0;
		private Int64 _refTipoDocumentoSerie = 0;

		public tblLavandaria(Sige3Database Database) : base(Database) {}

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}
		public virtual string IP
		{
			get { return _IP; }
			set { _IP = value; }
		}
		public virtual Int32 Porto
		{
			get { return _Porto; }
			set { _Porto = value; }
		}
		public virtual Int64 refTipoDocumentoSerie
		{
			get { return _refTipoDocumentoSerie; }
			set { _refTipoDocumentoSerie = value; }
		}




		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			Parameters.Add(_IP);				
			Parameters.Add(_Nome);				
			// The PC slot is filled from Database.GetPC() rather than from _PC. The USR slot below
			// works the same way.
			Parameters.Add(Database.GetPC());						
			Parameters.Add(_Porto);				
			// refTipoDocumentoSerie is added raw, without the SetReference call that
			// tblLavandariaMaquina uses for its reference.
			Parameters.Add(_refTipoDocumentoSerie);				
			Parameters.Add(Database.GetUSR());						
			
		}
		
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			Parameters.Add(_IP);				
			Parameters.Add(_Nome);				
			Parameters.Add(Database.GetPC());						
			Parameters.Add(_Porto);				
			Parameters.Add(_refTipoDocumentoSerie);				
			Parameters.Add(Database.GetUSR());						
			// ID goes last, so an update sends the insert's seven values plus the row key, eight
			// in all.
			Parameters.Add(this.ID);
			
		}
		
		protected override Boolean InitFromReader(IMioDataReader dr) 
		{

			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			// Columns are read by position: 0 deleted, 1 ID, 2 IP, 3 Nome, 4 PC, 5 Porto, 6
			// refTipoDocumentoSerie, 7 UPD, 8 USR.
			_IP = dr.GetString(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_Porto = dr.GetInt32(5);
			_refTipoDocumentoSerie = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);			
			return true;
							
		}
		
		
		
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
					
			propriedades.Add("deleted");	
			propriedades.Add("IP");	
			propriedades.Add("Nome");	
			propriedades.Add("PC");	
			propriedades.Add("Porto");	
			propriedades.Add("refTipoDocumentoSerie");			
			propriedades.Add("USR");			
						
		}
		
		/// <summary>
		/// Types sit at the same positions as the names in FillProperties. Both Strings must stay
		/// second and third to line up with IP and Nome.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
					
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(String));	
			tipos.Add(typeof(String));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(Int64));			
			tipos.Add(typeof(Int64));			
						
		}
		

		
	}





	[Serializable]
	public abstract class tblLavandariaList<T> : DBEntityListBase<T,Sige3Database> where T : tblLavandaria
    {
		/// <summary>
		/// Typed list base for tblLavandaria subclasses. It adds no selection methods of its own.
		/// </summary>
		public tblLavandariaList(Sige3Database Database) : base(Database) { }
    }
}
