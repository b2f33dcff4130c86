using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;
using QuabeLor;
using QuabeLor.Strings;

namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// Records one entry made without a card, linked to a user and to the access record that
    /// produced it.
    /// </summary>
    public class OcorrenciaSemCartao : tblOcorrenciaSemCartao
    {
    	/// <summary>
    	/// Reset to none by CanUpdate and CanDelete. Nothing shown here sets any other value.
    	/// </summary>
    	public OcorrenciaSemCartao.Errors Error;
    	Utilizador _ut;
    	/// <summary>
    	/// Loaded lazily and cached. A null result is not cached, so the lookup runs again on every
    	/// read until a user is found.
    	/// </summary>
    	public Utilizador Utilizador
    	{
    		get
    		{
    			if(_ut != null) return _ut;
    			_ut = Utilizador.GetByID(refutilizador);
    			return _ut;
    		}
    	}
    	
    	public string UtilizadorNome
    	{
    		get
    		{
    			// Returns an empty string instead of null when the user cannot be found.
    			if(Utilizador == null) return "";
    			return Utilizador.Nome;
    		}
    	}
    	
    	public string UtilizadorProcesso
    	{
    		get
    		{
    			if(Utilizador == null) return "";
    			return Utilizador.Processo.ToString();
    		}
    	}
    	
    	UtilizadorAcesso _utacess;
    	
    	/// <summary>
    	/// Lazily loaded and cached in the same way as Utilizador.
    	/// </summary>
    	public UtilizadorAcesso UtilizadorAcesso
    	{
    		get
    		{
    			if(_utacess != null) return _utacess;
    			_utacess = UtilizadorAcesso.GetByID(refUtilizadorAcesso);
    			return _utacess;
    		}
    	}
    	
    	public string DataAsStr
    	{
    		get
    		{
    			// Uses an empty string as the fallback argument for the date conversion.
    			return MioConv.DateToStr(Data, "");
    		}
    	}

    	/// <summary>
    	/// Constroi um instância da classe OcorrenciaSemCartao
    	/// </summary>
    	/// <param name="db">Database associada</param>
    	public OcorrenciaSemCartao(Sige3Database db) : base(db)
    	{
    		// New records start as current, stamped with the current time and zero user and PC.
    		this.deleted = Deleteds.NotDeleted; this.UPD = MioTime.Now; this.USR = 0; this.PC = 0;
    	}

    	/// <summary>
    	/// Devolve uma cópia da instância.
    	/// </summary>
    	/// <returns></returns>
    	public new OcorrenciaSemCartao Clone() { return (OcorrenciaSemCartao)this.MemberwiseClone(); }

    	/// <summary>
    	/// Devolve se o item igual ao item especificado.
    	/// </summary>
    	/// <param name="item">O item a comparar.</param>
    	/// <returns>True se item é igual ao item especificado, senão devolve false.</returns>
    	public bool Equals(OcorrenciaSemCartao item)
    	{
    		if(item == null) return false;
    		// Equality is by ID only, so two unsaved records with the same default ID compare
    		// equal.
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
    	public string ErrorMsg(OcorrenciaSemCartao.Errors error)
    	{
    		OcorrenciaSemCartao.Errors err = error;
    		switch(err)
    		{
    			default:
    				break;
    		}
    		// Every error code currently maps to an empty description.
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
    		Error = OcorrenciaSemCartao.Errors.none;
    		return NoError;
    	}

    	/// <summary>
    	/// Obtém se é possível eliminar o objeto que representa a instância na Database.
    	/// </summary>
    	/// <returns>Verdadeiro se as condições para eliminar se verificam,caso contrário Falso.</returns>
    	public override bool CanDelete()
    	{
    		Error = OcorrenciaSemCartao.Errors.none;
    		return NoError;
    	}

    	/// <summary>
    	/// The base record is deleted first, then the linked access record. The result reflects
    	/// only the first delete.
    	/// </summary>
    	public override bool Delete()
    	{
    		bool ret = base.Delete ();
            if (this.UtilizadorAcesso != null) this.UtilizadorAcesso.Delete();
            return ret;
    	}
    	
    	/// <summary>
    	/// Obtém a instância de OcorrenciaSemCartao que contém o ID especificado.
    	/// </summary>
    	/// <param name="db">Database que contém a instânca.</param>
    	/// <param name="ID">A chave que identifica uma instância na Database.</param>
    	/// <returns></returns>
    	public static OcorrenciaSemCartao GetByID(Sige3Database db, long ID)
    	{
    		OcorrenciaSemCartao result = new OcorrenciaSemCartao(db);
    		// Returns null when no row has that ID.
    		if (!result.Select(ID)) return null;
    		return result;
    	}


    	/// <summary>
    	/// Constroi uma lista que contém a instance atual.
    	/// </summary>
    	/// <returns>A Lista instanciada.</returns>
    	public override IDBEntityListBase GetListInstance()
    	{
    		return new OcorrenciaSemCartaoList(base.Database);
    	}

    	/// <summary>
    	/// Obtem o nome de apresentação do objeto instância.
    	/// </summary>
    	public override string DisplayName
    	{
    		get 
    		{
    			return "";
    		}
    	}
        /// <summary>
        /// Allows at most one card-less entry per user per day. Only the latest stored entry is
        /// checked. A same-day match is refused before the alert counter is consulted. An older
        /// entry defers to the alert rule. ut must not be null.
        /// </summary>
        public static Result CheckValid(Utilizador ut)
        {
            OcorrenciaSemCartao l = OcorrenciaSemCartaoList.GetLast(Sige3AppBase.Database, ut.UtilizadorID);
            // Never having entered without a card is always allowed, and no alert check is made.
            if (l == null) return Result.NewOk();
            else if (MioCompare.Dates(l.Data, Sige3AppBase.Now) == 0)
                return Result.Error(MioResources.Ja_registou_o_acesso_sem_cartao_do_utilizador_hoje);
            else if (OcorrenciaAlerta.CheckValid(ut)) return Result.NewOk();
            else return Result.Error(MioResources.O_utilizador_nao_pode_ter_acesso_sem_cartao);
        }

        /// <summary>
        /// Returns false without writing anything when either argument is null. The alert is
        /// registered before the entry is inserted, so a failed insert still leaves the alert
        /// updated.
        /// </summary>
        public static bool Registar(Utilizador ut, UtilizadorAcesso ua)
        {
            if (ut == null || ua == null) return false;
            OcorrenciaAlerta.Registar(ut, ua);
            OcorrenciaSemCartao s = new OcorrenciaSemCartao(Sige3AppBase.Database);
            s.refUtilizadorAcesso = ua.UtilizadorAcessoID;
            s.refutilizador = ut.UtilizadorID;
            // The entry takes its date from the access record, not from the current time.
            s.Data = ua.Data;
            // Success means Insert returned a positive value.
            return s.Insert() > 0;
        }
        #region Enums

	    public enum Errors
	    {
		    none,
		    NomeNull
	    }

        #endregion
    }
}
