/*
 * Abstract list base for tblConfigEmailServer rows; it adds nothing beyond its constructor.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
public abstract class tblConfigEmailServerList<T> : DBEntityListBase<T,Sige3Database> 
    where T : tblConfigEmailServer
{
             public tblConfigEmailServerList( Sige3Database Database ) : base(Database) {}
}
}
