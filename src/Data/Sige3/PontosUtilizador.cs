/*
 * Maps a row of points booked to a user, with Pontos, a Descricao text and a Data date, between
 * the Sige3 database and in-memory fields. A list type loads these rows by user reference, by
 * user, or with no filter. Inserts and updates build their values in the order given by
 * FillProperties and FillTypes. InitFromReader reads the same columns, plus ID and UPD, by
 * position.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3{

	#region tblPontosUtilizador
	[Serializable()] public abstract class tblPontosUtilizador:DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>{
		private Int64 _ID=0;
		private QuabeLor.Data.Deleteds _deleted=0;
		private Int64 _USR=0;
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _PC=0;
		private Int64 _refUtilizador=0;
		private string _Descricao="";
		private int _Pontos=0;
		/// <summary>
		/// Dates start at 1 January 1800 until a row is loaded or a value is set.
		/// </summary>
		private DateTime _Data= new DateTime(1800,1,1);
		public tblPontosUtilizador(QuabeLor.Data.Sige3.Sige3Database Database):base(Database){}
		public override Int64 ID{get{return _ID;}set{_ID=value;}}
		public override QuabeLor.Data.Deleteds deleted{get{return _deleted;}set{_deleted=value;}}
		public virtual Int64 USR{get{return _USR;}set{_USR=value;}}
		public virtual DateTime UPD{get{return _UPD;}set{_UPD=value;}}
		public virtual Int64 PC{get{return _PC;}set{_PC=value;}}
		public virtual Int64 refUtilizador{get{return _refUtilizador;}set{_refUtilizador=value;}}
		public virtual string Descricao{get{return _Descricao;}set{_Descricao=value;}}
		public virtual int Pontos{get{return _Pontos;}set{_Pontos=value;}}
		public virtual DateTime Data{get{return _Data;}set{_Data=value;}}

		/// <summary>
		/// Seven values, in column-name order: Data, deleted, Descricao, PC, Pontos, refUtilizador,
		/// USR. Data goes through GetValidDateTime, and refUtilizador through SetReference. PC and
		/// USR come from Database rather than from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(Database.GetPC());

			Parameters.Add(_Pontos);
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Pontos);
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
			// ID goes last, after the same seven values that insert sends.
			Parameters.Add(ID);
		}
		/// <summary>
		/// Nine columns are read by position: Data 0, deleted 1, Descricao 2, ID 3, PC 4, Pontos 5,
		/// refUtilizador 6, UPD 7, USR 8. Adding a column shifts every later index.
		/// </summary>
		protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr){
			_Data=dr.GetDateTime(0);
			_deleted=(QuabeLor.Data.Deleteds)dr.GetInt32(1);
			_Descricao=dr.GetString(2);
			_ID=dr.GetInt64(3);
			_PC=dr.GetInt64(4);
			_Pontos=dr.GetInt32(5);
			_refUtilizador=dr.GetInt64(6);
			_UPD=dr.GetDateTime(7);
			_USR=dr.GetInt64(8);
			return true;
		}
		protected override void FillProperties(List<string> propriedades){
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("PC");

			propriedades.Add("Pontos");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Types match FillProperties one for one, so PC, refUtilizador and USR are Int64, while
		/// deleted and Pontos are int.
		/// </summary>
		protected override void FillTypes(List<Type> tipos){
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));

			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}//tblPontosUtilizador
	
	#endregion
	#region tblPontosUtilizadorList

	[Serializable()] public abstract class tblPontosUtilizadorList<T>:DBEntityListBase<T,QuabeLor.Data.Sige3.Sige3Database> where T:tblPontosUtilizador{
		public tblPontosUtilizadorList(Sige3Database Database):base(Database){}
		public void SelectByrefUtilizador(Int64 refUtilizador){
			LoadFromSP("tblPontosUtilizador_SelectByrefUtilizador",new object[]{refUtilizador});
		}
		/// <summary>
		/// Passes an empty argument array because this procedure takes no filter.
		/// </summary>
		public void ListPontos(){
			LoadFromSP("tblPontosUtilizador_clist_ListPontos",new object[]{});
		}
		public void SelectByUtilizador(Int64 UtilizadorID){
			LoadFromSP("tblPontosUtilizador_clist_SelectByUtilizador",new object[]{UtilizadorID});
		}
	} //tblPontosUtilizadorList
	
	#endregion
}
