using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Lista de mensagens enviadas (tblMensagemEnviada) do Sige3Web
	/// </summary>
	[Serializable]
	public abstract class tblMensagemEnviadaList<T> : DBEntityListBase<T, Sige3Database> where T : tblMensagemEnviada
	{
		/// <summary>
		/// Contrutor de tblMensagemEnviadaList
		/// </summary>
		public tblMensagemEnviadaList(Sige3Database Database)
			: base(Database)
		{
		}

		/// <summary>
		/// Loads the sent-message rows linked to one message origin through the stored procedure,
		/// keyed by the origin's ID.
		/// </summary>
		public void SelectRowByOrigem(Int64 Origem)
		{
			LoadFromSP("tblMensagemEnviada_clist_SelectRowByOrigem", Origem);
		}
	}
}
