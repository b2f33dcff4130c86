/*
 * Typed list of incremental deliveries, filled through LoadFromSP by document reference.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	[Serializable]
	public abstract class tblEntregaIncrementalList<T> : DBEntityListBase<T, Sige3Database> where T : tblEntregaIncremental
	{
		public tblEntregaIncrementalList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByrefDocumento(long refDocumento)
		{
			// Loads the rows whose document reference equals the value passed in.
			LoadFromSP("tblEntregaIncremental_SelectByrefDocumento", refDocumento);
		}
	}
}
