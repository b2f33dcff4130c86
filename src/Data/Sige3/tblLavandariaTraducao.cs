/*
 * Abstract entity for a keyed text: Chave and Traducao strings tied to a refLanguage, plus the
 * shared deleted, PC, USR, UPD and ID columns. Because column order is alphabetical, Chave comes
 * first in the write parameters, FillProperties, FillTypes and InitFromReader, ahead of deleted.
 * Update sends the same six values followed by ID. The list type loads rows through one procedure
 * keyed by linguaid.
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
    public abstract class tblLavandariaTraducao : DBEntityBase<Sige3Database>
    {
		private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _PC = 0;
		private Int64 _USR = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _refLanguage = 0;
		/// <summary>
		/// Both strings start empty rather than null.
		/// </summary>
		private string _Chave = "";
		private string _Traducao = "";

		public tblLavandariaTraducao(Sige3Database Database) : base(Database) {}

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
		public virtual Int64 refLanguage
		{
			get { return _refLanguage; }
			set { _refLanguage = value; }
		}
		public virtual string Chave
		{
			get { return _Chave; }
			set { _Chave = value; }
		}
		public virtual string Traducao
		{
			get { return _Traducao; }
			set { _Traducao = value; }
		}




		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
					
			// Chave leads the list because alphabetical order puts it before deleted, which comes
			// first in the sibling entities.
			Parameters.Add(_Chave);				
			Parameters.Add((int)deleted);			
			Parameters.Add(Database.GetPC());			
			// refLanguage is added raw, with no SetReference call.
			Parameters.Add(_refLanguage);				
			Parameters.Add(_Traducao);				
			Parameters.Add(Database.GetUSR());						
			
		}
		
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{
					
			Parameters.Add(_Chave);				
			Parameters.Add((int)deleted);			
			Parameters.Add(Database.GetPC());			
			Parameters.Add(_refLanguage);				
			Parameters.Add(_Traducao);				
			Parameters.Add(Database.GetUSR());						
			// ID last: seven update parameters against six on insert.
			Parameters.Add(this.ID);
			
		}
		
		protected override Boolean InitFromReader(IMioDataReader dr) 
		{

			// Indexes: 0 Chave, 1 deleted, 2 ID, 3 PC, 4 refLanguage, 5 Traducao, 6 UPD, 7 USR.
			_Chave = dr.GetString(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refLanguage = dr.GetInt64(4);
			_Traducao = dr.GetString(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);			
			return true;
							
		}
		
		
		
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
					
			propriedades.Add("Chave");	
			propriedades.Add("deleted");	
			propriedades.Add("PC");	
			propriedades.Add("refLanguage");	
			propriedades.Add("Traducao");			
			propriedades.Add("USR");			
						
		}
		
		/// <summary>
		/// The two String entries, first and fifth, line up with Chave and Traducao in
		/// FillProperties.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
					
			tipos.Add(typeof(String));	
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(String));			
			tipos.Add(typeof(Int64));			
						
		}
		

		
	}





	[Serializable]
	public abstract class tblLavandariaTraducaoList<T> : DBEntityListBase<T,Sige3Database> where T : tblLavandariaTraducao
    {
		public tblLavandariaTraducaoList(Sige3Database Database) : base(Database) { }
		/// <summary>
		/// Forwards linguaid unchanged to the named procedure through LoadFromSP.
		/// </summary>
		public void SelectRowByLingua (Int64 linguaid) { LoadFromSP("tblLavandariaTraducao_clist_SelectRowByLingua", linguaid); }
    }
}
