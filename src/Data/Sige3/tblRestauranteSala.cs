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
	/// Classe DBEntityBase do Objecto de Negócio tblRestauranteSala.
	/// implementa os membros base do BO.
	/// Não deverão ser efectuadas alterações a esta classe uma vez que 
	/// poderão desaparecer com o refrescamento do ficheiro.
	/// </summary>
	[Serializable]
	public abstract class tblRestauranteSala: DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Color, MaxMesas and refImagem default to 0, and Sigla and TextoBotao to empty strings,
		/// until a row is read.
		/// </summary>
		private long _ID = 0;
	    private Deleteds _deleted = Deleteds.NotDeleted;
	    private DateTime _UPD = new DateTime(1800, 1, 1);
	    private long _USR = 0;
	    private long _PC = 0;
        private long _refRestaurante = 0;
        private string _TextoBotao = "";
        private int _Color = 0;
        private long _refImagem = 0;
        private int _MaxMesas = 0;
        private string _Sigla = "";

	    /// <summary>
        /// Contrutor para instancias novas
        /// </summary>
        public tblRestauranteSala(Sige3Database Database) : base(Database)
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
        /// Campo TextoBotao de TalBox
	    /// </summary>
	    public virtual string TextoBotao 
	    {
		    get{ return _TextoBotao; }
		    set{ _TextoBotao = value;}
	    }
	
        /// <summary>
        /// Campo Color de Textbox ou Numerico
	    /// </summary>
	    public virtual int Color 
	    {
		    get{ return _Color; }
		    set{ _Color = value;}
	    }
	
        /// <summary>
	    /// Campo refImagem.
	    /// </summary>
	    public virtual long refImagem 
	    {
		    get{ return _refImagem; }
		    set{ _refImagem = value;}
	    }
	
        /// <summary>
        /// Campo MaxMesas de Textbox ou Numerico
	    /// </summary>
	    public virtual int MaxMesas 
	    {
		    get{ return _MaxMesas; }
		    set{ _MaxMesas = value;}
	    }
	
        /// <summary>
        /// Campo Sigla de TalBox
	    /// </summary>
	    public virtual string Sigla 
	    {
		    get{ return _Sigla; }
		    set{ _Sigla = value;}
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
            // The positional order is alphabetical without ID: Color, deleted, MaxMesas, PC,
            // refImagem, refRestaurante, Sigla, TextoBotao, USR.
            Parameters.Add(_Color);
            Parameters.Add((int)deleted);
            Parameters.Add(_MaxMesas);
            // The workstation comes from the Database session, not from the PC property.
            Parameters.Add(base.Database.GetPC());
            // refImagem goes through SetReference, so how a 0 or unset image is sent depends on
            // the base class. refRestaurante on the next line is sent raw.
            Parameters.Add(base.SetReference(_refImagem));
            Parameters.Add(_refRestaurante);
            Parameters.Add(_Sigla);
            Parameters.Add(_TextoBotao);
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
            // Same list as the insert, with ID appended last as the key for the update.
            Parameters.Add(_Color);
            Parameters.Add((int)deleted);
            Parameters.Add(_MaxMesas);
            Parameters.Add(base.Database.GetPC());
            // This uses the same SetReference conversion as the insert, so both saves treat an
            // empty image reference alike.
            Parameters.Add(base.SetReference(_refImagem));
            Parameters.Add(_refRestaurante);
            Parameters.Add(_Sigla);
            Parameters.Add(_TextoBotao);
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
            // Ordinals 0 to 10 follow the alphabetical select order, with ID at 2 and UPD at 9.
            // They must track the procedure's column list.
            this._Color = dr.GetInt32(0);
            this._deleted = (Deleteds)dr.GetInt32(1);
            this._ID = dr.GetInt64(2);
            this._MaxMesas = dr.GetInt32(3);
            this._PC = dr.GetInt64(4);
            // refImagem is read with GetInt64 directly, so the reader must return a number here
            // even when the reference was saved through SetReference.
            this._refImagem = dr.GetInt64(5);
            this._refRestaurante = dr.GetInt64(6);
            this._Sigla = dr.GetString(7);
            this._TextoBotao = dr.GetString(8);
            this._UPD = dr.GetDateTime(9);
            this._USR = dr.GetInt64(10);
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
            // Nine names, matching FillTypes and the insert parameter positions one for one.
            propriedades.Add("Color");
            propriedades.Add("deleted");
            propriedades.Add("MaxMesas");
            propriedades.Add("PC");
            propriedades.Add("refImagem");
            propriedades.Add("refRestaurante");
            propriedades.Add("Sigla");
            propriedades.Add("TextoBotao");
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
            // The types follow in order: int for Color, deleted and MaxMesas; long for PC,
            // refImagem and refRestaurante; string for Sigla and TextoBotao; long for USR.
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
	    }

	}

}
