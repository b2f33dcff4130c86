using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Class que contém a lista de <see cref="MBProcessamento"/>
    /// </summary>
    /// <remarks>
    /// <para>Esta class apenas estão oa dicionado funções para adiconar objetos do tipo <see cref="MBProcessamento"/>
    /// à lista, o resto irá ser tudo herdado de <see cref="tblMBProcessamentoList"/>.</para>
    /// <para>Apenas estão capazes de acrescentar novos objetos, pois, se é preciso ir buscar alguma coisa à base de dados, ele criam 
    /// um objeto da class <see cref="MBProcessamentoList"/> (pois, esta class é uma Base apenas e, na classe tblMBProcessamentoList estarão as 
    /// funções de Query, e é lá que estarão para ir buscar os dados à base de dados.</para>
    /// </remarks>
	public class MBProcessamentoList : tblMBProcessamentoList<MBProcessamento>
	{
		#region Constructors

		/// <summary>
		/// Constructor por default.
        /// Necessário existir para poder serializar esta classe
		/// </summary>
		public MBProcessamentoList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{}

		#endregion

		#region Private Methods

		/// <summary>
		/// The base list calls this factory for each loaded row, so the items are the business type
		/// rather than the table type.
		/// </summary>
		protected override MBProcessamento CreateItem(QuabeLor.Data.Sige3.Sige3Database database) { return new MBProcessamento(database); }
		#endregion

		#region Public Methods

		/// <summary>
		/// Each read builds a new list typed as object, so changes to the returned list do not
		/// reach this one.
		/// </summary>
		public System.Collections.Generic.List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}

		private System.Collections.Generic.List<object> GetAsGeneric()
		{
			System.Collections.Generic.List<object> ret = new System.Collections.Generic.List<object>();
			for (int i = 0; i < this.Count; i++)
				ret.Add(this[i]);
			return ret;
		}

		/// <summary>
		/// Cria uma cópia (clone) deste objecto.
		/// </summary>
		/// <returns>Retorna a cópia (clone) deste objecto.</returns>
		public MBProcessamentoList Clone()
		{
			// A new list holding the same items: adding to or removing from one list leaves the
			// other unchanged.
			MBProcessamentoList clone = new MBProcessamentoList(this.Database);
			clone.AddRange(this);
			return clone;
		}

		/// <summary>
		/// Verifica se a lista contém um determinado item.
		/// </summary>
		/// <param name="item">Item a procurar.</param>
		/// <returns>Retorna <c>true</c> caso a lista contenha o item procurado.</returns>
		public bool Contains(MBProcessamento item)
		{
			// Items match by ID, not by reference, so two objects loaded separately for the same
			// row count as the same item.
			return (this.IndexOf(item) != -1);
		}

		/// <summary>
		/// Obtém o índice de um determinado item.
		/// </summary>
		/// <param name="item">Item a procurar.</param>
		/// <returns>Retorna o índice do item.</returns>
		public int IndexOf(MBProcessamento item)
		{
			// A null item is reported as absent rather than throwing.
			if (item == null)
				return -1;
			else
				return this.IndexOfID(item.ID);
		}

		/// <summary>
		/// Obtém o índice de determinado ID.
		/// </summary>
		/// <param name="ID">ID a procurar.</param>
		/// <returns>Retorna o índice do ID.</returns>
		public int IndexOfID(long ID)
		{
			int ret = -1;
			// The loop stops at the first match, so when IDs repeat this returns the lowest index.
			for (int i = 0; (i < this.Count) && (ret == -1); i++) if (this[i].ID == ID) ret = i;
			return ret;
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Preenche uma lista de <see cref="MBProcessamento"/> com os clientes seleccionados
		/// </summary>
		/// <returns></returns>
		public static MBProcessamentoList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			// The database is passed in and not taken from the application default, so the caller
			// chooses which connection loads the rows.
			MBProcessamentoList ret = new MBProcessamentoList(db);
			ret.SelectAll();
			return ret;
		}

		#endregion
	}
}
