/*
 * Abstract list base for tblConfigEmailAlerta rows on a Sige3Database; it adds nothing beyond its
 * constructor.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
public abstract class tblConfigEmailAlertaList<T> : DBEntityListBase<T,Sige3Database> 
    where T : tblConfigEmailAlerta
{
             public tblConfigEmailAlertaList( Sige3Database Database ) : base(Database) {}
}
}
