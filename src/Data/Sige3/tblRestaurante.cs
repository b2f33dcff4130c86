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
	/// Classe DBEntityBase do Objecto de Negócio tblRestaurante.
	/// implementa os membros base do BO.
	/// Não deverão ser efectuadas alterações a esta classe uma vez que 
	/// poderão desaparecer com o refrescamento do ficheiro.
	/// </summary>
	[Serializable]
	public abstract class tblRestaurante: DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Defaults apply until a row is read: ID 0 marks an instance not yet loaded, and UPD is
		/// 1800-01-01.
		/// </summary>
		private long _ID = 0;
	    private Deleteds _deleted = Deleteds.NotDeleted;
	    private DateTime _UPD = new DateTime(1800, 1, 1);
	    private long _USR = 0;
	    private long _PC = 0;
        private string _Nome = "";

	    /// <summary>
        /// Contrutor para instancias novas
        /// </summary>
        public tblRestaurante(Sige3Database Database) : base(Database)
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
	    /// Utilizador que efectuou a última modificação.
	    /// </summary>
	    public virtual long USR 
	    {
		    get{ return _USR; }
		    set{ _USR = value;}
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
        /// Campo Nome de TalBox
	    /// </summary>
	    public virtual string Nome 
	    {
		    get{ return _Nome; }
		    set{ _Nome = value;}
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
            // The positional order is deleted, Nome, PC, USR. It must match the insert procedure's
            // parameter order exactly.
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            // Workstation and user come from the Database session, not from the PC and USR fields.
            Parameters.Add(base.Database.GetPC());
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
            // This is the same as the insert list, with ID appended as the row key.
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(base.Database.GetPC());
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
            // Ordinals follow the alphabetical select order: deleted, ID, Nome, PC, UPD, USR. UPD
            // and ID are read but never written back.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._Nome = dr.GetString(2);
            this._PC = dr.GetInt64(3);
            this._UPD = dr.GetDateTime(4);
            this._USR = dr.GetInt64(5);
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
            // Index n here pairs with index n in FillTypes. There are four entries each, and ID
            // and UPD are left out.
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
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
            // The types map in order: deleted as int, Nome as string, PC as long, USR as long.
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
	    }

	}

}
