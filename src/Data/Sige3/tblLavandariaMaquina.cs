/*
 * Abstract entity for a row with an Int64 Numero and a parent reference refLavandaria, plus the
 * shared deleted, PC, USR, UPD and ID columns. The write parameters, FillProperties and FillTypes
 * share the alphabetical order deleted, Numero, PC, refLavandaria, USR. Update appends ID. The
 * list type adds a load of every row for one refLavandaria.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

using QuabeLor.Data;
using System.Data.OracleClient;
using System.Web;
using System.Xml.Xsl;





namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class tblLavandariaMaquina : DBEntityBase<Sige3Database>
    {
		private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _PC = 0;
		private Int64 _USR = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _refLavandaria = 0;
		private Int64 _Numero = 0;

		public tblLavandariaMaquina(Sige3Database Database) : base(Database) {}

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
		public virtual Int64 refLavandaria
		{
			get { return _refLavandaria; }
			set { _refLavandaria = value; }
		}
		public virtual Int64 Numero
		{
			get { return _Numero; }
			set { _Numero = value; }
		}




		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			Parameters.Add(_Numero);				
			Parameters.Add(Database.GetPC());			
			// The parent id passes through SetReference before being sent. Numero is added as it
			// is.
			Parameters.Add(SetReference(_refLavandaria));				
			Parameters.Add(Database.GetUSR());						
			
		}
		
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			Parameters.Add(_Numero);				
			Parameters.Add(Database.GetPC());			
			Parameters.Add(SetReference(_refLavandaria));				
			Parameters.Add(Database.GetUSR());						
			// ID comes last, giving six update parameters against five on insert.
			Parameters.Add(this.ID);
			
		}
		
		protected override Boolean InitFromReader(IMioDataReader dr) 
		{

			// Read order: 0 deleted, 1 ID, 2 Numero, 3 PC, 4 refLavandaria, 5 UPD, 6 USR.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Numero = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refLavandaria = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);			
			return true;
							
		}
		
		
		
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
					
			propriedades.Add("deleted");	
			propriedades.Add("Numero");	
			propriedades.Add("PC");	
			propriedades.Add("refLavandaria");			
			propriedades.Add("USR");			
						
		}
		
		/// <summary>
		/// deleted is the only Int32. The four entries after it are Int64, matching Numero, PC,
		/// refLavandaria and USR.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
					
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int64));			
			tipos.Add(typeof(Int64));			
						
		}
		

		
	}





	[Serializable]
	public abstract class tblLavandariaMaquinaList<T> : DBEntityListBase<T,Sige3Database> where T : tblLavandariaMaquina
    {
		public tblLavandariaMaquinaList(Sige3Database Database) : base(Database) { }
		/// <summary>
		/// Hands the stored procedure name and the given refLavandaria value, not a row ID, to the
		/// inherited LoadFromSP.
		/// </summary>
		public void SelectByrefLavandaria(Int64 refLavandaria) { LoadFromSP("tblLavandariaMaquina_SelectByrefLavandaria", refLavandaria); }
    }
}
