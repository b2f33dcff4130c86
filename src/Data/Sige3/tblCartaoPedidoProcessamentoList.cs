/*
 * Typed list for entities derived from tblCartaoPedidoProcessamento that adds only a constructor.
 * Any loading therefore goes through inherited DBEntityListBase members.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblCartaoPedidoProcessamento rows.
	/// </summary>
	[Serializable]
	public abstract class tblCartaoPedidoProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblCartaoPedidoProcessamento
	{
		public tblCartaoPedidoProcessamentoList(Sige3Database Database) : base(Database)
		{
		}
	}
}
