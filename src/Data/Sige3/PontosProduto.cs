/*
 * Maps a row that ties an integer Credito to a product reference between the Sige3 database and
 * in-memory fields, and adds a list type that loads such rows through two stored procedures.
 * Writes go through FillParametersInsert and FillParametersUpdate, and reads go through
 * InitFromReader. FillProperties and FillTypes describe the written values by name and type, so
 * all four methods must keep one shared column order.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3{

	#region tblPontosProduto
	[Serializable()] public abstract class tblPontosProduto:DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>{
		private Int64 _ID=0;
		private QuabeLor.Data.Deleteds _deleted=0;
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private Int64 _refProduto=0;
		private int _Credito=0;
		public tblPontosProduto(QuabeLor.Data.Sige3.Sige3Database Database):base(Database){}
		public override Int64 ID{get{return _ID;}set{_ID=value;}}
		public override QuabeLor.Data.Deleteds deleted{get{return _deleted;}set{_deleted=value;}}
		public virtual DateTime UPD{get{return _UPD;}set{_UPD=value;}}
		public virtual Int64 USR{get{return _USR;}set{_USR=value;}}
		public virtual Int64 PC{get{return _PC;}set{_PC=value;}}
		public virtual Int64 refProduto{get{return _refProduto;}set{_refProduto=value;}}
		public virtual int Credito{get{return _Credito;}set{_Credito=value;}}

		/// <summary>
		/// Values follow FillProperties position by position: Credito, deleted, PC, refProduto,
		/// USR. PC and USR are taken from Database, not from the fields, so setting those
		/// properties changes nothing that is written. UPD and ID are never sent on insert.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add(_Credito);
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add(_Credito);
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(Database.GetUSR());
			// Update sends the same five values as insert, then appends ID last to identify the
			// row.
			Parameters.Add(ID);
		}
		/// <summary>
		/// Reads seven columns by fixed position in name order, ID and UPD included, so the query
		/// must return them in exactly this order.
		/// </summary>
		protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr){
			_Credito=dr.GetInt32(0);
			_deleted=(QuabeLor.Data.Deleteds)dr.GetInt32(1);
			_ID=dr.GetInt64(2);
			_PC=dr.GetInt64(3);
			_refProduto=dr.GetInt64(4);
			_UPD=dr.GetDateTime(5);
			_USR=dr.GetInt64(6);
			return true;
		}
		protected override void FillProperties(List<string> propriedades){
			propriedades.Add("Credito");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}
		/// <summary>
		/// These types line up one for one with FillProperties: Credito and deleted are int, and
		/// PC, refProduto and USR are Int64.
		/// </summary>
		protected override void FillTypes(List<Type> tipos){
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}//tblPontosProduto
	
	#endregion
	#region tblPontosProdutoList

	[Serializable()] public abstract class tblPontosProdutoList<T>:DBEntityListBase<T,QuabeLor.Data.Sige3.Sige3Database> where T:tblPontosProduto{
		public tblPontosProdutoList(Sige3Database Database):base(Database){}
		public void SelectByrefProduto(Int64 refProduto){
			LoadFromSP("tblPontosProduto_SelectByrefProduto",new object[]{refProduto});
		}
		public void SelectRowByProduto(Int64 Produto){
			LoadFromSP("tblPontosProduto_clist_SelectRowByProduto",new object[]{Produto});
		}
	} //tblPontosProdutoList
	
	#endregion
}
