/*
 * Maps a portal information item between the Sige3 database and in-memory fields. Each item has a
 * title, a text, an optional image reference and type, a presentation window, and a reference to a
 * portal key location. Inserts and updates send twelve values in column-name order, and
 * FillProperties and FillTypes describe the same twelve by name and type. InitFromReader reads
 * fourteen columns by position. The list type loads items by key location or by image.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3{

	#region tblPortalInformacao
	[Serializable()] public abstract class tblPortalInformacao:DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>{
		private QuabeLor.Data.Deleteds _deleted=0;
		private Int64 _ID=0;
		private Int64 _refPortalChaveLocalizacao=0;
		private string _Titulo="";
		private string _Texto="";
		private bool _FormatacaoAutomatica=false;
		private Int64 _refImagem=0;
		private int _TipoImagem=0;
		private bool _SemValidade=false;
		/// <summary>
		/// Both presentation dates start at 1 January 1800 until they are set or loaded. They pass
		/// through GetValidDateTime on every write.
		/// </summary>
		private DateTime _InicioApresentacao= new DateTime(1800,1,1);
		private DateTime _FimApresentacao= new DateTime(1800,1,1);
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		public tblPortalInformacao(QuabeLor.Data.Sige3.Sige3Database Database):base(Database){}
		public override QuabeLor.Data.Deleteds deleted{get{return _deleted;}set{_deleted=value;}}
		public override Int64 ID{get{return _ID;}set{_ID=value;}}
		public virtual Int64 refPortalChaveLocalizacao{get{return _refPortalChaveLocalizacao;}set{_refPortalChaveLocalizacao=value;}}
		public virtual string Titulo{get{return _Titulo;}set{_Titulo=value;}}
		public virtual string Texto{get{return _Texto;}set{_Texto=value;}}
		public virtual bool FormatacaoAutomatica{get{return _FormatacaoAutomatica;}set{_FormatacaoAutomatica=value;}}
		public virtual Int64 refImagem{get{return _refImagem;}set{_refImagem=value;}}
		public virtual int TipoImagem{get{return _TipoImagem;}set{_TipoImagem=value;}}
		public virtual bool SemValidade{get{return _SemValidade;}set{_SemValidade=value;}}
		public virtual DateTime InicioApresentacao{get{return _InicioApresentacao;}set{_InicioApresentacao=value;}}
		public virtual DateTime FimApresentacao{get{return _FimApresentacao;}set{_FimApresentacao=value;}}
		public virtual DateTime UPD{get{return _UPD;}set{_UPD=value;}}
		public virtual Int64 USR{get{return _USR;}set{_USR=value;}}
		public virtual Int64 PC{get{return _PC;}set{_PC=value;}}

		/// <summary>
		/// Twelve values, ordered by column name: deleted, FimApresentacao, FormatacaoAutomatica,
		/// InicioApresentacao, PC, refImagem, refPortalChaveLocalizacao, SemValidade, Texto,
		/// TipoImagem, Titulo, USR. Both references go through SetReference. PC and USR are taken
		/// from Database instead of the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_FimApresentacao));
			Parameters.Add(_FormatacaoAutomatica);
			Parameters.Add(GetValidDateTime(_InicioApresentacao));
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refImagem));
			Parameters.Add(SetReference(_refPortalChaveLocalizacao));
			Parameters.Add(_SemValidade);
			Parameters.Add(_Texto);
			Parameters.Add(_TipoImagem);
			Parameters.Add(_Titulo);
			Parameters.Add(Database.GetUSR());
		}
		/// <summary>
		/// Identical to the insert list except for the trailing ID, so changing one list means
		/// changing the other the same way.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_FimApresentacao));
			Parameters.Add(_FormatacaoAutomatica);
			Parameters.Add(GetValidDateTime(_InicioApresentacao));
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refImagem));
			Parameters.Add(SetReference(_refPortalChaveLocalizacao));
			Parameters.Add(_SemValidade);
			Parameters.Add(_Texto);
			Parameters.Add(_TipoImagem);
			Parameters.Add(_Titulo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		/// <summary>
		/// Fourteen columns are read, indices 0 to 13, in name order. ID sits at 3 between
		/// FormatacaoAutomatica and InicioApresentacao, and UPD sits at 12. Inserting a column
		/// shifts every later index.
		/// </summary>
		protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr){
			_deleted=(QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_FimApresentacao=dr.GetDateTime(1);
			_FormatacaoAutomatica=dr.GetBoolean(2);
			_ID=dr.GetInt64(3);
			_InicioApresentacao=dr.GetDateTime(4);
			_PC=dr.GetInt64(5);
			_refImagem=dr.GetInt64(6);
			_refPortalChaveLocalizacao=dr.GetInt64(7);
			_SemValidade=dr.GetBoolean(8);
			_Texto=dr.GetString(9);
			_TipoImagem=dr.GetInt32(10);
			_Titulo=dr.GetString(11);
			_UPD=dr.GetDateTime(12);
			_USR=dr.GetInt64(13);
			return true;
		}
		protected override void FillProperties(List<string> propriedades){
			propriedades.Add("deleted");
			propriedades.Add("FimApresentacao");
			propriedades.Add("FormatacaoAutomatica");
			propriedades.Add("InicioApresentacao");
			propriedades.Add("PC");
			propriedades.Add("refImagem");
			propriedades.Add("refPortalChaveLocalizacao");
			propriedades.Add("SemValidade");
			propriedades.Add("Texto");
			propriedades.Add("TipoImagem");
			propriedades.Add("Titulo");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Twelve types, one for each name in FillProperties. For example, position 2 is bool for
		/// FormatacaoAutomatica, and position 10 is string for Titulo.
		/// </summary>
		protected override void FillTypes(List<Type> tipos){
			tipos.Add(typeof(int));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
		}
	}//tblPortalInformacao
	
	#endregion
	#region tblPortalInformacaoList

	[Serializable()] public abstract class tblPortalInformacaoList<T>:DBEntityListBase<T,QuabeLor.Data.Sige3.Sige3Database> where T:tblPortalInformacao{
		public tblPortalInformacaoList(Sige3Database Database):base(Database){}
		public void SelectByrefPortalChaveLocalizacao(Int64 refPortalChaveLocalizacao){
			LoadFromSP("tblPortalInformacao_SelectByrefPortalChaveLocalizacao",new object[]{refPortalChaveLocalizacao});
		}
		public void SelectByrefImagem(Int64 refImagem){
			LoadFromSP("tblPortalInformacao_SelectByrefImagem",new object[]{refImagem});
		}
		/// <summary>
		/// This procedure differs from the one above only by name and filters on the same
		/// key-location value.
		/// </summary>
		public void SelectRowByrefPortalChaveLocalizacao(Int64 refPortalChaveLocalizacao){
			LoadFromSP("tblPortalInformacao_clist_SelectRowByrefPortalChaveLocalizacao",new object[]{refPortalChaveLocalizacao});
		}
	} //tblPortalInformacaoList
	
	#endregion
}
