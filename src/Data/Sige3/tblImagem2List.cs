/*
 * Loads tblImagem2 objects through DBViewBase by stored-procedure name, passing each method's
 * arguments positionally to the named procedure.
 */
using System;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
[Serializable()]
public abstract class tblImagem2List<T> : DBViewBase<T, QuabeLor.Data.Sige3.Sige3Database> where T:tblImagem2
{

	public tblImagem2List(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
	}




public void SelectByExternalID(string externalID )
    {
        base.LoadFromSP("tblImagem2_clist_SelectByExternalID", externalID);
    }

public void SelectRowAll1()
    {
        base.LoadFromSP("tblImagem2_clist_SelectRowAll1");
    }

/// <summary>
/// Tipo is sent as an int to the procedure.
/// </summary>
public void SelectRowByTipo(int Tipo )
    {
        base.LoadFromSP("tblImagem2_clist_SelectRowByTipo", Tipo);
    }




    
}
}
