/*
 * Maps one row of the rptCampo table to an abstract entity, and loads lists of such rows through
 * stored procedures. The entity keeps each column in a private field. It writes the fields into
 * insert and update parameter lists and reads them back by column ordinal in InitFromReader.
 * FillProperties and FillTypes describe the same parameters by name and type, so all these methods
 * share one alphabetical order by property name. A new column has to go in at the same position in
 * every one of them. The generic list class only names a stored procedure and its arguments and
 * hands them to LoadFromSP.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Exceptions;

namespace QuabeLor.Data.Sige3
    {
    /// <summary>
    /// The class is abstract, so an instance comes from a derived type that passes the
    /// Sige3Database to this constructor.
    /// </summary>
    [Serializable]
    public abstract class rptCampo : DBEntityBase<Sige3Database>
		{
		#region Entity Structure	
			private long _ID = 0;
			private Deleteds _deleted = Deleteds.NotDeleted;
			/// <summary>
			/// Holds 1800-01-01 until InitFromReader sets it from column 17. UPD is never added to
			/// the insert or update parameters, so setting it in code does not reach the database
			/// through these methods.
			/// </summary>
			private DateTime _UPD = new DateTime(1800,01,01);
			/// <summary>
			/// _USR and _PC are filled only from the reader. On insert and update, the values sent
			/// come from Database.GetUSR() and Database.GetPC(), not from these fields.
			/// </summary>
			private long _USR = 0;
			private long _PC = 0;
			private int _PosicaoX = 0;
			private int _Tamanho = 0;
			private string _Designacao = "";
			private int _IndexQuery = 0;
			private int _Ordem = 0;
			private long _refFont = 0;
			private long _refGrupo = 0;
			private bool _MostraDesignacao = false;
			private long _refFontLinha = 0;
			private bool _Chave = false;
			private bool _Visivel = false;
			private string _NomeQuery = "";
			private string _Format = "";
			private bool _Acumulado = false;
			private string _CampoExtra = "";
			
			#region Construtores
			public rptCampo(Sige3Database Database) : base(Database)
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
			
			public virtual int PosicaoX {
				get { return _PosicaoX; }
				set { _PosicaoX = value; }
				}
			
			public virtual int Tamanho {
				get { return _Tamanho; }
				set { _Tamanho = value; }
				}
			
			public virtual string Designacao {
				get { return _Designacao; }
				set { _Designacao = value; }
				}
			
			public virtual int IndexQuery {
				get { return _IndexQuery; }
				set { _IndexQuery = value; }
				}
			
			public virtual int Ordem {
				get { return _Ordem; }
				set { _Ordem = value; }
				}
			
			public virtual long refFont {
				get { return _refFont; }
				set { _refFont = value; }
				}
			
			public virtual long refGrupo {
				get { return _refGrupo; }
				set { _refGrupo = value; }
				}
			
			public virtual bool MostraDesignacao {
				get { return _MostraDesignacao; }
				set { _MostraDesignacao = value; }
				}
			
			public virtual long refFontLinha {
				get { return _refFontLinha; }
				set { _refFontLinha = value; }
				}
			
			public virtual bool Chave {
				get { return _Chave; }
				set { _Chave = value; }
				}
			
			public virtual bool Visivel {
				get { return _Visivel; }
				set { _Visivel = value; }
				}
			
			public virtual string NomeQuery {
				get { return _NomeQuery; }
				set { _NomeQuery = value; }
				}
			
			public virtual string Format {
				get { return _Format; }
				set { _Format = value; }
				}
			
			public virtual bool Acumulado {
				get { return _Acumulado; }
				set { _Acumulado = value; }
				}
			
			public virtual string CampoExtra {
				get { return _CampoExtra; }
				set { _CampoExtra = value; }
				}
			#endregion //Propriedades

			#region CRUD
			/// <summary>
			/// Adds 18 values in alphabetical property order, matching FillProperties and FillTypes
			/// entry by entry. deleted is sent as its int value, which is why FillTypes lists int
			/// at that position.
			/// </summary>
			protected override void FillParametersInsert(List<object> Parameters)
				{
				Parameters.Add(_Acumulado);
				Parameters.Add(_CampoExtra);
				Parameters.Add(_Chave);
				Parameters.Add(((int)deleted));
				Parameters.Add(_Designacao);
				Parameters.Add(_Format);
				Parameters.Add(_IndexQuery);
				Parameters.Add(_MostraDesignacao);
				Parameters.Add(_NomeQuery);
				Parameters.Add(_Ordem);
				Parameters.Add(Database.GetPC());
				Parameters.Add(_PosicaoX);
				// refFont and refGrupo pass through SetReference, while refFontLinha at the next
				// position is added as its raw long value.
				Parameters.Add(SetReference(_refFont));
				Parameters.Add(_refFontLinha);
				Parameters.Add(SetReference(_refGrupo));
				Parameters.Add(_Tamanho);
				Parameters.Add(Database.GetUSR());
				Parameters.Add(_Visivel);
				}

			/// <summary>
			/// Sends the same 18 values as the insert list, in the same order, then ID as a 19th
			/// value, so the update procedure receives the row key last.
			/// </summary>
			protected override void FillParametersUpdate(List<object> Parameters)
				{
				Parameters.Add(_Acumulado);
				Parameters.Add(_CampoExtra);
				Parameters.Add(_Chave);
				Parameters.Add(((int)deleted));
				Parameters.Add(_Designacao);
				Parameters.Add(_Format);
				Parameters.Add(_IndexQuery);
				Parameters.Add(_MostraDesignacao);
				Parameters.Add(_NomeQuery);
				Parameters.Add(_Ordem);
				Parameters.Add(Database.GetPC());
				Parameters.Add(_PosicaoX);
				Parameters.Add(SetReference(_refFont));
				Parameters.Add(_refFontLinha);
				Parameters.Add(SetReference(_refGrupo));
				Parameters.Add(_Tamanho);
				Parameters.Add(Database.GetUSR());
				Parameters.Add(_Visivel);
				Parameters.Add(ID);
				}

			/// <summary>
			/// Reads 20 columns by fixed ordinal: the 18 parameter columns plus ID at 6 and UPD at
			/// 17, all in alphabetical order. The select procedures must return columns in exactly
			/// this order; for example, Designacao is read from column 4 and Format from column 5.
			/// Returns true whenever the reads succeed.
			/// </summary>
			protected override bool InitFromReader(IMioDataReader dr)
				{
				_Acumulado = dr.GetBoolean(0);
				_CampoExtra = dr.GetString(1);
				_Chave = dr.GetBoolean(2);
				// The stored int is cast straight to Deleteds, the reverse of the (int)deleted
				// cast used in the parameter lists.
				_deleted = (Deleteds)dr.GetInt32(3);
				_Designacao = dr.GetString(4);
				_Format = dr.GetString(5);
				_ID = dr.GetInt64(6);
				_IndexQuery = dr.GetInt32(7);
				_MostraDesignacao = dr.GetBoolean(8);
				_NomeQuery = dr.GetString(9);
				_Ordem = dr.GetInt32(10);
				_PC = dr.GetInt64(11);
				_PosicaoX = dr.GetInt32(12);
				_refFont = dr.GetInt64(13);
				_refFontLinha = dr.GetInt64(14);
				_refGrupo = dr.GetInt64(15);
				_Tamanho = dr.GetInt32(16);
				_UPD = dr.GetDateTime(17);
				_USR = dr.GetInt64(18);
				_Visivel = dr.GetBoolean(19);
				return true;
				}
			#endregion // CRUD

			#region Auxiliares
			/// <summary>
			/// Lists the 18 parameter names in the order FillParametersInsert uses. ID and UPD are
			/// left out, just as they are left out of the insert values.
			/// </summary>
			protected override void FillProperties(List<string> propriedades){
				propriedades.Add("Acumulado");
				propriedades.Add("CampoExtra");
				propriedades.Add("Chave");
				propriedades.Add("deleted");
				propriedades.Add("Designacao");
				propriedades.Add("Format");
				propriedades.Add("IndexQuery");
				propriedades.Add("MostraDesignacao");
				propriedades.Add("NomeQuery");
				propriedades.Add("Ordem");
				propriedades.Add("PC");
				propriedades.Add("PosicaoX");
				propriedades.Add("refFont");
				propriedades.Add("refFontLinha");
				propriedades.Add("refGrupo");
				propriedades.Add("Tamanho");
				propriedades.Add("USR");
				propriedades.Add("Visivel");
			}

			/// <summary>
			/// Lines up with FillProperties by index: entry 0 (Acumulado) is bool, entry 3
			/// (deleted) is int because the enum is sent as int, entry 10 (PC) is long, and entry
			/// 17 (Visivel) is bool.
			/// </summary>
			protected override void FillTypes(List<Type> tipos){
				tipos.Add(typeof(bool));
				tipos.Add(typeof(string));
				tipos.Add(typeof(bool));
				tipos.Add(typeof(int));
				tipos.Add(typeof(string));
				tipos.Add(typeof(string));
				tipos.Add(typeof(int));
				tipos.Add(typeof(bool));
				tipos.Add(typeof(string));
				tipos.Add(typeof(int));
				tipos.Add(typeof(long));
				tipos.Add(typeof(int));
				tipos.Add(typeof(long));
				tipos.Add(typeof(long));
				tipos.Add(typeof(long));
				tipos.Add(typeof(int));
				tipos.Add(typeof(long));
				tipos.Add(typeof(bool));
			}
			#endregion //Auxiliares
		#endregion //Entity Structure

		#region Business Methods
		#endregion
		}// public class rptCampo : DBEntityBase<Sige3Database>

	/// <summary>
	/// A typed collection of rptCampo rows. Each Select method fills it through one stored
	/// procedure, passing its arguments in the order given.
	/// </summary>
	[Serializable]
	public abstract class rptCampoList<T> : DBEntityListBase<T, Sige3Database>  where T : rptCampo
		{
			#region Construtores
			public rptCampoList(Sige3Database Database) : base(Database)
				{
				}
			#endregion //Construtores

			#region SPLoads
			/// <summary>
			/// SelectByrefFont and SelectByrefGrupo call the rptCampo_SelectBy procedures, while
			/// the SelectRow methods below call the rptCampo_clist_ procedures.
			/// </summary>
			public void SelectByrefFont(long refFont)
				{
				LoadFromSP("rptCampo_SelectByrefFont",  refFont);
				}

			public void SelectByrefGrupo(long refGrupo)
				{
				LoadFromSP("rptCampo_SelectByrefGrupo",  refGrupo);
				}

			/// <summary>
			/// Passes no argument besides the procedure name.
			/// </summary>
			public void SelectRowAll1()
				{
				LoadFromSP("rptCampo_clist_SelectRowAll1");
				}

			public void SelectRowByFont(long FonteID)
				{
				LoadFromSP("rptCampo_clist_SelectRowByFont",  FonteID);
				}

			public void SelectRowByGrupo(long GrupoID)
				{
				LoadFromSP("rptCampo_clist_SelectRowByGrupo",  GrupoID);
				}
			#endregion // SPLoads


		}//public class rptCampoList : DBEntityListBase<Sige3Database>
	}
