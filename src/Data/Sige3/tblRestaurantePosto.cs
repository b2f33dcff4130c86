//    
// Generated 25/01/2017 15:29:58
// by:		versus 9.9.9.9	R=2000873
// Driver:	CSharp	R=2000873
//

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Classe DBEntityBase do Objecto de Negócio tblRestaurantePosto.
	/// implementa os membros base do BO.
	/// Não deverão ser efectuadas alterações a esta classe uma vez que 
	/// poderão desaparecer com o refrescamento do ficheiro.
	/// </summary>
	[Serializable]
	public abstract class tblRestaurantePosto: DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// This record links a restaurant and a workstation through two references. Each reference
		/// defaults to 0 until set or read.
		/// </summary>
		private long _ID = 0;
	    private Deleteds _deleted = Deleteds.NotDeleted;
	    private DateTime _UPD = new DateTime(1800, 1, 1);
	    private long _USR = 0;
	    private long _PC = 0;
        private long _refRestaurante = 0;
        private long _refPosto = 0;

	    /// <summary>
        /// Contrutor para instancias novas
        /// </summary>
        public tblRestaurantePosto(Sige3Database Database) : base(Database)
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
	    /// Campo refRestaurante.
	    /// </summary>
	    public virtual long refRestaurante 
	    {
		    get{ return _refRestaurante; }
		    set{ _refRestaurante = value;}
	    }
	
        /// <summary>
	    /// Campo refPosto.
	    /// </summary>
	    public virtual long refPosto 
	    {
		    get{ return _refPosto; }
		    set{ _refPosto = value;}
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
            // The order is alphabetical without ID: deleted, PC, refPosto, refRestaurante, USR.
            // Note that refPosto comes before refRestaurante here, unlike the field order.
            Parameters.Add((int)deleted);
            // PC is the session workstation from the Database, whatever the PC property holds.
            Parameters.Add(base.Database.GetPC());
            // Both references are sent as plain values, without SetReference, so a 0 reaches the
            // procedure as 0.
            Parameters.Add(_refPosto);
            Parameters.Add(_refRestaurante);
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
            // Same order as the insert list, with ID last to pick the row.
            Parameters.Add((int)deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_refPosto);
            Parameters.Add(_refRestaurante);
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
            // Reader ordinals 0 to 6 follow the alphabetical columns: deleted, ID, PC, refPosto,
            // refRestaurante, UPD, USR.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refPosto = dr.GetInt64(3);
            this._refRestaurante = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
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
            // These names align with the insert parameter positions and with FillTypes, with ID
            // and UPD omitted.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refPosto");
            propriedades.Add("refRestaurante");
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
            // The first entry is int, for deleted. The remaining four are long, for PC, refPosto,
            // refRestaurante and USR.
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
	    }

	}

}
