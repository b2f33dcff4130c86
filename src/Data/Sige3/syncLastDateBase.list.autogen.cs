/*
 * Typed collection of syncLastDate rows that adds no selectors beyond the base.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class syncLastDateList<T> : DBEntityListBase<T, Sige3Database>
		where T : syncLastDate
	{
		public syncLastDateList(Sige3Database Database) : base(Database)
		{
		}
	}
}
