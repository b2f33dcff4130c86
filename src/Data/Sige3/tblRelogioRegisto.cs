//    
// Generated 25/01/2017 15:29:58
// by:		versus 9.9.9.9	R=2000873
// Driver:	CSharp	R=2000873
//

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Classe DBEntityBase do Objecto de Negócio tblRelogioRegisto.
	/// implementa os membros base do BO.
	/// Não deverão ser efectuadas alterações a esta classe uma vez que 
	/// poderão desaparecer com o refrescamento do ficheiro.
	/// </summary>
	[Serializable]
	public abstract class tblRelogioRegisto: DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Fields hold their defaults until InitFromReader fills them from a row. A new instance
		/// therefore starts with ID 0, empty strings, false flags and the date 1800-01-01.
		/// </summary>
		private long _ID = 0;
	    /// <summary>
	    /// UPD is never sent in the insert or update parameters. It only changes when a row is read
	    /// back, so setting it locally has no effect on the database.
	    /// </summary>
	    private DateTime _UPD = new DateTime(1800, 1, 1);
	    /// <summary>
	    /// PC and USR are read from the row, but saves send Database.GetPC() and Database.GetUSR()
	    /// instead. Values set on these properties are never written.
	    /// </summary>
	    private long _PC = 0;
	    private long _USR = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
	    /// <summary>
	    /// Data starts at 1800-01-01 and goes through GetValidDateTime before it is sent.
	    /// </summary>
	    private DateTime _Data = new DateTime(1800,1,1);
	    private int _InOut = 0;
	    private long _refPontoAcesso = 0;
	    private int _Tipo = 0;
	    private long _refRelogioMotivo = 0;
	    private string _Obs = "";
	    private long _refUtilizador = 0;
	    private string _Operador = "";
	    private bool _Valido = false;
	    private bool _ContaHorario = false;
	    private string _Evento = "";

	    /// <summary>
        /// Contrutor para instancias novas
        /// </summary>
        public tblRelogioRegisto(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// ID da instancia.
        /// </summary>
        public override long ID
        {
            get{ return _ID; }
            set{ _ID = value;}
        }

	    /// <summary>
	    /// Data da última modificação.
	    /// </summary>
	    public virtual DateTime UPD 
	    {
		    get{ return _UPD; }
		    set{ _UPD = value;}
	    }
	
	    /// <summary>
	    /// Posto de trabalho onde foi efectuada a última modificação.
	    /// </summary>
	    public virtual long PC 
	    {
		    get{ return _PC; }
		    set{ _PC = value;}
	    }
	
	    /// <summary>
	    /// Utilizador que efectuou a última modificação.
	    /// </summary>
	    public virtual long USR 
	    {
		    get{ return _USR; }
		    set{ _USR = value;}
	    }

	    /// <summary>
	    /// Estado em que se encontra o registo: Eliminado, Não Eliminado
	    /// <para>Constantes disponíveis em BOBase</para>
	    /// </summary>
		public override Deleteds deleted 
	    {
		    get{ return _deleted; }
		    set{ _deleted = value;}
	    }

        /// <summary>
	    /// Campo Data.
	    /// </summary>
	    public virtual DateTime Data 
	    {
		    get{ return _Data; }
		    set{ _Data = value;}
	    }
	
        /// <summary>
	    /// Campo InOut.
	    /// </summary>
	    public virtual int InOut 
	    {
		    get{ return _InOut; }
		    set{ _InOut = value;}
	    }
	
        /// <summary>
	    /// Campo refPontoAcesso.
	    /// </summary>
	    public virtual long refPontoAcesso 
	    {
		    get{ return _refPontoAcesso; }
		    set{ _refPontoAcesso = value;}
	    }
	
        /// <summary>
	    /// Campo Tipo.
	    /// </summary>
	    public virtual int Tipo 
	    {
		    get{ return _Tipo; }
		    set{ _Tipo = value;}
	    }
	
        /// <summary>
	    /// Campo refRelogioMotivo.
	    /// </summary>
	    public virtual long refRelogioMotivo 
	    {
		    get{ return _refRelogioMotivo; }
		    set{ _refRelogioMotivo = value;}
	    }
	
        /// <summary>
	    /// Campo Obs.
	    /// </summary>
	    public virtual string Obs 
	    {
		    get{ return _Obs; }
		    set{ _Obs = value;}
	    }
	
        /// <summary>
	    /// Campo refUtilizador.
	    /// </summary>
	    public virtual long refUtilizador 
	    {
		    get{ return _refUtilizador; }
		    set{ _refUtilizador = value;}
	    }
	
        /// <summary>
        /// Campo Operador de TexsBox
	    /// </summary>
	    public virtual string Operador 
	    {
		    get{ return _Operador; }
		    set{ _Operador = value;}
	    }
	
        /// <summary>
	    /// Campo Valido.
	    /// </summary>
	    public virtual bool Valido 
	    {
		    get{ return _Valido; }
		    set{ _Valido = value;}
	    }
	
        /// <summary>
	    /// Campo ContaHorario.
	    /// </summary>
	    public virtual bool ContaHorario 
	    {
		    get{ return _ContaHorario; }
		    set{ _ContaHorario = value;}
	    }

	    /// <summary>
	    /// Campo Evento de MultiLinha
	    /// </summary>
	    public virtual string Evento 
	    {
		    get{ return _Evento; }
		    set{ _Evento = value;}
	    }

        //** FillParameters Insert
	    /// <summary>
	    /// Preenche list(array) de parametros para o Insert.
	    /// Método é invocado automáticamente de forma a ser possivel preencher a informação de
	    /// quais os parametros que devem ser usados no SP de INSERT.
	    /// <see cref="DBEntityBase.DoInsert()" />
	    /// </summary>
	    /// <param name="Parameters">Lista de parametros.</param>
	    protected override void FillParametersInsert(List<object> Parameters)
	    {
            // Values are added by position, not by name, in the order the insert procedure
            // expects: alphabetical by column name, with ID left out. Reordering, adding or
            // removing a line shifts every later parameter.
            Parameters.Add(_ContaHorario);
            // Data is passed through GetValidDateTime rather than sent raw, so the 1800-01-01
            // default is handled by the base class before it reaches the procedure.
            Parameters.Add(base.GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Evento);
            Parameters.Add(_InOut);
            Parameters.Add(_Obs);
            Parameters.Add(_Operador);
            // The workstation comes from the open Database, not from _PC. Every insert is stamped
            // with the current workstation whatever PC holds.
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_refPontoAcesso);
            Parameters.Add(_refRelogioMotivo);
            Parameters.Add(_refUtilizador);
            Parameters.Add(_Tipo);
            // The user likewise comes from the Database, not from _USR.
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(_Valido);
	    }

	    //** FillParameters Update
	    /// <summary>
	    /// Preenche list(array) de parametros para o Update.
	    /// Método é invocado automáticamente de forma a ser possivel preencher a informação de
	    /// quais os parametros que devem ser usados no SP de UPDATE.
	    /// <see cref="DBEntityBase.DoUpdate()" />
	    /// </summary>
	    /// <param name="Parameters">Lista de parametros.</param>
	    protected override void FillParametersUpdate(List<object> Parameters)
	    {
            // Keep the same order as FillParametersInsert. The update procedure takes the same
            // list followed by ID.
            Parameters.Add(_ContaHorario);
            Parameters.Add(base.GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Evento);
            Parameters.Add(_InOut);
            Parameters.Add(_Obs);
            Parameters.Add(_Operador);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_refPontoAcesso);
            Parameters.Add(_refRelogioMotivo);
            Parameters.Add(_refUtilizador);
            Parameters.Add(_Tipo);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(_Valido);
            // ID goes last and identifies the row to change. An ID of 0 from a never-read instance
            // matches no saved row.
            Parameters.Add(ID);
	    }

	    //** Inits from Reader
        /// <summary>
        /// Lê da 'IMioDataReader' recebida as informações para os campos privados.
        /// </summary>
        /// <param name="dr">IMioDataReader com as informações.</param>
	    protected override bool InitFromReader(IMioDataReader dr)
	    {
            // Column ordinals are fixed and follow the alphabetical order the procedures return,
            // including ID, UPD and the tracking columns. A change in the procedure's select list
            // must be mirrored here index by index.
            this._ContaHorario = dr.GetBoolean(0);
            this._Data = dr.GetDateTime(1);
            // The stored integer is cast straight to Deleteds without a range check.
            this._deleted = (Deleteds)dr.GetInt32(2);
            // GetString is called without a null check, so a NULL column in the row is not turned
            // into an empty string here.
            this._Evento = dr.GetString(3);
            this._ID = dr.GetInt64(4);
            this._InOut = dr.GetInt32(5);
            this._Obs = dr.GetString(6);
            this._Operador = dr.GetString(7);
            this._PC = dr.GetInt64(8);
            this._refPontoAcesso = dr.GetInt64(9);
            this._refRelogioMotivo = dr.GetInt64(10);
            this._refUtilizador = dr.GetInt64(11);
            this._Tipo = dr.GetInt32(12);
            this._UPD = dr.GetDateTime(13);
            this._USR = dr.GetInt64(14);
            this._Valido = dr.GetBoolean(15);
           	// This always returns true; any failure shows up as an exception from the reader
           	// instead.
           	return true;
	    }

	    //*** FillProperties
	    /// <summary>
	    /// Lista de Propriedades do DB neste BO
	    /// Método é invocado automaticamente.
	    /// </summary>
	    /// <param name="propriedades">Lista de propriedades.</param>
	    protected override void FillProperties(List<String> propriedades)
	    {
            // Entry n of this list pairs with entry n of FillTypes and with parameter n of the
            // insert list. ID and UPD are absent from all three.
            propriedades.Add("ContaHorario");
            propriedades.Add("Data");
            // deleted is listed under its property name but typed as int in FillTypes, matching
            // the cast used in the parameters.
            propriedades.Add("deleted");
            propriedades.Add("Evento");
            propriedades.Add("InOut");
            propriedades.Add("Obs");
            propriedades.Add("Operador");
            propriedades.Add("PC");
            propriedades.Add("refPontoAcesso");
            propriedades.Add("refRelogioMotivo");
            propriedades.Add("refUtilizador");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
            propriedades.Add("Valido");
	    }

	    //*** FillTypes
	    /// <summary>
	    /// Lista de Tipos de dados de cada uma das propriedades.
	    /// Método é invocado automáticamente.
	    /// </summary>
	    /// <param name="tipos">Lista de propriedades.</param>
	    protected override void FillTypes(List<Type> tipos)
	    {
            // Fourteen types, one per name in FillProperties and in the same order. For example,
            // the 8th entry is long for PC and the 12th is int for Tipo.
            tipos.Add(typeof(bool));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
	    }

	}

}
