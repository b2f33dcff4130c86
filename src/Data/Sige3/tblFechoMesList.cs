/*
 * Abstract typed list of monthly closing entities, with only the base constructor and no selection
 * methods of its own.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  [Serializable]
  public abstract class tblFechoMesList<T> : DBEntityListBase<T, Sige3Database> where T : tblFechoMes
  {
    public tblFechoMesList(Sige3Database Database)
      : base(Database)
    {
    }

		
	}
  

}
