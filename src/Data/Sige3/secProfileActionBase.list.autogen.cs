/*
 * Typed collection of secProfileAction rows. Each selector hands a stored procedure name and its
 * filter values to LoadFromSP.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class secProfileActionList<T> : DBEntityListBase<T, Sige3Database>
		where T : secProfileAction
	{
		public secProfileActionList(Sige3Database Database) : base(Database)
		{
		}
		public void SelectByrefProfile(long refProfile)
		{
			LoadFromSP("secProfileAction_SelectByrefProfile", refProfile);
		}
		public void SelectByActionName(string Name)
		{
			LoadFromSP("secProfileAction_clist_SelectByActionName", Name);
		}
		public void SelectByOperador(long OperadorID)
		{
			LoadFromSP("secProfileAction_clist_SelectByOperador", OperadorID);
		}
		public void SelectByProfile(long refProfile)
		{
			LoadFromSP("secProfileAction_clist_SelectByProfile", refProfile);
		}
		/// <summary>
		/// Passes two arguments, the action key first and the profile ID second, so callers must
		/// keep that order.
		/// </summary>
		public void SelectRowByActionNameProfile(string chave, long perfilid)
		{
			LoadFromSP("secProfileAction_clist_SelectRowByActionNameProfile", chave, perfilid);
		}
	}
}
