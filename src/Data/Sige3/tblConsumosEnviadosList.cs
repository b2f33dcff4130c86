/*
 * Abstract list of tblConsumosEnviados entities with two procedure-backed loaders.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
public abstract class tblConsumosEnviadosList<T> : DBEntityListBase<T,Sige3Database> 
    where T : tblConsumosEnviados
{
             public tblConsumosEnviadosList( Sige3Database Database ) : base(Database) {}

	/// <summary>
	/// Passes no argument, so which rows come back is decided entirely by the procedure.
	/// </summary>
	public  void SelectEnviadosHoje()
	{
       base.LoadFromSP( "tblConsumosEnviados_clist_SelectEnviadosHoje" );
	}

	/// <summary>
	/// Passes dia as the procedure's single argument.
	/// </summary>
	public  void SelectEnviadosMes(DateTime dia)
	{
       base.LoadFromSP( "tblConsumosEnviados_clist_SelectEnviadosMes", dia);
	}
}
}
