using System;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
/// <summary>
/// Base entities list for table HorarioSalaProfessor.
/// </summary>
[Serializable()]
public abstract class tblHorarioSalaProfessorList<T> : DBEntityListBase<T, QuabeLor.Data.Sige3.Sige3Database>
    where T : tblHorarioSalaProfessor
{

	public tblHorarioSalaProfessorList(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
	}



/// <summary>
/// These load by reference only, with no school-year filter.
/// </summary>
public void SelectByrefHorarioSala(long refHorarioSala)
    {
        base.LoadFromSP("tblHorarioSalaProfessor_SelectByrefHorarioSala", refHorarioSala);
    }

public void SelectByrefProfessor(long refProfessor)
    {
        base.LoadFromSP("tblHorarioSalaProfessor_SelectByrefProfessor", refProfessor);
    }

/// <summary>
/// Base Select procedure for getting all the rows of tblHorarioSalaProfessor.
/// </summary>
public void SelectRowAll1()
    {
        base.LoadFromSP("tblHorarioSalaProfessor_clist_SelectRowAll1");
    }

/// <summary>
/// Select relations between horariosala and professor
/// </summary>
/// <param name="ID">HorarioSala</param>
public void SelectRowByHorarioSala(long ID)
    {
        // The argument is a horariosala ID, not a horario ID.
        base.LoadFromSP("tblHorarioSalaProfessor_clist_SelectRowByHorarioSala", ID);
    }

/// <summary>
/// Select relations between horariosala and professor
/// </summary>
/// <param name="ID">Professor</param>
public void SelectRowByProfessor(long ID)
    {
        base.LoadFromSP("tblHorarioSalaProfessor_clist_SelectRowByProfessor", ID);
    }

/// <summary>
/// Select horariosprofessor by Sala
/// </summary>
/// <param name="ID">Sala</param>
public void SelectRowBySala(long ID)
    {
        // The room is resolved through horariosala inside the procedure, because this table has no
        // sala column.
        base.LoadFromSP("tblHorarioSalaProfessor_clist_SelectRowBySala", ID);
    }

/// <summary>
/// Select row horarioprofessor by externalID
/// </summary>
/// <param name="ExternalID">ExternalID</param>
public void SelectRowExternalID(String ExternalID)
    {
        // The ExternalID string is the only argument.
        base.LoadFromSP("tblHorarioSalaProfessor_clist_SelectRowExternalID", ExternalID);
    }

}
}
