/*
 * Typed list base for tblImportacaoHorarioAssociacaoTurma objects; it adds no selection methods to
 * those inherited from DBEntityListBase.
 */
using System;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
/// <summary>
/// Base entities list for table ImportacaoHorarioAssociacaoTurma.
/// </summary>
[Serializable()]
public abstract class tblImportacaoHorarioAssociacaoTurmaList<T> : DBEntityListBase<T, QuabeLor.Data.Sige3.Sige3Database>
    where T : tblImportacaoHorarioAssociacaoTurma
{

	public tblImportacaoHorarioAssociacaoTurmaList(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
	}



    

}
}
