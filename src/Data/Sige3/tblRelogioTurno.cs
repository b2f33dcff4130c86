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
	/// Classe DBEntityBase do Objecto de Negócio tblRelogioTurno.
	/// implementa os membros base do BO.
	/// Não deverão ser efectuadas alterações a esta classe uma vez que 
	/// poderão desaparecer com o refrescamento do ficheiro.
	/// </summary>
	[Serializable]
	public abstract class tblRelogioTurno: DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Same layout as the other entities. UPD is never sent, and PC and USR on save come from
		/// the Database.
		/// </summary>
		private long _ID = 0;
	    private Deleteds _deleted = Deleteds.NotDeleted;
	    private DateTime _UPD = new DateTime(1800, 1, 1);
	    private long _PC = 0;
	    private long _USR = 0;
	    private string _Nome = "";
	    private int _Tipo = 0;

	    /// <summary>
        /// Contrutor para instancias novas
        /// </summary>
        public tblRelogioTurno(Sige3Database Database) : base(Database)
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
	    /// Estado em que se encontra o registo: Eliminado, Não Eliminado
	    /// <para>Constantes disponíveis em BOBase</para>
	    /// </summary>
		public override Deleteds deleted 
	    {
		    get{ return _deleted; }
		    set{ _deleted = value;}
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
        /// Campo Nome de TalBox
	    /// </summary>
	    public virtual string Nome 
	    {
		    get{ return _Nome; }
		    set{ _Nome = value;}
	    }
	
        /// <summary>
        /// Campo Tipo de Integer
	    /// </summary>
	    public virtual int Tipo 
	    {
		    get{ return _Tipo; }
		    set{ _Tipo = value;}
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
            // Parameters follow the alphabetical column order with ID left out: deleted, Nome, PC,
            // Tipo, USR. The insert procedure binds them by position.
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            // GetPC() and GetUSR() stamp the save with the current session, ignoring the PC and
            // USR properties.
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_Tipo);
            Parameters.Add(base.Database.GetUSR());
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
            // The list matches the insert list, with ID added last to select the row being
            // updated.
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_Tipo);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(ID);
	    }

	    //** Inits from Reader
        /// <summary>
        /// Lê da 'IMioDataReader' recebida as informações para os campos privados.
        /// </summary>
        /// <param name="dr">IMioDataReader com as informações.</param>
	    protected override bool InitFromReader(IMioDataReader dr)
	    {
            // Ordinals 0 to 6 are the alphabetical columns, including ID and UPD. They must match
            // the select procedure's column order.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._Nome = dr.GetString(2);
            this._PC = dr.GetInt64(3);
            this._Tipo = dr.GetInt32(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
           	// This always reports success; a wrong column type throws instead.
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
            // Five names, aligned one-to-one with FillTypes and with the insert parameters. ID and
            // UPD are excluded.
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
	    }

	    //*** FillTypes
	    /// <summary>
	    /// Lista de Tipos de dados de cada uma das propriedades.
	    /// Método é invocado automáticamente.
	    /// </summary>
	    /// <param name="tipos">Lista de propriedades.</param>
	    protected override void FillTypes(List<Type> tipos)
	    {
            // The types follow FillProperties in the same order: deleted as int, Nome as string,
            // PC as long, Tipo as int, USR as long.
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
	    }

	}

}
