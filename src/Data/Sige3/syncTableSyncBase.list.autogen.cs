/*
 * Typed collection of syncTableSync rows with no selectors of its own.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class syncTableSyncList<T> : DBEntityListBase<T, Sige3Database>
		where T : syncTableSync
	{
		public syncTableSyncList(Sige3Database Database) : base(Database)
		{
		}
	}
}
