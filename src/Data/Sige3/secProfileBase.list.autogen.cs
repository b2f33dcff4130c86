/*
 * Typed collection of secProfile rows. SelectByOperador loads them through one stored procedure
 * that takes a single long operator ID.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class secProfileList<T> : DBEntityListBase<T, Sige3Database>
		where T : secProfile
	{
		public secProfileList(Sige3Database Database) : base(Database)
		{
		}
		public void SelectByOperador(long OperadorID)
		{
			LoadFromSP("secProfile_clist_SelectByOperador", OperadorID);
		}
	}
}
