/*
 * Typed collection of syncProfile rows with no selectors of its own.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class syncProfileList<T> : DBEntityListBase<T, Sige3Database>
		where T : syncProfile
	{
		public syncProfileList(Sige3Database Database) : base(Database)
		{
		}
	}
}
