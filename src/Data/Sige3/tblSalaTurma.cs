//    
// Generated 15/06/2018 09:58:10
// by:		versus 9.9.9.9	R=2000873
// Driver:	CSharp	R=2609
//

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Classe DBEntityBase do Objecto de Negócio tblSalaTurma.
	/// implementa os membros base do BO.
	/// Não deverão ser efectuadas alterações a esta classe uma vez que 
	/// poderão desaparecer com o refrescamento do ficheiro.
	/// </summary>
	[Serializable]
	public abstract class tblSalaTurma: DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Links a class to a room with a start time and an end time. HoraI and HoraF default to
		/// 1800-01-01.
		/// </summary>
		private long _ID = 0;
        private long _refTurma = 0;
        private long _refSala = 0;
	    private Deleteds _deleted = Deleteds.NotDeleted;
	    private DateTime _UPD = new DateTime(1800, 1, 1);
	    private long _USR = 0;
	    private long _PC = 0;
	    /// <summary>
	    /// HoraI and HoraF are full DateTime values. Nothing here checks that HoraI comes before
	    /// HoraF.
	    /// </summary>
	    private DateTime _HoraI = new DateTime(1800,1,1);
	    private DateTime _HoraF = new DateTime(1800,1,1);

	    /// <summary>
        /// Contrutor para instancias novas
        /// </summary>
        public tblSalaTurma(Sige3Database Database) : base(Database)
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
	    /// Campo refTurma.
	    /// </summary>
	    public virtual long refTurma 
	    {
		    get{ return _refTurma; }
		    set{ _refTurma = value;}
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
	    /// Campo HoraI.
	    /// </summary>
	    public virtual DateTime HoraI 
	    {
		    get{ return _HoraI; }
		    set{ _HoraI = value;}
	    }
	
        /// <summary>
	    /// Campo HoraF.
	    /// </summary>
	    public virtual DateTime HoraF 
	    {
		    get{ return _HoraF; }
		    set{ _HoraF = value;}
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
            // The positional order is alphabetical without ID: deleted, HoraF, HoraI, PC, refSala,
            // refTurma, USR. HoraF is sent before HoraI.
            Parameters.Add((int)deleted);
            // Both times pass through GetValidDateTime, so the 1800-01-01 default is handled by
            // the base class.
            Parameters.Add(base.GetValidDateTime(_HoraF));
            Parameters.Add(base.GetValidDateTime(_HoraI));
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_refSala);
            Parameters.Add(_refTurma);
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
            // Same order as the insert list, with ID appended as the row key.
            Parameters.Add((int)deleted);
            Parameters.Add(base.GetValidDateTime(_HoraF));
            Parameters.Add(base.GetValidDateTime(_HoraI));
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_refSala);
            Parameters.Add(_refTurma);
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
            // Ordinals follow the alphabetical select: deleted 0, HoraF 1, HoraI 2, ID 3, PC 4,
            // refSala 5, refTurma 6, UPD 7, USR 8.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._HoraF = dr.GetDateTime(1);
            this._HoraI = dr.GetDateTime(2);
            this._ID = dr.GetInt64(3);
            this._PC = dr.GetInt64(4);
            this._refSala = dr.GetInt64(5);
            this._refTurma = dr.GetInt64(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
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
            // Seven names, matching FillTypes and the insert parameter order one for one.
            propriedades.Add("deleted");
            propriedades.Add("HoraF");
            propriedades.Add("HoraI");
            propriedades.Add("PC");
            propriedades.Add("refSala");
            propriedades.Add("refTurma");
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
            // The types map in order: int for deleted, DateTime for HoraF and HoraI, then long for
            // PC, refSala, refTurma and USR.
            tipos.Add(typeof(int));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
	    }

	}

}
