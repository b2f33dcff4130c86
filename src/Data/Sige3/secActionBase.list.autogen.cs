/*
 * Typed collection of secAction rows. Each selector loads through LoadFromSP, passing a stored
 * procedure name and, except in SelectActivas, one filter argument.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class secActionList<T> : DBEntityListBase<T, Sige3Database>
		where T : secAction
	{
		public secActionList(Sige3Database Database) : base(Database)
		{
		}
		/// <summary>
		/// Takes no argument, so the procedure alone decides which rows come back.
		/// </summary>
		public void SelectActivas()
		{
			LoadFromSP("secAction_clist_SelectActivas");
		}
		public void SelectByName(string Name)
		{
			LoadFromSP("secAction_clist_SelectByName", Name);
		}
		public void SelectByParent(string ParentName)
		{
			LoadFromSP("secAction_clist_SelectByParent", ParentName);
		}
		public void SelectByProfile(long refProfile)
		{
			LoadFromSP("secAction_clist_SelectByProfile", refProfile);
		}
		public void SelectByUser(long UserID)
		{
			LoadFromSP("secAction_clist_SelectByUser", UserID);
		}
	}
}
