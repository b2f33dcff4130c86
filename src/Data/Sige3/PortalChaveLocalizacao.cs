/*
 * Maps a row holding a Designacao text and an integer Estilo between the Sige3 database and
 * in-memory fields. It has no references to other rows. The list type adds no queries of its own.
 * Writes send five values in the order named by FillProperties and typed by FillTypes.
 * InitFromReader reads seven columns, ID and UPD included, by position.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3{

	#region tblPortalChaveLocalizacao
	[Serializable()] public abstract class tblPortalChaveLocalizacao:DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>{
		private Int64 _ID=0;
		private QuabeLor.Data.Deleteds _deleted=0;
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private int _Estilo=0;
		private string _Designacao="";
		public tblPortalChaveLocalizacao(QuabeLor.Data.Sige3.Sige3Database Database):base(Database){}
		public override Int64 ID{get{return _ID;}set{_ID=value;}}
		public override QuabeLor.Data.Deleteds deleted{get{return _deleted;}set{_deleted=value;}}
		public virtual DateTime UPD{get{return _UPD;}set{_UPD=value;}}
		public virtual Int64 USR{get{return _USR;}set{_USR=value;}}
		public virtual Int64 PC{get{return _PC;}set{_PC=value;}}
		public virtual int Estilo{get{return _Estilo;}set{_Estilo=value;}}
		public virtual string Designacao{get{return _Designacao;}set{_Designacao=value;}}

		/// <summary>
		/// Order: deleted as int, Designacao, Estilo, PC, USR. PC and USR come from Database, not
		/// from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_Estilo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(_Estilo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			// Update repeats the insert values and adds ID as the last one.
			Parameters.Add(ID);
		}
		/// <summary>
		/// Columns sit at fixed positions in name order: deleted 0, Designacao 1, Estilo 2, ID 3,
		/// PC 4, UPD 5, USR 6.
		/// </summary>
		protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr){
			_deleted=(QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_Designacao=dr.GetString(1);
			_Estilo=dr.GetInt32(2);
			_ID=dr.GetInt64(3);
			_PC=dr.GetInt64(4);
			_UPD=dr.GetDateTime(5);
			_USR=dr.GetInt64(6);
			return true;
		}
		protected override void FillProperties(List<string> propriedades){
			propriedades.Add("deleted");
			propriedades.Add("Designacao");
			propriedades.Add("Estilo");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Types align by position with FillProperties: deleted is int, Designacao is string,
		/// Estilo is int, and PC and USR are Int64.
		/// </summary>
		protected override void FillTypes(List<Type> tipos){
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}//tblPortalChaveLocalizacao
	
	#endregion
	#region tblPortalChaveLocalizacaoList

	/// <summary>
	/// Has only the constructor, so loading relies on whatever the base list class provides.
	/// </summary>
	[Serializable()] public abstract class tblPortalChaveLocalizacaoList<T>:DBEntityListBase<T,QuabeLor.Data.Sige3.Sige3Database> where T:tblPortalChaveLocalizacao{
		public tblPortalChaveLocalizacaoList(Sige3Database Database):base(Database){}
	} //tblPortalChaveLocalizacaoList
	
	#endregion
}
