/*
 * Maps two kinds of rows between the Sige3 database and in-memory fields. One is a processing run,
 * with start, end and date stamps, a completion flag and a description. The other is a processed
 * document, linked to a user-processing reference, a document, a third party and an invoice
 * document, with a processed flag and an error text. Each entity builds insert and update values
 * in column-name order that matches its FillProperties and FillTypes. Each entity reads its
 * columns back by position. Both expose their ID under a second property name, and each has a list
 * type that calls named stored procedures.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3{

	#region tblProcessamento
	[Serializable()] public abstract class tblProcessamento:DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>{
		private Int64 _ID=0;
		private QuabeLor.Data.Deleteds _deleted=0;
		private bool _Completo=false;
		/// <summary>
		/// Inicio, Fim and Data all start at 1 January 1800 until they are set or loaded, and they
		/// go through GetValidDateTime when written.
		/// </summary>
		private DateTime _Inicio= new DateTime(1800,1,1);
		private DateTime _Fim= new DateTime(1800,1,1);
		private string _Descricao="";
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private DateTime _Data= new DateTime(1800,1,1);
		public tblProcessamento(QuabeLor.Data.Sige3.Sige3Database Database):base(Database){}
		public override Int64 ID{get{return _ID;}set{_ID=value;}}
		/// <summary>
		/// Reads and writes the same _ID as ID, so changing either one changes both.
		/// </summary>
		public Int64 ProcessamentoID{get{return _ID;}set{_ID=value;}}
		public override QuabeLor.Data.Deleteds deleted{get{return _deleted;}set{_deleted=value;}}
		public virtual bool Completo{get{return _Completo;}set{_Completo=value;}}
		public virtual DateTime Inicio{get{return _Inicio;}set{_Inicio=value;}}
		public virtual DateTime Fim{get{return _Fim;}set{_Fim=value;}}
		public virtual string Descricao{get{return _Descricao;}set{_Descricao=value;}}
		public virtual DateTime UPD{get{return _UPD;}set{_UPD=value;}}
		public virtual Int64 USR{get{return _USR;}set{_USR=value;}}
		public virtual Int64 PC{get{return _PC;}set{_PC=value;}}
		public virtual DateTime Data{get{return _Data;}set{_Data=value;}}

		/// <summary>
		/// Eight values: Completo, Data, deleted as int, Descricao, Fim, Inicio, PC, USR. PC and
		/// USR come from Database rather than from the fields. ID and UPD are not sent.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add(_Completo);
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add(_Completo);
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			// ID is appended after the eight insert values to identify the row being updated.
			Parameters.Add(ID);
		}
		/// <summary>
		/// Ten columns are read by position. ID is at 7, after PC and before UPD, not next to
		/// Inicio. Check the query's column order before moving any index here.
		/// </summary>
		protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr){
			_Completo=dr.GetBoolean(0);
			_Data=dr.GetDateTime(1);
			_deleted=(QuabeLor.Data.Deleteds)dr.GetInt32(2);
			_Descricao=dr.GetString(3);
			_Fim=dr.GetDateTime(4);
			_Inicio=dr.GetDateTime(5);
			_PC=dr.GetInt64(6);
			_ID=dr.GetInt64(7);
			_UPD=dr.GetDateTime(8);
			_USR=dr.GetInt64(9);
			return true;
		}
		protected override void FillProperties(List<string> propriedades){
			propriedades.Add("Completo");
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("Fim");
			propriedades.Add("Inicio");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Types match FillProperties one for one: bool, DateTime, int, string, two DateTime
		/// values, then two Int64 values for PC and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos){
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}//tblProcessamento
	
	#endregion
	#region tblProcessamentoDocumento
	/// <summary>
	/// Holds one document's processing result, including whether it was processed and any
	/// ErrorMessage, plus references to the user processing, document, third party and invoice
	/// document.
	/// </summary>
	[Serializable()] public abstract class tblProcessamentoDocumento:DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>{
		private Int64 _ID=0;
		private QuabeLor.Data.Deleteds _deleted=0;
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private Int64 _refProcessamentoUtilizador=0;
		private Int64 _refDocumento=0;
		private Int64 _refTerceiro=0;
		private bool _Processado=false;
		private string _ErrorMessage="";
		private Int64 _refDocumentoFactura=0;
		public tblProcessamentoDocumento(QuabeLor.Data.Sige3.Sige3Database Database):base(Database){}
		public override Int64 ID{get{return _ID;}set{_ID=value;}}
		/// <summary>
		/// Another name for ID that shares the same backing field.
		/// </summary>
		public Int64 ProcessamentoDocumentoID{get{return _ID;}set{_ID=value;}}
		public override QuabeLor.Data.Deleteds deleted{get{return _deleted;}set{_deleted=value;}}
		public virtual DateTime UPD{get{return _UPD;}set{_UPD=value;}}
		public virtual Int64 USR{get{return _USR;}set{_USR=value;}}
		public virtual Int64 PC{get{return _PC;}set{_PC=value;}}
		public virtual Int64 refProcessamentoUtilizador{get{return _refProcessamentoUtilizador;}set{_refProcessamentoUtilizador=value;}}
		public virtual Int64 refDocumento{get{return _refDocumento;}set{_refDocumento=value;}}
		public virtual Int64 refTerceiro{get{return _refTerceiro;}set{_refTerceiro=value;}}
		public virtual bool Processado{get{return _Processado;}set{_Processado=value;}}
		public virtual string ErrorMessage{get{return _ErrorMessage;}set{_ErrorMessage=value;}}
		public virtual Int64 refDocumentoFactura{get{return _refDocumentoFactura;}set{_refDocumentoFactura=value;}}

		/// <summary>
		/// Nine values in column-name order: deleted, ErrorMessage, PC, Processado, refDocumento,
		/// refDocumentoFactura, refProcessamentoUtilizador, refTerceiro, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add((int)deleted);
			Parameters.Add(_ErrorMessage);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Processado);
			Parameters.Add(SetReference(_refDocumento));
			// Added as the raw field value, whereas refDocumento, refProcessamentoUtilizador and
			// refTerceiro go through SetReference.
			Parameters.Add(_refDocumentoFactura);
			Parameters.Add(SetReference(_refProcessamentoUtilizador));
			Parameters.Add(SetReference(_refTerceiro));
			Parameters.Add(Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add((int)deleted);
			Parameters.Add(_ErrorMessage);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Processado);
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(_refDocumentoFactura);
			Parameters.Add(SetReference(_refProcessamentoUtilizador));
			Parameters.Add(SetReference(_refTerceiro));
			Parameters.Add(Database.GetUSR());
			// Same nine values as insert, followed by ID.
			Parameters.Add(ID);
		}
		/// <summary>
		/// Eleven columns are read by position. ID is at 4, between Processado and refDocumento,
		/// and UPD is at 9.
		/// </summary>
		protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr){
			_deleted=(QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_ErrorMessage=dr.GetString(1);
			_PC=dr.GetInt64(2);
			_Processado=dr.GetBoolean(3);
			_ID=dr.GetInt64(4);
			_refDocumento=dr.GetInt64(5);
			_refDocumentoFactura=dr.GetInt64(6);
			_refProcessamentoUtilizador=dr.GetInt64(7);
			_refTerceiro=dr.GetInt64(8);
			_UPD=dr.GetDateTime(9);
			_USR=dr.GetInt64(10);
			return true;
		}
		protected override void FillProperties(List<string> propriedades){
			propriedades.Add("deleted");
			propriedades.Add("ErrorMessage");
			propriedades.Add("PC");
			propriedades.Add("Processado");
			propriedades.Add("refDocumento");
			propriedades.Add("refDocumentoFactura");
			propriedades.Add("refProcessamentoUtilizador");
			propriedades.Add("refTerceiro");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Nine types line up with FillProperties: deleted is int, ErrorMessage is string,
		/// Processado is bool, and the remaining six are Int64.
		/// </summary>
		protected override void FillTypes(List<Type> tipos){
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}//tblProcessamentoDocumento
	
	#endregion
	#region tblProcessamentoDocumentoList

	/// <summary>
	/// Offers three SelectBy queries, one per reference passed through SetReference. The clist
	/// procedures each take one ID or no argument at all.
	/// </summary>
	[Serializable()] public abstract class tblProcessamentoDocumentoList<T>:DBEntityListBase<T,QuabeLor.Data.Sige3.Sige3Database> where T:tblProcessamentoDocumento{
		public tblProcessamentoDocumentoList(Sige3Database Database):base(Database){}
		public void SelectByrefProcessamentoUtilizador(Int64 refProcessamentoUtilizador){
			LoadFromSP("tblProcessamentoDocumento_SelectByrefProcessamentoUtilizador",new object[]{refProcessamentoUtilizador});
		}
		public void SelectByrefDocumento(Int64 refDocumento){
			LoadFromSP("tblProcessamentoDocumento_SelectByrefDocumento",new object[]{refDocumento});
		}
		public void SelectByrefTerceiro(Int64 refTerceiro){
			LoadFromSP("tblProcessamentoDocumento_SelectByrefTerceiro",new object[]{refTerceiro});
		}
		/// <summary>
		/// Passes an empty argument array, so the procedure receives no filter value.
		/// </summary>
		public void SelectRowAll1(){
			LoadFromSP("tblProcessamentoDocumento_clist_SelectRowAll1",new object[]{});
		}
		/// <summary>
		/// The single ID argument is passed as given to the named procedure. The four methods below
		/// follow the same pattern.
		/// </summary>
		public void SelectRowByFactura(Int64 ID){
			LoadFromSP("tblProcessamentoDocumento_clist_SelectRowByFactura",new object[]{ID});
		}
		public void SelectRowDocumento(Int64 ID){
			LoadFromSP("tblProcessamentoDocumento_clist_SelectRowDocumento",new object[]{ID});
		}
		public void SelectRowProcessamento(Int64 ID){
			LoadFromSP("tblProcessamentoDocumento_clist_SelectRowProcessamento",new object[]{ID});
		}
		public void SelectRowProcessamentoUtilizador(Int64 ID){
			LoadFromSP("tblProcessamentoDocumento_clist_SelectRowProcessamentoUtilizador",new object[]{ID});
		}
		public void SelectRowTerceiro(Int64 ID){
			LoadFromSP("tblProcessamentoDocumento_clist_SelectRowTerceiro",new object[]{ID});
		}
	} //tblProcessamentoDocumentoList
	
	#endregion
	#region tblProcessamentoList

	/// <summary>
	/// Its only query passes an empty argument array to its procedure.
	/// </summary>
	[Serializable()] public abstract class tblProcessamentoList<T>:DBEntityListBase<T,QuabeLor.Data.Sige3.Sige3Database> where T:tblProcessamento{
		public tblProcessamentoList(Sige3Database Database):base(Database){}
		public void SelectRowAll1(){
			LoadFromSP("tblProcessamento_clist_SelectRowAll1",new object[]{});
		}
	} //tblProcessamentoList
	
	#endregion
}
