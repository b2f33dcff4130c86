using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Mensagens2;

namespace QuabeLor.Business.Mensagens2
{
	/// <summary>
	/// A list of possible answers, with lookup by ID and selection by originating message.
	/// </summary>
	public class MensagenPerguntaRepostasPossivelList : 
		QuabeLor.Data.Sige3.tblMensagenPerguntaRepostasPossivelList<MensagenPerguntaRepostasPossivel>
	{
		public MensagenPerguntaRepostasPossivelList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }
		
		protected override MensagenPerguntaRepostasPossivel CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new MensagenPerguntaRepostasPossivel(database);
		}
		
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		private List<object> GetAsGeneric()
		{
			List<object> tmp = new List<object>();
			for (int i = 0; i < this.Count; i++) tmp.Add(this[i]);
			return tmp;
		}

		public new MensagenPerguntaRepostasPossivelList Clone() { return (MensagenPerguntaRepostasPossivelList)this.MemberwiseClone(); }

		/// <summary>
		/// Matching is by ID, not by reference, so a different instance with the same ID counts as
		/// contained.
		/// </summary>
		public bool Contains(MensagenPerguntaRepostasPossivel item) { return (this.IndexOf(item) != -1); }

		/// <summary>
		/// Procura por um Item. Devolve -1 como resposta se não encontrou.
		/// Procura de acordo com a COLUMN PRIMARY KEY (ID)
		/// </summary>
		/// <param name="item">Item a procurar.</param>
		/// <returns>A posição do item na coleccção. Se for devolvido -1 o item não existe na coleção.</returns>
		public int IndexOf(MensagenPerguntaRepostasPossivel item)
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}

		public int IndexOfID(long ID)
		{
			int index = -1;
			// Stops at the first match, so the lowest index wins when IDs repeat.
			for (int i = 0; i < this.Count && (index == -1); i++) if (this[i].ID == ID) index = i;
			return index;
		}

		
		public static new MensagenPerguntaRepostasPossivelList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			MensagenPerguntaRepostasPossivelList list = new MensagenPerguntaRepostasPossivelList(db);
			list.SelectAll();
			return list;
		}


		/// <summary>
		/// Clears first, so a null origem leaves the list empty.
		/// </summary>
		public void SelectByMensagemOrigem(MensagemOrigem origem)
		{
			this.Clear();
      if (origem == null) return;
      base.SelectByMensagemOrigem(origem.ID);
    }



	}
}
