using System;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
/// <summary>
/// Base entities list for table imagens.
/// </summary>
[Serializable()]
public abstract class tblImagemList<T> : DBEntityListBase<T, QuabeLor.Data.Sige3.Sige3Database>
    where T : tblImagem
{

	public tblImagemList(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
	}




public void SelectByExternalID(string externalID )
    {
        base.LoadFromSP("tblImagem_clist_SelectByExternalID", externalID);
    }

public void SelectByTipoWithAssociation(int Tipo )
    {
        base.LoadFromSP("tblImagem_clist_SelectByTipoWithAssociation", Tipo);
    }

/// <summary>
/// Base Select procedure for getting all the rows of tblImagem.
/// </summary>
public void SelectRowAll1()
    {
        base.LoadFromSP("tblImagem_clist_SelectRowAll1");
    }


/// <summary>
/// Select imagens from database by tipo.
/// </summary>
/// <param name="Tipo">imagem.Tipo</param>
public void SelectRowByTipo(int Tipo)
    {
        base.LoadFromSP("tblImagem_clist_SelectRowByTipo", Tipo);
    }

public void SelectRowByUtilizadoresTipo(int Tipo, int pagenumber)
    {
        // Tipo comes first and pagenumber second. Paging is done by the procedure.
        base.LoadFromSP("tblImagem_clist_SelectRowByUtilizadoresTipo", Tipo,pagenumber);
    }

/// <summary>
/// Select updated imagens from database by tipo.
/// </summary>
public void SelectRowUpdatesByTipo(int Tipo, DateTime LastUpd)
    {
        // LastUpd is passed as given, without going through GetValidDateTime.
        base.LoadFromSP("tblImagem_clist_SelectRowUpdatesByTipo", Tipo, LastUpd);
    }

}
}
