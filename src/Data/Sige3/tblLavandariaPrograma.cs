/*
 * Abstract entity for a row with Nome, Numero, an IsOperador flag and a refProduto reference, plus
 * the shared deleted, PC, USR, UPD and ID columns. Writes send deleted, IsOperador, Nome, Numero,
 * PC, refProduto, USR in that alphabetical order, the same order FillProperties and FillTypes use,
 * and update appends ID. Of the written values only refProduto goes through SetReference. The list
 * type loads by refProduto or by a maquinaid.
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
    public abstract class tblLavandariaPrograma : DBEntityBase<Sige3Database>
    {
		private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private string _Nome = "";
		private Int64 _refProduto = 0;
		/// <summary>
		/// Numero is Int32 here, unlike the Int64 Numero of tblLavandariaMaquina, and it is read
		/// with GetInt32.
		/// </summary>
		private Int32 _Numero = 0;
		/// <summary>
		/// IsOperador stays a Boolean both ways: it is added as a bool and read with GetBoolean.
		/// </summary>
		private Boolean _IsOperador = false;

		public tblLavandariaPrograma(Sige3Database Database) : base(Database) {}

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
		public virtual Int64 refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
		}
		public virtual Int32 Numero
		{
			get { return _Numero; }
			set { _Numero = value; }
		}
		public virtual Boolean IsOperador
		{
			get { return _IsOperador; }
			set { _IsOperador = value; }
		}




		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			Parameters.Add(_IsOperador);				
			Parameters.Add(_Nome);				
			Parameters.Add(_Numero);				
			// PC and USR are taken from Database, not from the fields.
			Parameters.Add(Database.GetPC());			
			Parameters.Add(SetReference(_refProduto));				
			Parameters.Add(Database.GetUSR());						
			
		}
		
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			Parameters.Add(_IsOperador);				
			Parameters.Add(_Nome);				
			Parameters.Add(_Numero);				
			Parameters.Add(Database.GetPC());			
			Parameters.Add(SetReference(_refProduto));				
			Parameters.Add(Database.GetUSR());						
			// ID comes last, making eight update parameters against seven on insert.
			Parameters.Add(this.ID);
			
		}
		
		protected override Boolean InitFromReader(IMioDataReader dr) 
		{

			// Indexes: 0 deleted, 1 ID, 2 IsOperador, 3 Nome, 4 Numero, 5 PC, 6 refProduto, 7 UPD,
			// 8 USR.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_IsOperador = dr.GetBoolean(2);
			_Nome = dr.GetString(3);
			_Numero = dr.GetInt32(4);
			_PC = dr.GetInt64(5);
			_refProduto = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);			
			return true;
							
		}
		
		
		
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
					
			propriedades.Add("deleted");	
			propriedades.Add("IsOperador");	
			propriedades.Add("Nome");	
			propriedades.Add("Numero");	
			propriedades.Add("PC");	
			propriedades.Add("refProduto");			
			propriedades.Add("USR");			
						
		}
		
		/// <summary>
		/// Position matters. Boolean must stay second, String third and Int32 fourth to line up
		/// with IsOperador, Nome and Numero in FillProperties.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
					
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(Boolean));	
			tipos.Add(typeof(String));	
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int64));			
			tipos.Add(typeof(Int64));			
						
		}
		

		
	}





	[Serializable]
	public abstract class tblLavandariaProgramaList<T> : DBEntityListBase<T,Sige3Database> where T : tblLavandariaPrograma
    {
		public tblLavandariaProgramaList(Sige3Database Database) : base(Database) { }
		public void SelectByrefProduto(Int64 refProduto) { LoadFromSP("tblLavandariaPrograma_SelectByrefProduto", refProduto); }
		/// <summary>
		/// Takes a maquinaid, not a refProduto, and passes it to a different procedure from
		/// SelectByrefProduto.
		/// </summary>
		public void SelectRowByMaquina (Int64 maquinaid) { LoadFromSP("tblLavandariaPrograma_clist_SelectRowByMaquina", maquinaid); }
    }
}
