/*
 * Typed collection of syncTranslations rows that declares no selectors of its own.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class syncTranslationsList<T> : DBEntityListBase<T, Sige3Database>
		where T : syncTranslations
	{
		public syncTranslationsList(Sige3Database Database) : base(Database)
		{
		}
	}
}
