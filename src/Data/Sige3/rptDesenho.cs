/*
 * Maps rows of rptDesenho, which carry a refRelatorio reference, to an abstract entity and loads
 * lists of them through stored procedures. The insert and update parameters, FillProperties and
 * FillTypes keep one alphabetical order of 8 columns. InitFromReader reads 10 columns by ordinal
 * in the same order, with ID and UPD included, so all of them must change together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Exceptions;

namespace QuabeLor.Data.Sige3
    {
    [Serializable]
    public abstract class rptDesenho : DBEntityBase<Sige3Database>
		{
		#region Entity Structure	
			private long _ID = 0;
			private Deleteds _deleted = Deleteds.NotDeleted;
			/// <summary>
			/// Stays 1800-01-01 until InitFromReader sets it from column 8. It is not sent by
			/// insert or update.
			/// </summary>
			private DateTime _UPD = new DateTime(1800,01,01);
			private long _USR = 0;
			private long _PC = 0;
			private long _refRelatorio = 0;
			private bool _PosicaoAntes = false;
			private int _Tipo = 0;
			private long _refID = 0;
			private int _TipoLocal = 0;
			
			#region Construtores
			public rptDesenho(Sige3Database Database) : base(Database)
				{
				}
			#endregion //Construtores

			#region Propriedades
			public override long ID {
				get { return _ID; }
				set { _ID = value; }
				}
			
			public override Deleteds deleted {
				get { return _deleted; }
				set { _deleted = value; }
				}
				
			public virtual DateTime UPD {
				get { return _UPD; }
				set { _UPD = value; }
				}
			
			public virtual long USR {
				get { return _USR; }
				set { _USR = value; }
				}
			
			public virtual long PC {
				get { return _PC; }
				set { _PC = value; }
				}
			
			public virtual long refRelatorio {
				get { return _refRelatorio; }
				set { _refRelatorio = value; }
				}
			
			public virtual bool PosicaoAntes {
				get { return _PosicaoAntes; }
				set { _PosicaoAntes = value; }
				}
			
			public virtual int Tipo {
				get { return _Tipo; }
				set { _Tipo = value; }
				}
			
			public virtual long refID {
				get { return _refID; }
				set { _refID = value; }
				}
			
			public virtual int TipoLocal {
				get { return _TipoLocal; }
				set { _TipoLocal = value; }
				}
			#endregion //Propriedades

			#region CRUD
			/// <summary>
			/// Adds 8 values. PC and USR come from Database, and only refRelatorio goes through
			/// SetReference; refID is added as a raw long.
			/// </summary>
			protected override void FillParametersInsert(List<object> Parameters)
				{
				Parameters.Add(((int)deleted));
				Parameters.Add(Database.GetPC());
				Parameters.Add(_PosicaoAntes);
				Parameters.Add(_refID);
				Parameters.Add(SetReference(_refRelatorio));
				Parameters.Add(_Tipo);
				Parameters.Add(_TipoLocal);
				Parameters.Add(Database.GetUSR());
				}

			protected override void FillParametersUpdate(List<object> Parameters)
				{
				Parameters.Add(((int)deleted));
				Parameters.Add(Database.GetPC());
				Parameters.Add(_PosicaoAntes);
				Parameters.Add(_refID);
				Parameters.Add(SetReference(_refRelatorio));
				Parameters.Add(_Tipo);
				Parameters.Add(_TipoLocal);
				Parameters.Add(Database.GetUSR());
				// ID is appended after the 8 insert values, making 9 for the update procedure.
				Parameters.Add(ID);
				}

			/// <summary>
			/// Column order is deleted 0, ID 1, PC 2, PosicaoAntes 3, refID 4, refRelatorio 5, Tipo
			/// 6, TipoLocal 7, UPD 8, USR 9. Returns true whenever the reads succeed.
			/// </summary>
			protected override bool InitFromReader(IMioDataReader dr)
				{
				_deleted = (Deleteds)dr.GetInt32(0);
				_ID = dr.GetInt64(1);
				_PC = dr.GetInt64(2);
				_PosicaoAntes = dr.GetBoolean(3);
				_refID = dr.GetInt64(4);
				_refRelatorio = dr.GetInt64(5);
				_Tipo = dr.GetInt32(6);
				_TipoLocal = dr.GetInt32(7);
				_UPD = dr.GetDateTime(8);
				_USR = dr.GetInt64(9);
				return true;
				}
			#endregion // CRUD

			#region Auxiliares
			protected override void FillProperties(List<string> propriedades){
				propriedades.Add("deleted");
				propriedades.Add("PC");
				propriedades.Add("PosicaoAntes");
				propriedades.Add("refID");
				propriedades.Add("refRelatorio");
				propriedades.Add("Tipo");
				propriedades.Add("TipoLocal");
				propriedades.Add("USR");
			}

			/// <summary>
			/// Lines up with FillProperties by index: deleted int, PC long, PosicaoAntes bool,
			/// refID and refRelatorio long, Tipo and TipoLocal int, USR long.
			/// </summary>
			protected override void FillTypes(List<Type> tipos){
				tipos.Add(typeof(int));
				tipos.Add(typeof(long));
				tipos.Add(typeof(bool));
				tipos.Add(typeof(long));
				tipos.Add(typeof(long));
				tipos.Add(typeof(int));
				tipos.Add(typeof(int));
				tipos.Add(typeof(long));
			}
			#endregion //Auxiliares
		#endregion //Entity Structure

		#region Business Methods
		#endregion
		}// public class rptDesenho : DBEntityBase<Sige3Database>

	[Serializable]
	public abstract class rptDesenhoList<T> : DBEntityListBase<T, Sige3Database>  where T : rptDesenho
		{
			#region Construtores
			public rptDesenhoList(Sige3Database Database) : base(Database)
				{
				}
			#endregion //Construtores

			#region SPLoads
			public void SelectByrefRelatorio(long refRelatorio)
				{
				LoadFromSP("rptDesenho_SelectByrefRelatorio",  refRelatorio);
				}

			public void SelectRowAll1()
				{
				LoadFromSP("rptDesenho_clist_SelectRowAll1");
				}

			public void SelectRowByRelatorio(long RelatorioID)
				{
				LoadFromSP("rptDesenho_clist_SelectRowByRelatorio",  RelatorioID);
				}

			/// <summary>
			/// Sends Tipo then refID to the procedure; this is the only load in the class that
			/// takes two arguments.
			/// </summary>
			public void SelectRowByTipoRefID(int Tipo, long refID)
				{
				LoadFromSP("rptDesenho_clist_SelectRowByTipoRefID",  Tipo,  refID);
				}
			#endregion // SPLoads


		}//public class rptDesenhoList : DBEntityListBase<Sige3Database>
	}
