using System;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
/// <summary>
/// Base entities list for table Horario.
/// </summary>
[Serializable()]
public abstract class tblHorarioList<T> : DBEntityListBase<T, QuabeLor.Data.Sige3.Sige3Database>
    where T : tblHorario
{

	/// <summary>
	/// The list loaders fill this collection from stored procedures. Arguments are passed
	/// positionally in the order the procedure declares them.
	/// </summary>
	public tblHorarioList(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
	}




/// <summary>
/// The SelectBy methods take only the reference ID, with no school-year filter, so they can return
/// rows from every anolectivo.
/// </summary>
public void SelectByrefTurma(long refTurma)
    {
        base.LoadFromSP("tblHorario_SelectByrefTurma", refTurma);
    }

public void SelectByrefUtilizador(long refUtilizador)
    {
        base.LoadFromSP("tblHorario_SelectByrefUtilizador", refUtilizador);
    }

public void SelectByrefDisciplina(long refDisciplina)
    {
        base.LoadFromSP("tblHorario_SelectByrefDisciplina", refDisciplina);
    }



/// <summary>
/// Select all horario with an externalID string
/// </summary>
public void SelectAllWithExternalID(long anolectivo)
    {
        base.LoadFromSP("tblHorario_clist_SelectAllWithExternalID", anolectivo);
    }

/// <summary>
/// Select all horario without an externalID string
/// </summary>
public void SelectAllWithoutExternalID(long anolectivo)
    {
        base.LoadFromSP("tblHorario_clist_SelectAllWithoutExternalID", anolectivo);
    }

/// <summary>
/// Select all distinct turmas and utilizadores from tblHorarios.
/// </summary>
public void SelectDistinctTurmaUtilizador(long anolectivo)
    {
        base.LoadFromSP("tblHorario_clist_SelectDistinctTurmaUtilizador", anolectivo);
    }


/// <summary>
/// Base Select procedure for getting all the rows of tblHorario.
/// </summary>
public void SelectRowAll1(long anolectivo)
    {
        base.LoadFromSP("tblHorario_clist_SelectRowAll1", anolectivo);
    }

    
/// <summary>
/// Select horarios by E360ID
/// </summary>
public void SelectRowByE360ID(String E360ID, long anolectivo)
    {
        // E360ID comes before anolectivo. The procedure expects this order.
        base.LoadFromSP("tblHorario_clist_SelectRowByE360ID", E360ID , anolectivo);
    }

/// <summary>
/// Select one row by ExternalID
/// </summary>
/// <param name="ExternalID"></param>
/// <param name="anolectivo"></param>
public void SelectRowByExternalID(String ExternalID, long anolectivo)
    {
        base.LoadFromSP("tblHorario_clist_SelectRowByExternalID", ExternalID , anolectivo);
    }

/// <summary>
/// Select all horarios dependes of an specific professor
/// </summary>
public void SelectRowByProfessor(long ProfID, long anolectivo)
    {
        // The professor ID is the first argument and the school year is the second.
        base.LoadFromSP("tblHorario_clist_SelectRowByProfessor", ProfID , anolectivo);
    }

/// <summary>
/// Select all horarios dependes of an especific sala
/// </summary>
public void SelectRowBySala(long SalaID, long anolectivo)
    {
        // Horario has no room column, so filtering by sala is done inside the procedure.
        base.LoadFromSP("tblHorario_clist_SelectRowBySala", SalaID , anolectivo);
    }

/// <summary>
/// Select all horarios dependes of an especific class
/// </summary>
public void SelectRowByTurma(long ID, long anolectivo)
    {
        base.LoadFromSP("tblHorario_clist_SelectRowByTurma", ID , anolectivo);
    }

/// <summary>
/// Select horarios from an utilizador
/// </summary>
/// <param name="ID">Utilizador ID</param>
/// <param name="anolectivo"></param>
public void SelectRowByUtilizador(long ID, long anolectivo)
    {
        // Unlike SelectByrefUtilizador, this call is also filtered by school year.
        base.LoadFromSP("tblHorario_clist_SelectRowByUtilizador", ID , anolectivo);
    }

}
}
