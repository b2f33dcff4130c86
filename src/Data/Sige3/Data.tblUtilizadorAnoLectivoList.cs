/*
 * Typed list of tblUtilizadorAnoLectivo entities whose select methods each pass a stored-procedure
 * name, plus any id arguments in the given order, to the inherited LoadFromSP; nothing else
 * happens here, so filtering and loading rest on that procedure and the base class.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	public abstract class tblUtilizadorAnoLectivoList<T>: DBEntityListBase<T, Sige3Database> where T: tblUtilizadorAnoLectivo
	{
		#region constructors
		public tblUtilizadorAnoLectivoList(Sige3Database Database):base(Database)
		{
		}

		public void SelectByrefUtilizador(long refUtilizador)
		{
			LoadFromSP("tblUtilizadorAnoLectivo_SelectByrefUtilizador", refUtilizador);
		}

		public void SelectByrefAnoLectivo(long refAnoLectivo)
		{
			LoadFromSP("tblUtilizadorAnoLectivo_SelectByrefAnoLectivo", refAnoLectivo);
		}

		public void SelectByrefEstabelecimento(long refEstabelecimento)
		{
			LoadFromSP("tblUtilizadorAnoLectivo_SelectByrefEstabelecimento", refEstabelecimento);
		}

		public void SelectRowAll1()
		{
			LoadFromSP("tblUtilizadorAnoLectivo_clist_SelectRowAll1");
		}


		/// <summary>
		/// UtilizadorID goes to LoadFromSP first, then AnoLectivoID.
		/// </summary>
		public void SelectUtilizadorAnoLectivo(long UtilizadorID, long AnoLectivoID)
		{
			LoadFromSP("tblUtilizadorAnoLectivo_clist_SelectUtilizadorAnoLectivo", UtilizadorID, AnoLectivoID);
		}

#endregion constructors

	}
}
