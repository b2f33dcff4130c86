using System;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
/// <summary>
/// Base entities list for table HorarioSala.
/// </summary>
[Serializable()]
public abstract class tblHorarioSalaList<T> : DBEntityListBase<T, QuabeLor.Data.Sige3.Sige3Database>
    where T : tblHorarioSala
{

	public tblHorarioSalaList(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
	}



/// <summary>
/// These load by reference only, with no school-year filter.
/// </summary>
public void SelectByrefHorario(long refHorario)
    {
        base.LoadFromSP("tblHorarioSala_SelectByrefHorario", refHorario);
    }

public void SelectByrefSala(long refSala)
    {
        base.LoadFromSP("tblHorarioSala_SelectByrefSala", refSala);
    }

/// <summary>
/// Base Select procedure for getting all the rows of tblHorarioSala.
/// </summary>
public void SelectRowAll1()
    {
        // This takes no arguments and loads every row the procedure returns.
        base.LoadFromSP("tblHorarioSala_clist_SelectRowAll1");
    }


/// <summary>
/// Select a horario from a class by ExternalID
/// </summary>
/// <param name="ExternalID">ExternalID from a class</param>
public void SelectRowByExternalID(String ExternalID)
    {
        // The ExternalID string is the only argument.
        base.LoadFromSP("tblHorarioSala_clist_SelectRowByExternalID", ExternalID);
    }

/// <summary>
/// Select all horarios depending of an specific horario
/// </summary>
public void SelectRowByHorario(long ID)
    {
        // SelectByrefHorario and SelectRowByHorario call different procedures, so their results
        // may differ.
        base.LoadFromSP("tblHorarioSala_clist_SelectRowByHorario", ID);
    }

/// <summary>
/// Select all horarios depending of an specific class
/// </summary>
public void SelectRowBySala(long ID)
    {
        // The room ID is the only argument.
        base.LoadFromSP("tblHorarioSala_clist_SelectRowBySala", ID);
    }

}
}
