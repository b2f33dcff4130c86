/*
 * Abstract entity holding a Traducao text for a pair of references, refLinguagem and refPrograma,
 * plus the shared deleted, PC, USR, UPD and ID columns. The write parameters, FillProperties and
 * FillTypes share the alphabetical order deleted, PC, refLinguagem, refPrograma, Traducao, USR.
 * Update adds ID last. Neither reference goes through SetReference, and the list type loads rows
 * through one procedure keyed by a single id.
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
    public abstract class tblLavandariaProgramaTraducao : DBEntityBase<Sige3Database>
    {
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Traducao starts as an empty string rather than null.
		/// </summary>
		private string _Traducao = "";
		private Int64 _refLinguagem = 0;
		private Int64 _refPrograma = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;

		public tblLavandariaProgramaTraducao(Sige3Database Database) : base(Database) {}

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
		public virtual string Traducao
		{
			get { return _Traducao; }
			set { _Traducao = value; }
		}
		public virtual Int64 refLinguagem
		{
			get { return _refLinguagem; }
			set { _refLinguagem = value; }
		}
		public virtual Int64 refPrograma
		{
			get { return _refPrograma; }
			set { _refPrograma = value; }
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




		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			Parameters.Add(Database.GetPC());			
			// Both reference ids are sent as raw Int64 values, so a default of 0 is written
			// unchanged.
			Parameters.Add(_refLinguagem);				
			Parameters.Add(_refPrograma);				
			Parameters.Add(_Traducao);				
			Parameters.Add(Database.GetUSR());						
			
		}
		
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			Parameters.Add(Database.GetPC());			
			Parameters.Add(_refLinguagem);				
			Parameters.Add(_refPrograma);				
			Parameters.Add(_Traducao);				
			Parameters.Add(Database.GetUSR());						
			// ID last: seven update parameters against six on insert.
			Parameters.Add(this.ID);
			
		}
		
		protected override Boolean InitFromReader(IMioDataReader dr) 
		{

			// Indexes: 0 deleted, 1 ID, 2 PC, 3 refLinguagem, 4 refPrograma, 5 Traducao, 6 UPD, 7
			// USR. Traducao sits between the references and UPD.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refLinguagem = dr.GetInt64(3);
			_refPrograma = dr.GetInt64(4);
			_Traducao = dr.GetString(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);			
			return true;
							
		}
		
		
		
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
					
			propriedades.Add("deleted");	
			propriedades.Add("PC");	
			propriedades.Add("refLinguagem");	
			propriedades.Add("refPrograma");	
			propriedades.Add("Traducao");			
			propriedades.Add("USR");			
						
		}
		
		/// <summary>
		/// String is fifth to match Traducao. The other written columns are Int32 for deleted and
		/// Int64 for the rest.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
					
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(String));			
			tipos.Add(typeof(Int64));			
						
		}
		

		
	}





	[Serializable]
	public abstract class tblLavandariaProgramaTraducaoList<T> : DBEntityListBase<T,Sige3Database> where T : tblLavandariaProgramaTraducao
    {
		public tblLavandariaProgramaTraducaoList(Sige3Database Database) : base(Database) { }
		/// <summary>
		/// Forwards its ID argument unchanged to LoadFromSP together with the procedure name shown.
		/// </summary>
		public void SelectRowByPrograma (Int64 ID) { LoadFromSP("tblLavandariaProgramaTraducao_clist_SelectRowByPrograma", ID); }
    }
}
