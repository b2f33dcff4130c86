/*
 * Only binds the tblDocumentoPrimavera list to Sige3Database; it adds no query methods of its own.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable()]
  public abstract class tblDocumentoPrimaveraList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoPrimavera
  {
    public tblDocumentoPrimaveraList(Sige3Database Database)
      : base(Database)
    { }

	}
}
