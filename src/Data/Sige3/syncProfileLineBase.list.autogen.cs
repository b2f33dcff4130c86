/*
 * Typed collection of syncProfileLine rows that declares no selectors of its own.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class syncProfileLineList<T> : DBEntityListBase<T, Sige3Database>
		where T : syncProfileLine
	{
		public syncProfileLineList(Sige3Database Database) : base(Database)
		{
		}
	}
}
