using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Multibanco
{

	/// <summary>
	/// Objecto que representa uma lista de registos da tabela tblMBClienteHeader na base de dados com o mesmo nome
	/// </summary>
	public class MBClienteHeaderList : Data.Sige3.tblMBClienteHeaderList<MBClienteHeader>
	{
		/// <summary>
		/// Constructor do objecto que recebe por parâmetro um objecto para acesso à base de dados
		/// </summary>
		/// <param name="db">Objecto para acesso à base de dados</param>
		public MBClienteHeaderList(Sige3Database db)
			: base(db)
		{
		}
		/// <summary>
		/// Método de criação de objectos do tipo MBClienteHeader
		/// </summary>
		/// <param name="database">Objecto para acesso à base de dados</param>
		/// <returns>Objecto do tipo MBClienteHeader</returns>
		protected override MBClienteHeader CreateItem(Data.Sige3.Sige3Database database)
		{
			return new MBClienteHeader(database);
		}
		/// <summary>
		/// Retorna uma nova lista de objectos sem tipo
		/// </summary>
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}

		/// <summary>
		/// Retorna uma nova lista de objectos sem tipo
		/// </summary>
		private List<object> GetAsGeneric()
		{
			List<object> lst = new List<object>();
			for (int i = 0; i < this.Count; i++)
				lst.Add(this[i]);
			return lst;
		}
		/// <summary>
		/// Retorna uma cópia da lista
		/// </summary>
		public new MBClienteHeaderList Clone()
		{
			return (MBClienteHeaderList)this.MemberwiseClone();
		}

		/// <summary>
		/// Indica se determinado objecto pertence ou não ao conjunto de objectos da lista
		/// </summary>
		/// <param name="item">Objecto a procurar na lista, o critério para a procurá é o campo ID</param>
		/// <returns>true caso exista ou false caso o objecto em causa não exista</returns>
		public bool Contains(MBClienteHeader item)
		{
			return IndexOf(item) != -1;
		}





		public void SelectByMBProcessamento(long ID)
		{
			// Selects the headers whose refMBProcessamento equals ID.
			SelectByrefMBProcessamento(ID);
		}

		/// <summary>
		/// Retorna o indíce de um determinado objecto na lista
		/// </summary>
		/// <param name="item">Objecto a procurar na lista, o critério para a procurá é o campo ID</param>
		/// <returns>Indíce do objecto ou -1 caso não exista</returns>
		public int IndexOf(MBClienteHeader item)
		{
			// A null item is reported as absent instead of being looked up.
			if (item == null)
				return -1;
			return IndexOfID(item.ID);
		}
		/// <summary>
		/// Retorna o indíce de um determinado objecto procurado com base no seu campo ID
		/// </summary>
		/// <param name="ID">Valor do campo ID a procurar</param>
		/// <returns>Indíce do objecto na lista ou -1 caso não exista</returns>
		public int IndexOfID(long ID)
		{
			int result = -1;
			// The loop ends at the first match, so with duplicate IDs the lowest index is
			// returned.
			for (int i = 0; i < Count && result == -1; i++)
				if (this[i].ID == ID)
					result = i;
			return result;
		}
		/// <summary>
		/// Faz uma query à base de dados e retorna todos os registos da tabela tblMBClienteHeader
		/// </summary>
		/// <param name="db">Objecto para acesso à base de dados</param>
		/// <returns>Lista de objectos tipo MBClienteHeader</returns>
		public static MBClienteHeaderList SelectAll(Sige3Database db)
		{
			MBClienteHeaderList lst = new MBClienteHeaderList(db);
			lst.SelectAll();
			return lst;
		}



		public void SelectLastSend(DateTime dateTime)
		{
			// Hands the date to the base query that returns the last header sent;
			// SetDatasProcessamento reads only the first row.
			base.SelectLastSend(dateTime);
		}
	}
}
