/*
 * Abstract entity linking refLavandariaMaquina and refUtilizador, carrying Status, Tempo and three
 * dates: Data, Inicio and Fim. Each date defaults to 1 January 1800 and goes through
 * GetValidDateTime on every write. The insert and update parameters, FillProperties and FillTypes
 * share the alphabetical order Data, deleted, Fim, Inicio, PC, refLavandariaMaquina,
 * refUtilizador, Status, Tempo, USR, and update adds ID at the end. The list type offers two
 * stored-procedure loads, keyed by UtilizadorID and by a Lavandaria id.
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
    public abstract class tblLavandariaOcupacao : DBEntityBase<Sige3Database>
    {
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _PC = 0;
		private Int64 _USR = 0;
		private Int64 _refLavandariaMaquina = 0;
		private Int64 _refUtilizador = 0;
		/// <summary>
		/// Status and Tempo are plain Int32 values with no range check here, so any int is written
		/// as is.
		/// </summary>
		private Int32 _Status = 0;
		private DateTime _Data = new DateTime(1800,1,1);
		private Int32 _Tempo = 0;
		private DateTime _Inicio = new DateTime(1800,1,1);
		private DateTime _Fim = new DateTime(1800,1,1);

		public tblLavandariaOcupacao(Sige3Database Database) : base(Database) {}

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
		public virtual Int64 refLavandariaMaquina
		{
			get { return _refLavandariaMaquina; }
			set { _refLavandariaMaquina = value; }
		}
		public virtual Int64 refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}
		public virtual Int32 Status
		{
			get { return _Status; }
			set { _Status = value; }
		}
		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}
		public virtual Int32 Tempo
		{
			get { return _Tempo; }
			set { _Tempo = value; }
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




		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
					
			// Alphabetical order puts Fim ahead of Inicio, here and in FillProperties and
			// FillTypes. All four lists must change together.
			Parameters.Add(GetValidDateTime(_Data));	
			Parameters.Add((int)deleted);			
			Parameters.Add(GetValidDateTime(_Fim));	
			Parameters.Add(GetValidDateTime(_Inicio));	
			Parameters.Add(Database.GetPC());			
			// Both references are added raw, without the SetReference call that
			// tblLavandariaMaquina and tblLavandariaProduto apply to their references.
			Parameters.Add(_refLavandariaMaquina);				
			Parameters.Add(_refUtilizador);				
			Parameters.Add(_Status);				
			Parameters.Add(_Tempo);				
			Parameters.Add(Database.GetUSR());						
			
		}
		
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{
					
			Parameters.Add(GetValidDateTime(_Data));	
			Parameters.Add((int)deleted);			
			Parameters.Add(GetValidDateTime(_Fim));	
			Parameters.Add(GetValidDateTime(_Inicio));	
			Parameters.Add(Database.GetPC());			
			Parameters.Add(_refLavandariaMaquina);				
			Parameters.Add(_refUtilizador);				
			Parameters.Add(_Status);				
			Parameters.Add(_Tempo);				
			Parameters.Add(Database.GetUSR());						
			// ID is the eleventh and last parameter on update.
			Parameters.Add(this.ID);
			
		}
		
		protected override Boolean InitFromReader(IMioDataReader dr) 
		{

			// Twelve columns are read by index: 0 Data, 1 deleted, 2 Fim, 3 ID, 4 Inicio, 5 PC, 6
			// refLavandariaMaquina, 7 refUtilizador, 8 Status, 9 Tempo, 10 UPD, 11 USR.
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_Fim = dr.GetDateTime(2);
			_ID = dr.GetInt64(3);
			_Inicio = dr.GetDateTime(4);
			_PC = dr.GetInt64(5);
			_refLavandariaMaquina = dr.GetInt64(6);
			_refUtilizador = dr.GetInt64(7);
			_Status = dr.GetInt32(8);
			_Tempo = dr.GetInt32(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);			
			return true;
							
		}
		
		
		
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
					
			propriedades.Add("Data");	
			propriedades.Add("deleted");	
			propriedades.Add("Fim");	
			propriedades.Add("Inicio");	
			propriedades.Add("PC");	
			propriedades.Add("refLavandariaMaquina");	
			propriedades.Add("refUtilizador");	
			propriedades.Add("Status");	
			propriedades.Add("Tempo");			
			propriedades.Add("USR");			
						
		}
		
		/// <summary>
		/// There are ten types, one per name in FillProperties. The three dates are DateTime;
		/// deleted, Status and Tempo are Int32; PC, both references and USR are Int64.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos) 
		{
					
			tipos.Add(typeof(DateTime));	
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(DateTime));	
			tipos.Add(typeof(DateTime));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int64));	
			tipos.Add(typeof(Int32));	
			tipos.Add(typeof(Int32));			
			tipos.Add(typeof(Int64));			
						
		}
		

		
	}





	[Serializable]
	public abstract class tblLavandariaOcupacaoList<T> : DBEntityListBase<T,Sige3Database> where T : tblLavandariaOcupacao
    {
		public tblLavandariaOcupacaoList(Sige3Database Database) : base(Database) { }
		/// <summary>
		/// Passes UtilizadorID unchanged to the procedure named here through LoadFromSP.
		/// </summary>
		public void SelectByUtilizador (Int64 UtilizadorID) { LoadFromSP("tblLavandariaOcupacao_clist_SelectByUtilizador", UtilizadorID); }
		/// <summary>
		/// The argument is named Lavandaria and is forwarded unchanged as the procedure's only
		/// parameter.
		/// </summary>
		public void SelectRowByMaquinaOcupada (Int64 Lavandaria) { LoadFromSP("tblLavandariaOcupacao_clist_SelectRowByMaquinaOcupada", Lavandaria); }
    }
}
