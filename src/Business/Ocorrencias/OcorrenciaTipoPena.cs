using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// Kind of penalty that can be applied to a person involved in an incident. Its display name is
    /// Nome.
    /// </summary>
    public class OcorrenciaTipoPena : tblOcorrenciaTipoPena
    {
    	/// <summary>
    	/// Reset to none by CanUpdate and CanDelete.
    	/// </summary>
    	public OcorrenciaTipoPena.Errors Error;

    	/// <summary>
    	/// Constroi um instância da classe OcorrenciaTipoPena
    	/// </summary>
    	/// <param name="db">Database associada</param>
    	public OcorrenciaTipoPena(Sige3Database db) : base(db)
    	{
    		// New records start as current, stamped with the current time and zero user and PC.
    		this.deleted = Deleteds.NotDeleted; this.UPD = Types.MioTime.Now; this.USR = 0; this.PC = 0;
    	}

    	/// <summary>
    	/// Devolve uma cópia da instância.
    	/// </summary>
    	/// <returns></returns>
    	public new OcorrenciaTipoPena Clone() { return (OcorrenciaTipoPena)this.MemberwiseClone(); }

    	/// <summary>
    	/// Devolve se o item igual ao item especificado.
    	/// </summary>
    	/// <param name="item">O item a comparar.</param>
    	/// <returns>True se item é igual ao item especificado, senão devolve false.</returns>
    	public bool Equals(OcorrenciaTipoPena item)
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
    	public string ErrorMsg(OcorrenciaTipoPena.Errors error)
    	{
    		OcorrenciaTipoPena.Errors err = error;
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
    		Error = OcorrenciaTipoPena.Errors.none;
    		return NoError;
    	}

    	/// <summary>
    	/// Obtém se é possível eliminar o objeto que representa a instância na Database.
    	/// </summary>
    	/// <returns>Verdadeiro se as condições para eliminar se verificam,caso contrário Falso.</returns>
    	public override bool CanDelete()
    	{
    		Error = OcorrenciaTipoPena.Errors.none;
    		return NoError;
    	}

    	/// <summary>
    	/// Obtém a instância de OcorrenciaTipoPena que contém o ID especificado.
    	/// </summary>
    	/// <param name="db">Database que contém a instânca.</param>
    	/// <param name="ID">A chave que identifica uma instância na Database.</param>
    	/// <returns></returns>
    	public static OcorrenciaTipoPena GetByID(Sige3Database db, long ID)
    	{
    		OcorrenciaTipoPena result = new OcorrenciaTipoPena(db);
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
    		return new OcorrenciaTipoPenaList(base.Database);
    	}

    	/// <summary>
    	/// Obtem o nome de apresentação do objeto instância.
    	/// </summary>
    	public override string DisplayName
    	{
    		get 
    		{
    			// Used wherever the penalty is shown in lists.
    			return Nome;
    		}
    	}

        /// <summary>
        /// Same as the public overload but always uses the application-wide database. Returns null
        /// when not found.
        /// </summary>
        internal static OcorrenciaTipoPena GetByID(long id)
        {
            OcorrenciaTipoPena o = new OcorrenciaTipoPena(Sige3AppBase.Database);
            if (o.Select(id)) return o;
            return null;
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
