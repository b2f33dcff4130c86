/*
 * Loads tblTurma rows by forwarding arguments positionally to named stored procedures through
 * LoadFromSP. Every method except SelectByrefEstablecimento and SelectByrefRegime takes
 * anoLectivoID, always as the last argument, so callers must supply it alongside the filter value.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblTurma rows.
	/// </summary>
	[Serializable]
	public abstract class tblTurmaList<T> : DBEntityListBase<T, Sige3Database> where T : tblTurma
	{
		public tblTurmaList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByDirectorTurma(long directorID, long anoLectivoID)
		{
			LoadFromSP("tblTurma_clist_SelectByDirectorTurma", directorID, anoLectivoID);
		}

		public void SelectByrefEstablecimento(long refEstablecimento)
		{
			// This method takes no anoLectivoID, and its procedure name lacks the _clist_ segment,
			// as with SelectByrefRegime below.
			LoadFromSP("tblTurma_SelectByrefEstablecimento", refEstablecimento);
		}

		public void SelectByrefRegime(long refRegime)
		{
			LoadFromSP("tblTurma_SelectByrefRegime", refRegime);
		}

		public void SelectCicloRegime(long cicloID, long regimeID, long entidadeID, long anoLectivoID)
		{
			// Four IDs, passed in the order cicloID, regimeID, entidadeID, anoLectivoID.
			LoadFromSP("tblTurma_clist_SelectCicloRegime", cicloID, regimeID, entidadeID, anoLectivoID);
		}

		public void SelectRowAll1(long anoLectivoID)
		{
			// Takes only anoLectivoID.
			LoadFromSP("tblTurma_clist_SelectRowAll1", anoLectivoID);
		}

		public void SelectRowByAno(string ano, long anoLectivoID)
		{
			// ano is a string here, while SelectRowByAno2 takes a long anoID.
			LoadFromSP("tblTurma_clist_SelectRowByAno", ano, anoLectivoID);
		}

		public void SelectRowByAno2(long anoID, long anoLectivoID)
		{
			LoadFromSP("tblTurma_clist_SelectRowByAno2", anoID, anoLectivoID);
		}

		public void SelectRowByE360ID(string E360ID, long anoLectivoID)
		{
			// The E360ID and ExternalID lookups both take a string identifier plus anoLectivoID
			// but call separate procedures.
			LoadFromSP("tblTurma_clist_SelectRowByE360ID", E360ID, anoLectivoID);
		}

		public void SelectRowByExternalID(string ExternalID, long anoLectivoID)
		{
			LoadFromSP("tblTurma_clist_SelectRowByExternalID", ExternalID, anoLectivoID);
		}

		public void SelectRowByGrupo(long grupoID, long anoLectivoID)
		{
			LoadFromSP("tblTurma_clist_SelectRowByGrupo", grupoID, anoLectivoID);
		}

		public void SelectRowByUtilizador(long utilizadorID, long anoLectivoID)
		{
			LoadFromSP("tblTurma_clist_SelectRowByUtilizador", utilizadorID, anoLectivoID);
		}
	}
}
