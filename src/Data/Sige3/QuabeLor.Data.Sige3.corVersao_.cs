/*
 * Maps a corVersao row of the Sige3 database, with version and revision strings, a date and an
 * EmActualizacao flag, to an entity and back. Its list type adds nothing beyond construction.
 * Writes send seven values in alphabetical property order, with PC and USR taken from the database
 * object. Reads take the same names alphabetically from columns 0 to 7 and ID from the final
 * column.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {
	[Serializable()]
	public abstract class corVersao: DBEntityBase<Sige3Database> {
		
		private Int64 _ID= 0;
		private string _Versao= "";
		private string _Revisao= "";
		private DateTime _Data= new DateTime(1800,1,1);
		private Boolean _EmActualizacao= false;
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _USR= 0;
		private Int64 _PC= 0;
		private Deleteds _deleted= QuabeLor.Data.Deleteds.NotDeleted;
		
		public corVersao(Sige3Database Database): base(Database){}

		public override Int64 ID {
			get{ return _ID; }
			set{ _ID= value; }
		}
		
		/// <summary>
		/// VersaoID reads and writes the same _ID field as ID, so setting either one changes both.
		/// </summary>
		public Int64 VersaoID {
			get{ return _ID; }
			set{ _ID= value; }
		}
		
		public virtual string Versao {
			get{ return _Versao; }
			set{ _Versao= value; }
		}
		
		public virtual string Revisao {
			get{ return _Revisao; }
			set{ _Revisao= value; }
		}
		
		public virtual DateTime Data {
			get{ return _Data; }
			set{ _Data= value; }
		}
		
		public virtual Boolean EmActualizacao {
			get{ return _EmActualizacao; }
			set{ _EmActualizacao= value; }
		}
		
		public virtual DateTime UPD {
			get{ return _UPD; }
			set{ _UPD= value; }
		}
		
		public virtual Int64 USR {
			get{ return _USR; }
			set{ _USR= value; }
		}
		
		public virtual Int64 PC {
			get{ return _PC; }
			set{ _PC= value; }
		}
		
		public override Deleteds deleted {
			get{ return _deleted; }
			set{ _deleted= value; }
		}


		#region DBOBject Implements Methods

		/// <summary>
		/// Data is passed through GetValidDateTime before being added, unlike the other values. The
		/// seven values are in alphabetical order and match FillProperties and FillTypes.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((Int32) deleted);
			Parameters.Add(_EmActualizacao);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_Revisao);
			Parameters.Add(base.Database.GetUSR());
			Parameters.Add(_Versao);
		}
		
		/// <summary>
		/// Sends the insert values, then ID as the eighth and last parameter.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((Int32) deleted);
			Parameters.Add(_EmActualizacao);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_Revisao);
			Parameters.Add(base.Database.GetUSR());
			Parameters.Add(_Versao);
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads columns 0 to 7 in alphabetical name order and takes ID from column 8. In the other
		/// entities here, ID sits at its alphabetical position instead.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr){
			_Data= dr.GetDateTime(0);
			_deleted= (QuabeLor.Data.Deleteds)dr.GetInt32(1);
			_EmActualizacao= dr.GetBoolean(2);
			_PC= dr.GetInt64(3);
			_Revisao= dr.GetString(4);
			_UPD= dr.GetDateTime(5);
			_USR= dr.GetInt64(6);
			_Versao= dr.GetString(7);
			_ID= dr.GetInt64(8);
			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("EmActualizacao");
			propriedades.Add("PC");
			propriedades.Add("Revisao");
			propriedades.Add("USR");
			propriedades.Add("Versao");
		}

		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
		}
		#endregion
	} // corVersao

	/// <summary>
	/// Only the constructor is declared, so loading uses whatever DBEntityListBase provides.
	/// </summary>
	[Serializable]
	public abstract class corVersaoList<T>: DBEntityListBase<T, Sige3Database> where T: corVersao {
		public corVersaoList(Sige3Database Database): base(Database){}
	} // corVersaoList<T>
} // QuabeLor.Data.Sige3
