using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Class que cont?m a lista de <see cref="MBReferencia"/>
    /// </summary>
    /// <remarks>
    /// <para>Esta class apenas estão oa dicionado funções para adiconar objetos do tipo <see cref="MBReferencia"/>
    /// à lista, o resto irá ser tudo herdado de <see cref="tblMBReferenciaList"/>.</para>
    /// <para>Apenas estão capazes de acrescentar novos objetos, pois, se é preciso ir buscar alguma coisa à base de dados, ele criam 
    /// um objeto da class <see cref="MBReferenciaList"/> (pois, esta class é uma Base apenas e, na classe tblMBReferencia estarão as 
    /// funções de Query, e é lá que estarão para ir buscar os dados à base de dados.</para>
    /// </remarks>
	public class MBReferenciaList : tblMBReferenciaList<MBReferencia>
	{
		#region Constructors

		/// <summary>
		/// Constructor por default.
		/// Necessário existir para poder serializar esta classe
		/// </summary>
		public MBReferenciaList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{}

		#endregion

		#region Private Methods

		/// <summary>
		/// Rows become MBReferencia items, so each item runs the validation and queueing in
		/// MBReferencia.Insert and Update.
		/// </summary>
		protected override MBReferencia CreateItem(QuabeLor.Data.Sige3.Sige3Database database) { return new MBReferencia(database); }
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
		/// Cria uma cÃ³pia (clone) deste objecto.
		/// </summary>
		/// <returns>Retorna a cÃ³pia (clone) deste objecto.</returns>
		public MBReferenciaList Clone()
		{
			// This is a shallow copy that shares the items.
			return (MBReferenciaList)this.MemberwiseClone();
		}

		/// <summary>
		/// Verifica se a lista contÃ©m um determinado item.
		/// </summary>
		/// <param name="item">Item a procurar.</param>
		/// <returns>Retorna <c>true</c> caso a lista contenha o item procurado.</returns>
		public bool Contains(MBReferencia item)
		{
			// Membership is by ID, through IndexOf.
			return (this.IndexOf(item) != -1);
		}

        /// <summary>
        /// Selecciona Referencias de um determinado(a) Terceiro(a).
        /// </summary>
        /// <param name="ID">ID do(a) Terceiro(a) a seleccionar (carregar).</param>
        public void SelectByTerceiro(long ID)
        {
            SelectRowByTerceiro(ID);
        }
        public void SelectByTerceiros()
        {
            SelectRowByTerceiros();
        }

        /// <summary>
        /// Selecciona MB de um determinado(a) Utilizador(a).
        /// </summary>
        /// <param name="ID">ID do(a) Utilizador(a) a seleccionar (carregar).</param>
        public void SelectByUtilizador(long ID)
        {
            SelectRowByUtilizador(ID);
        }

        /// <summary>
        /// Used for the duplicate check, which treats any count above one, or one row with a
        /// different ID, as a repeat.
        /// </summary>
        public void SelectByReferencia(string referencia)
        {
            SelectRowByReferencia(referencia);
        }

		/// <summary>
		/// ObtÃ©m o Ã­ndice de um determinado item.
		/// </summary>
		/// <param name="item">Item a procurar.</param>
		/// <returns>Retorna o Ã­ndice do item.</returns>
		public int IndexOf(MBReferencia item)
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

		#endregion

		#region Static Methods

		/// <summary>
		/// Preenche uma lista de <see cref="MBReferencia"/> com os clientes seleccionados
		/// </summary>
		/// <returns></returns>
		public static MBReferenciaList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			MBReferenciaList ret = new MBReferenciaList(db);
			ret.SelectAll();
			return ret;
		}

        /// <summary>
        /// Preenche uma lista de <see cref="MBReferencia"/> com o utilizador indicado
        /// </summary>
        /// <returns></returns>
		public static MBReferenciaList GetByUtilizador(QuabeLor.Business.Utilizadores.Utilizador ut)
		{
            // These helpers always use the application-wide database. A null argument gives an
            // empty list instead of throwing.
            MBReferenciaList ret = new MBReferenciaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (ut == null)
                return ret;
            // This filters by the user's ID property; assigning a user to a reference stores
            // UtilizadorID, so the two need not match.
            ret.SelectRowByUtilizador(ut.ID);
			return ret;
		}
        /// <summary>
        /// Preenche uma lista de <see cref="MBReferencia"/> com o cliente indicado
        /// </summary>
        /// <returns></returns>
        public static MBReferenciaList GetByCliente(QuabeLor.Business.Terceiros.Terceiro t)
        {
            MBReferenciaList ret = new MBReferenciaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (t == null)
                return ret;
            // This filters by t.ID, while the Terceiro setter in MBReferencia stores TerceiroID.
            ret.SelectRowByTerceiro(t.ID);
            return ret;
        }
        /// <summary>
        /// Returns only the first matching reference, or null when there is none, even if the user
        /// has several.
        /// </summary>
        public static MBReferencia SelectByUtilizador(QuabeLor.Data.Sige3.Sige3Database db,
            long ID)
        {
            MBReferenciaList ret = new MBReferenciaList(db);
            ret.SelectRowByUtilizador(ID);
            if (ret.Count == 0)
                return null;
            else
                return ret[0];
        }
        /// <summary>
        /// Returns only the first match for the client, or null when there is none.
        /// </summary>
        public static MBReferencia SelectByCliente(QuabeLor.Data.Sige3.Sige3Database db,
            long ID)
        {
            MBReferenciaList ret = new MBReferenciaList(db);
            ret.SelectRowByTerceiro(ID);
            if (ret.Count == 0)
                return null;
            else
                return ret[0];
        }
		#endregion
	}
}
