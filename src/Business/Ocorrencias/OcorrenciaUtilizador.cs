using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;

namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// Links a person to an incident, with the decision on that person and the penalty applied.
    /// </summary>
    public class OcorrenciaUtilizador : tblOcorrenciaUtilizador
    {
    	public OcorrenciaUtilizador.Errors Error;
    	
    	/// <summary>
    	/// Typed view of the stored integer. Any integer stored is cast, even if it has no named
    	/// enum value.
    	/// </summary>
    	public OcorrenciaDecisaoTipos Decisao
    	{
    		get{ return (OcorrenciaDecisaoTipos) base.Decisao; }
    		set{ base.Decisao = (int)value; }
    	}
        /// <summary>
        /// Raw access to the same stored value, for bindings that need an int.
        /// </summary>
        public int DecisaoAsInt
        {
            get
            {
                return base.Decisao;
            }
            set
            {
                base.Decisao = value;
            }
        }

    	public string DecisaoToStr{ get { return EnumT.ToString((OcorrenciaDecisaoTipos) base.Decisao); } }
    	
    	Utilizador _Utilizador;
    	
    	/// <summary>
    	/// Obtém o Utilizador referente ao funcionário.
    	/// </summary>
    	public Utilizador Utilizador
    	{
            get
            {
                if (_Utilizador != null) return _Utilizador;
                _Utilizador = Utilizador.GetByID(base.refUtilizador);
                return _Utilizador;
            }
            set
            {
                // Assigning refUtilizador clears _Utilizador through the override, so the cache is
                // assigned after it.
                if (value != null) this.refUtilizador = value.ID;
                _Utilizador = value;
            }
    	}
    	
    	public string UtilizadorNome
    	{
    		get
    		{
    			if(Utilizador == null) return "";
    			return Utilizador.Nome;
    		}
    	}
    	
    	/// <summary>
    	/// ID do utilizador referente ao funcionário.
    	/// </summary>
    	public override long refUtilizador
    	{
    		get { return base.refUtilizador; }
    		set{ base.refUtilizador = value; _Utilizador = null; utilizador = null;}
    	}
    	
    	OcorrenciaTipoPena _pena;
    	/// <summary>
    	/// Lazily loaded and cached. Not found gives null, which is not cached.
    	/// </summary>
    	public OcorrenciaTipoPena Pena
    	{
    		get
    		{
    			if(_pena != null) return _pena;
    			_pena = OcorrenciaTipoPena.GetByID(refTipoPena);
    			return _pena;
    		}
    	}
    	public string PenaNome
    	{
    		get
    		{
    			if(Pena == null) return "";
    			return Pena.Nome;
    		}
    	}
    	
    	/// <summary>
    	/// Changing the reference drops the cached penalty.
    	/// </summary>
    	public override long refTipoPena
    	{
    		get{ return base.refTipoPena; }
    		set{ base.refTipoPena = value; _pena = null;}
    	}
    	

    	/// <summary>
    	/// Constroi um instância da classe OcorrenciaUtilizador
    	/// </summary>
    	/// <param name="db">Database associada</param>
    	public OcorrenciaUtilizador(Sige3Database db) : base(db)
    	{
    		this.deleted = Deleteds.NotDeleted; this.UPD = MioTime.Now; this.USR = 0; this.PC = 0;
            // Every new link starts with the decision Em_instrução.
            Decisao = OcorrenciaDecisaoTipos.Em_instrução;
    	}

    	/// <summary>
    	/// Devolve uma cópia da instância.
    	/// </summary>
    	/// <returns></returns>
    	public new OcorrenciaUtilizador Clone() { return (OcorrenciaUtilizador)this.MemberwiseClone(); }

    	/// <summary>
    	/// Devolve se o item igual ao item especificado.
    	/// </summary>
    	/// <param name="item">O item a comparar.</param>
    	/// <returns>True se item é igual ao item especificado, senão devolve false.</returns>
    	public bool Equals(OcorrenciaUtilizador item)
    	{
    		if(item == null) return false;
    		// Equality is by ID only.
    		return item.ID == this.ID;
    	}

    	/// <summary>
    	/// Devolve se ocorreu um erro no preenchimento do item ao Criar/Alterar/Eliminar.
    	/// </summary>
    	public override string ErrorMsg() { return ErrorMsg(this.Error); }

    	/// <summary>
    	/// Devolve a descrição do erro a partir do código.
    	/// </summary>
    	/// <param name="error">O código do erro de Criar/Alterar/Eliminar a converter em descrição.</param>
    	/// <returns>A descrição do Erro.</returns>
    	public string ErrorMsg(OcorrenciaUtilizador.Errors error)
    	{
    		OcorrenciaUtilizador.Errors err = error;
    		switch(err)
    		{
    			default:
    				break;
    		}
    		return "";
    	}

    	/// <summary>
    	/// Indica se não ocorreu nenhum erro no preenchimento do item ao Criar/Alterar/Eliminar.
    	/// </summary>
    	public override bool NoError { get { return Error == Errors.none; } }

    	/// <summary>
    	/// Obtém se é possível alterar o objeto que representa a instância na Database.
    	/// </summary>
    	/// <returns>Verdadeiro se as condições para alterar se verificam,caso contrário Falso.</returns>
    	public override bool CanUpdate()
    	{
    		Error = OcorrenciaUtilizador.Errors.none;
    		return NoError;
    	}

    	/// <summary>
    	/// Obtém se é possível eliminar o objeto que representa a instância na Database.
    	/// </summary>
    	/// <returns>Verdadeiro se as condições para eliminar se verificam,caso contrário Falso.</returns>
    	public override bool CanDelete()
    	{
    		Error = OcorrenciaUtilizador.Errors.none;
    		return NoError;
    	}

    	/// <summary>
    	/// Obtém a instância de OcorrenciaUtilizador que contém o ID especificado.
    	/// </summary>
    	/// <param name="db">Database que contém a instânca.</param>
    	/// <param name="ID">A chave que identifica uma instância na Database.</param>
    	/// <returns></returns>
    	public static OcorrenciaUtilizador GetByID(Sige3Database db, long ID)
    	{
    		OcorrenciaUtilizador result = new OcorrenciaUtilizador(db);
    		if (!result.Select(ID)) return null;
    		return result;
    	}


    	/// <summary>
    	/// Constroi uma lista que contém a instance atual.
    	/// </summary>
    	/// <returns>A Lista instanciada.</returns>
    	public override IDBEntityListBase GetListInstance()
    	{
    		return new OcorrenciaUtilizadorList(base.Database);
    	}

    	/// <summary>
    	/// Obtem o nome de apresentação do objeto instância.
    	/// </summary>
    	public override string DisplayName
    	{
    		get 
    		{
                // Uses its own cache, Ut, separate from Utilizador. Both are cleared
                // when refUtilizador changes.
                return Ut == null ? "" : Ut.Nome;
    		}
    	}

        /// <summary>
        /// Returns 0 when the user cannot be found.
        /// </summary>
        public long Processo { get { return Ut == null ? 0 : Ut.Processo; } }

        #region Enums

	    public enum Errors
	    {
		    none,
		    NomeNull
	    }

        #endregion


        private Utilizador utilizador;

        /// <summary>
        /// Loaded once from the application-wide database. Like the Utilizador property, changing
        /// refUtilizador clears it.
        /// </summary>
        private Utilizador Ut
        {
            get
            {
                if (utilizador != null) return utilizador;
                utilizador = Utilizador.GetByID(Sige3AppBase.Database, this.refUtilizador);
                return utilizador;
            }
        }
    }
}
