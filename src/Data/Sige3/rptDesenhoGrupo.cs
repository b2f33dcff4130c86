/*
 * Maps rows of rptDesenhoGrupo, each holding a refDesenhoID and a refGrupoID, to an abstract
 * entity, and loads lists of them through stored procedures. The parameter lists, FillProperties
 * and FillTypes follow the alphabetical order of 5 columns. InitFromReader reads 7 columns, adding
 * ID and UPD. These orders follow property names, not the order in which the fields are declared.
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
    public abstract class rptDesenhoGrupo : DBEntityBase<Sige3Database>
		{
		#region Entity Structure	
			private long _ID = 0;
			private DateTime _UPD = new DateTime(1800,01,01);
			private long _USR = 0;
			private long _PC = 0;
			private long _refGrupoID = 0;
			private long _refDesenhoID = 0;
			/// <summary>
			/// Although it is declared last, deleted is the first parameter and column 0 in the
			/// reader, because those follow name order rather than field order.
			/// </summary>
			private Deleteds _deleted = Deleteds.NotDeleted;
			
			#region Construtores
			public rptDesenhoGrupo(Sige3Database Database) : base(Database)
				{
				}
			#endregion //Construtores

			#region Propriedades
			public override long ID {
				get { return _ID; }
				set { _ID = value; }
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
			
			public virtual long refGrupoID {
				get { return _refGrupoID; }
				set { _refGrupoID = value; }
				}
			
			public virtual long refDesenhoID {
				get { return _refDesenhoID; }
				set { _refDesenhoID = value; }
				}
			
				public override Deleteds deleted {
				get { return _deleted; }
					set { _deleted = value; }
				}
				
			#endregion //Propriedades

			#region CRUD
			/// <summary>
			/// Both references go through SetReference, and PC and USR come from Database rather
			/// than from the fields.
			/// </summary>
			protected override void FillParametersInsert(List<object> Parameters)
				{
				Parameters.Add(((int)deleted));
				Parameters.Add(Database.GetPC());
				Parameters.Add(SetReference(_refDesenhoID));
				Parameters.Add(SetReference(_refGrupoID));
				Parameters.Add(Database.GetUSR());
				}

			protected override void FillParametersUpdate(List<object> Parameters)
				{
				Parameters.Add(((int)deleted));
				Parameters.Add(Database.GetPC());
				Parameters.Add(SetReference(_refDesenhoID));
				Parameters.Add(SetReference(_refGrupoID));
				Parameters.Add(Database.GetUSR());
				// ID is the 6th and last update value.
				Parameters.Add(ID);
				}

			/// <summary>
			/// Ordinals are deleted 0, ID 1, PC 2, refDesenhoID 3, refGrupoID 4, UPD 5, USR 6.
			/// </summary>
			protected override bool InitFromReader(IMioDataReader dr)
				{
				_deleted = (Deleteds)dr.GetInt32(0);
				_ID = dr.GetInt64(1);
				_PC = dr.GetInt64(2);
				_refDesenhoID = dr.GetInt64(3);
				_refGrupoID = dr.GetInt64(4);
				_UPD = dr.GetDateTime(5);
				_USR = dr.GetInt64(6);
				return true;
				}
			#endregion // CRUD

			#region Auxiliares
			protected override void FillProperties(List<string> propriedades){
				propriedades.Add("deleted");
				propriedades.Add("PC");
				propriedades.Add("refDesenhoID");
				propriedades.Add("refGrupoID");
				propriedades.Add("USR");
			}

			/// <summary>
			/// deleted is int, followed by four longs for PC, refDesenhoID, refGrupoID and USR,
			/// matching FillProperties by index.
			/// </summary>
			protected override void FillTypes(List<Type> tipos){
				tipos.Add(typeof(int));
				tipos.Add(typeof(long));
				tipos.Add(typeof(long));
				tipos.Add(typeof(long));
				tipos.Add(typeof(long));
			}
			#endregion //Auxiliares
		#endregion //Entity Structure

		#region Business Methods
		#endregion
		}// public class rptDesenhoGrupo : DBEntityBase<Sige3Database>

	[Serializable]
	public abstract class rptDesenhoGrupoList<T> : DBEntityListBase<T, Sige3Database>  where T : rptDesenhoGrupo
		{
			#region Construtores
			public rptDesenhoGrupoList(Sige3Database Database) : base(Database)
				{
				}
			#endregion //Construtores

			#region SPLoads
			public void SelectByrefGrupoID(long refGrupoID)
				{
				LoadFromSP("rptDesenhoGrupo_SelectByrefGrupoID",  refGrupoID);
				}

			public void SelectByrefDesenhoID(long refDesenhoID)
				{
				LoadFromSP("rptDesenhoGrupo_SelectByrefDesenhoID",  refDesenhoID);
				}

			public void SelectRowByDesenho(long DesenhoID)
				{
				LoadFromSP("rptDesenhoGrupo_clist_SelectRowByDesenho",  DesenhoID);
				}

			/// <summary>
			/// Passes DesenhoID then grupo to the procedure, in that order.
			/// </summary>
			public void SelectRowByDesenhoGrupo(long DesenhoID, long grupo)
				{
				LoadFromSP("rptDesenhoGrupo_clist_SelectRowByDesenhoGrupo",  DesenhoID,  grupo);
				}

			public void SelectRowByGrupo(long GrupoID)
				{
				LoadFromSP("rptDesenhoGrupo_clist_SelectRowByGrupo",  GrupoID);
				}
			#endregion // SPLoads


		}//public class rptDesenhoGrupoList : DBEntityListBase<Sige3Database>
	}
