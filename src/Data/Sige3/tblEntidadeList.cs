using System;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Classe(entidade) que representa a tabela tblEntidadeList.
	///</summary>
	[Serializable]
	public abstract class tblEntidadeList<T> : DBEntityListBase<T, Sige3Database> where T : tblEntidade
	{

		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="Sige3DataLayer.Sige3Database">Referncia para a BD.</param>
		public tblEntidadeList(Sige3Database Database)
			: base(Database)
		{

		}

		/// <summary>
		/// This procedure name has no _clist_ infix, unlike the other loaders, and it must match
		/// the database name exactly.
		/// </summary>
		public void SelectByrefEstabelecimento(Int64 refEstabelecimento)
		{
			LoadFromSP("tblEntidade_SelectByrefEstabelecimento", refEstabelecimento);
		}

		/// <summary>
		/// ID is forwarded as the procedure's only argument.
		/// </summary>
		public void SelectRowByUtilizador(long ID)
		{
			LoadFromSP("tblEntidade_clist_SelectRowByUtilizador", ID);
		}

	}
}
