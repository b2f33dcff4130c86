/*
 * Typed collection of syncLastUpload rows that adds no selectors of its own.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class syncLastUploadList<T> : DBEntityListBase<T, Sige3Database>
		where T : syncLastUpload
	{
		public syncLastUploadList(Sige3Database Database) : base(Database)
		{
		}
	}
}
