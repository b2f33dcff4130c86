/*
 * Abstract entity joining a refLavandariaMaquina to a refLavandariaPrograma, with only the shared
 * deleted, PC, USR, UPD and ID columns besides. Both references go through SetReference on every
 * write. The five write parameters, FillProperties and FillTypes follow the alphabetical order
 * deleted, PC, refLavandariaMaquina, refLavandariaPrograma, USR, and update appends ID. The list
 * type can load rows by either reference.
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
    public abstract class tblLavandariaProduto : DBEntityBase<Sige3Database>
    {
		private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _PC = 0;
		private Int64 _USR = 0;
		/// <summary>
		/// deleted starts as Deleteds.NotDeleted and is sent as its int value, then cast back from
		/// Int32 on read.
		/// </summary>
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _refLavandariaMaquina = 0;
		private Int64 _refLavandariaPrograma = 0;

		public tblLavandariaProduto(Sige3Database Database) : base(Database) {}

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
		public virtual Int64 refLavandariaMaquina
		{
			get { return _refLavandariaMaquina; }
			set { _refLavandariaMaquina = value; }
		}
		public virtual Int64 refLavandariaPrograma
		{
			get { return _refLavandariaPrograma; }
			set { _refLavandariaPrograma = value; }
		}




		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			// The PC written is Database.GetPC(), so the PC property is not the source of this
			// value. USR below works the same way.
			Parameters.Add(Database.GetPC());			
			Parameters.Add(SetReference(_refLavandariaMaquina));				
			Parameters.Add(SetReference(_refLavandariaPrograma));				
			Parameters.Add(Database.GetUSR());						
			
		}
		
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) 
		{
							
			Parameters.Add((int)deleted);			
			Parameters.Add(Database.GetPC());			
			Parameters.Add(SetReference(_refLavandariaMaquina));				
			Parameters.Add(SetReference(_refLavandariaPrograma));				
			Parameters.Add(Database.GetUSR());						
			// An update sends the same five values plus ID, six in all.
			Parameters.Add(this.ID);
			
		}
		
		protected override Boolean InitFromReader(IMioDataReader dr) 
		{

			// Index order: 0 deleted, 1 ID, 2 PC, 3 refLavandariaMaquina, 4 refLavandariaPrograma,
			// 5 UPD, 6 USR.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refLavandariaMaquina = dr.GetInt64(3);
			_refLavandariaPrograma = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);			
			return true;
							
		}
		
		
		
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades) 
		{
					
			propriedades.Add("deleted");	
			propriedades.Add("PC");	
			propriedades.Add("refLavandariaMaquina");	
			propriedades.Add("refLavandariaPrograma");			
			propriedades.Add("USR");			
						
		}
		
		/// <summary>
		/// Int32 for deleted, then Int64 for the four other written columns, matching
		/// FillProperties entry by entry.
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
	public abstract class tblLavandariaProdutoList<T> : DBEntityListBase<T,Sige3Database> where T : tblLavandariaProduto
    {
		public tblLavandariaProdutoList(Sige3Database Database) : base(Database) { }
		/// <summary>
		/// Forwards a refLavandariaMaquina value, not a row ID, to the named procedure through
		/// LoadFromSP.
		/// </summary>
		public void SelectByrefLavandariaMaquina(Int64 refLavandariaMaquina) { LoadFromSP("tblLavandariaProduto_SelectByrefLavandariaMaquina", refLavandariaMaquina); }
		/// <summary>
		/// Same pattern keyed by refLavandariaPrograma, using its own procedure.
		/// </summary>
		public void SelectByrefLavandariaPrograma(Int64 refLavandariaPrograma) { LoadFromSP("tblLavandariaProduto_SelectByrefLavandariaPrograma", refLavandariaPrograma); }
    }
}
