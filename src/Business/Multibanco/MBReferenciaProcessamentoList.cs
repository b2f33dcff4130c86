using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Class que cont?m a lista de <see cref="MBReferenciaProcessamento"/>
    /// </summary>
    /// <remarks>
    /// <para>Esta class apenas estão oa dicionado funções para adiconar objetos do tipo <see cref="MBReferenciaProcessamento"/>
    /// à lista, o resto irá ser tudo herdado de <see cref="tblMBReferenciaProcessamentoList"/>.</para>
    /// <para>Apenas estão capazes de acrescentar novos objetos, pois, se é preciso ir buscar alguma coisa à base de dados, ele criam 
    /// um objeto da class <see cref="MBReferenciaProcessamentoList"/> (pois, esta class é uma Base apenas e, na classe tblMBReferenciaProcessamento estarão as 
    /// funções de Query, e é lá que estarão para ir buscar os dados à base de dados.</para>
    /// </remarks>
	public class MBReferenciaProcessamentoList : tblMBReferenciaProcessamentoList<MBReferenciaProcessamento>
	{
		#region Constructors

		/// <summary>
		/// Constructor por default.
		/// Necessário existir para poder serializar esta classe
		/// </summary>
		public MBReferenciaProcessamentoList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{}

		#endregion

		#region Private Methods

		/// <summary>
		/// Rows become MBReferenciaProcessamento items.
		/// </summary>
		protected override MBReferenciaProcessamento CreateItem(QuabeLor.Data.Sige3.Sige3Database database) { return new MBReferenciaProcessamento(database); }
		#endregion

		#region Public Methods

		/// <summary>
		/// Each read returns a new object list holding the same items.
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
		/// Cria uma gÃ³pia (clone) deste objecto.
		/// </summary>
		/// <returns>Retorna a gÃ³pia (clone) deste objecto.</returns>
		public MBReferenciaProcessamentoList Clone()
		{
			// This is a shallow copy that shares the items.
			return (MBReferenciaProcessamentoList)this.MemberwiseClone();
		}

		/// <summary>
		/// Verifica se a lista contÃ©m um determinado item.
		/// </summary>
		/// <param name="item">Item a procurar.</param>
		/// <returns>Retorna <c>true</c> caso a lista contenha o item procurado.</returns>
		public bool Contains(MBReferenciaProcessamento item)
		{
			// Membership is by ID, through IndexOf.
			return (this.IndexOf(item) != -1);
		}
        /// <summary>
        /// Selecciona MBReferenciaProcessamento por processar na base de dados
        /// </summary>
        public void SelectNaoProcessados()
        {
            SelectRowByNaoProcessados();
        }

        /// <summary>
        /// Selecciona MBReferenciaProcessamento de uma determinada Referencia.
        /// </summary>
        /// <param name="id">ID da Referencia a seleccionar (carregar).</param>
        public void SelectByReferencia(long id)
        {
            // id here is the reference row's ID, not its text.
            SelectRowByReferencia(id);
        }

        /// <summary>
        /// MBReferencia uses this to find the pending entry it reuses, matching by reference text.
        /// </summary>
        public void SelectByNaoProcessadosReferencia(string referencia)
        {
            SelectRowByNaoProcessadosReferencia(referencia);
        }

        /// <summary>
        /// VerificaNaoProcessar uses this, reading only the first row returned.
        /// </summary>
        public void SelectByMBReferencia(string referencia)
        {
            SelectRowByMBReferencia(referencia);
        }
		/// <summary>
		/// ObtÃ©m o Ã­ndice de um determinado item.
		/// </summary>
		/// <param name="item">Item a procurar.</param>
		/// <returns>Retorna o Ã­ndice do item.</returns>
		public int IndexOf(MBReferenciaProcessamento item)
		{
			if (item == null)
				return -1;
			else
				return this.IndexOfID(item.ID);
		}

		/// <summary>
		/// ObtÃ©m o Ã­ndice de determinado ID.
		/// </summary>
		/// <param name="ID">ID a procurar.</param>
		/// <returns>Retorna o Ã­ndice do ID.</returns>
		public int IndexOfID(long ID)
		{
			int ret = -1;
			// Stops at the first match.
			for (int i = 0; (i < this.Count) && (ret == -1); i++) if (this[i].ID == ID) ret = i;
			return ret;
		}
        /// <summary>
        /// ObtÃ©m o Ã­ndice de determinado ID.
        /// </summary>
        /// <param name="ID">ID a procurar.</param>
        /// <returns>Retorna o Ã­ndice do ID.</returns>
        public int IndexOfReferenciaID(long ID)
        {
            int ret = -1;
            // Matches on refMBReferencia rather than the entry's own ID; returns the first match
            // or -1.
            for (int i = 0; (i < this.Count) && (ret == -1); i++) if (this[i].refMBReferencia == ID) ret = i;
            return ret;
        }
		#endregion

		#region Static Methods

		/// <summary>
		/// Preenche uma lista de <see cref="MBReferenciaProcessamento"/> com os clientes seleccionados
		/// </summary>
		/// <returns></returns>
		public static MBReferenciaProcessamentoList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			MBReferenciaProcessamentoList ret = new MBReferenciaProcessamentoList(db);
			ret.SelectAll();
			return ret;
		}

		#endregion
	}
}
