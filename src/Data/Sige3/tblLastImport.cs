/*
 * Maps a table row holding one date, Data, plus the shared deleted, PC, USR, UPD and ID columns
 * onto an abstract entity built on DBEntityBase. The insert and update parameters, FillProperties
 * and FillTypes share one alphabetical order, so the base class can pair names, types and values
 * by position. InitFromReader reads the same alphabetical sequence by index, and that sequence
 * also includes ID and UPD.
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
    public abstract class tblLastImport : DBEntityBase<Sige3Database>
    {
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Dates default to 1 January 1800. An unset Data is therefore still a real DateTime before
		/// GetValidDateTime handles it on write.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private DateTime _Data = new DateTime(1800,1,1);

		public tblLastImport(Sige3Database Database) : base(Database) {}

		public override Int64 ID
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
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}




		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
					
			Parameters.Add(GetValidDateTime(_Data));	
			Parameters.Add((int)deleted);			
			// The PC and USR values come from Database.GetPC() and GetUSR(), not from _PC and
			// _USR, so the PC and USR properties are not the source of what is written.
			Parameters.Add(Database.GetPC());						
			Parameters.Add(Database.GetUSR());						
			
		}
		
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{
					
			Parameters.Add(GetValidDateTime(_Data));	
			Parameters.Add((int)deleted);			
			Parameters.Add(Database.GetPC());						
			Parameters.Add(Database.GetUSR());						
			// An update sends the insert's values plus ID as the last parameter. UPD is read back
			// but never sent.
			Parameters.Add(this.ID);
			
		}
		
		protected override Boolean InitFromReader(IMioDataReader dr) 
		{

			// Indexes 0 to 5 follow the alphabetical column order Data, deleted, ID, PC, UPD, USR.
			// Reordering the selected columns would shift every field.
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_UPD = dr.GetDateTime(4);
			_USR = dr.GetInt64(5);			
			return true;
							
		}
		
		
		
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
					
			propriedades.Add("Data");	
			propriedades.Add("deleted");	
			propriedades.Add("PC");			
			propriedades.Add("USR");			
						
		}
		
		/// <summary>
		/// Entry n here is the type of entry n in FillProperties: DateTime for Data, Int32 for
		/// deleted, and Int64 for PC and USR.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
					
			tipos.Add(typeof(DateTime));	
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(Int64));			
			tipos.Add(typeof(Int64));			
						
		}
		

		
	}





	[Serializable]
	public abstract class tblLastImportList<T> : DBEntityListBase<T,Sige3Database> where T : tblLastImport
    {
		public tblLastImportList(Sige3Database Database) : base(Database) { }
    }
}
