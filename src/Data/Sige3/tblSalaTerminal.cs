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
	/// Classe DBEntityBase do Objecto de Negócio tblSalaTerminal.
	/// implementa os membros base do BO.
	/// Não deverão ser efectuadas alterações a esta classe uma vez que 
	/// poderão desaparecer com o refrescamento do ficheiro.
	/// </summary>
	[Serializable]
	public abstract class tblSalaTerminal: DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Terminals reference a reader, a room, an Ethernet, a Can and a bio-terminal record. Each
		/// reference defaults to 0.
		/// </summary>
		private long _ID = 0;
	    private Deleteds _deleted = Deleteds.NotDeleted;
	    private DateTime _UPD = new DateTime(1800, 1, 1);
	    private long _USR = 0;
	    private long _PC = 0;
        private long _refMxReader = 0;
        private long _refSala = 0;
        private long _refEthernet = 0;
        private long _refCan = 0;
        private long _refBioTerminal = 0;

	    /// <summary>
        /// Contrutor para instancias novas
        /// </summary>
        public tblSalaTerminal(Sige3Database Database) : base(Database)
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
	    /// Campo refMxReader.
	    /// </summary>
	    public virtual long refMxReader 
	    {
		    get{ return _refMxReader; }
		    set{ _refMxReader = value;}
	    }
	
        /// <summary>
	    /// Campo refSala.
	    /// </summary>
	    public virtual long refSala 
	    {
		    get{ return _refSala; }
		    set{ _refSala = value;}
	    }
	
        /// <summary>
	    /// Campo refEthernet.
	    /// </summary>
	    public virtual long refEthernet 
	    {
		    get{ return _refEthernet; }
		    set{ _refEthernet = value;}
	    }
	
        /// <summary>
	    /// Campo refCan.
	    /// </summary>
	    public virtual long refCan 
	    {
		    get{ return _refCan; }
		    set{ _refCan = value;}
	    }
	
        /// <summary>
	    /// Campo refBioTerminal.
	    /// </summary>
	    public virtual long refBioTerminal 
	    {
		    get{ return _refBioTerminal; }
		    set{ _refBioTerminal = value;}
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
            // The order is alphabetical without ID: deleted, PC, refBioTerminal, refCan,
            // refEthernet, refMxReader, refSala, USR.
            Parameters.Add((int)deleted);
            Parameters.Add(base.Database.GetPC());
            // refBioTerminal, refCan and refEthernet are sent as plain longs. refMxReader and
            // refSala below go through SetReference, so a 0 may be sent differently for those two.
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_refCan);
            Parameters.Add(_refEthernet);
            // SetReference applies only to refMxReader and refSala, and it must be applied the
            // same way in the update.
            Parameters.Add(base.SetReference(_refMxReader));
            Parameters.Add(base.SetReference(_refSala));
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
            // This repeats the insert list, with ID last to choose the row.
            Parameters.Add((int)deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_refCan);
            Parameters.Add(_refEthernet);
            Parameters.Add(base.SetReference(_refMxReader));
            Parameters.Add(base.SetReference(_refSala));
            // USR is taken from the Database session, not from the USR property.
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
            // Ordinals 0 to 9 follow the alphabetical select order, with ID at 1 and UPD at 8.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refBioTerminal = dr.GetInt64(3);
            this._refCan = dr.GetInt64(4);
            this._refEthernet = dr.GetInt64(5);
            this._refMxReader = dr.GetInt64(6);
            this._refSala = dr.GetInt64(7);
            this._UPD = dr.GetDateTime(8);
            this._USR = dr.GetInt64(9);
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
            // Eight names, aligned with FillTypes and with the insert parameter positions. ID and
            // UPD are excluded.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refBioTerminal");
            propriedades.Add("refCan");
            propriedades.Add("refEthernet");
            propriedades.Add("refMxReader");
            propriedades.Add("refSala");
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
            // The first entry is int, for deleted. The next seven are long, for PC, the five
            // references and USR.
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
	    }

	}

}
