/*
 * Abstract list base for tblContaAnalitica rows; it adds nothing beyond its constructor.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
public abstract class tblContaAnaliticaList<T> : DBEntityListBase<T,Sige3Database> 
    where T : tblContaAnalitica
{
             public tblContaAnaliticaList( Sige3Database Database ) : base(Database) {}
}
}
