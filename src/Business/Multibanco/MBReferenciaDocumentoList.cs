using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Class que cont?m a lista de <see cref="MBReferenciaDocumento"/>
    /// </summary>
    /// <remarks>
    /// <para>Esta class apenas estão oa dicionado funções para adiconar objetos do tipo <see cref="MBReferenciaDocumento"/>
    /// à lista, o resto irá ser tudo herdado de <see cref="tblMBReferenciaDocumentoList"/>.</para>
    /// <para>Apenas estão capazes de acrescentar novos objetos, pois, se é preciso ir buscar alguma coisa à base de dados, ele criam 
    /// um objeto da class <see cref="MBReferenciaDocumentoList"/> (pois, esta class é uma Base apenas e, na classe tblMBReferenciaDocumento estarão as 
    /// funções de Query, e é lá que estarão para ir buscar os dados à base de dados.</para>
    /// </remarks>
	public class MBReferenciaDocumentoList : tblMBReferenciaDocumentoList<MBReferenciaDocumento>
	{
		#region Constructors

		/// <summary>
		/// Constructor por default.
		/// </summary>
		public MBReferenciaDocumentoList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{}

		#endregion

		#region Private Methods

		/// <summary>
		/// Rows loaded by the base list become MBReferenciaDocumento items.
		/// </summary>
		protected override MBReferenciaDocumento CreateItem(QuabeLor.Data.Sige3.Sige3Database database) { return new MBReferenciaDocumento(database); }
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
		public MBReferenciaDocumentoList Clone()
		{
			// This is a shallow copy that shares the items.
			return (MBReferenciaDocumentoList)this.MemberwiseClone();
		}

		/// <summary>
		/// Verifica se a lista contÃ©m um determinado item.
		/// </summary>
		/// <param name="item">Item a procurar.</param>
		/// <returns>Retorna <c>true</c> caso a lista contenha o item procurado.</returns>
		public bool Contains(MBReferenciaDocumento item)
		{
			// Membership is by ID, through IndexOf.
			return (this.IndexOf(item) != -1);
		}

        /// <summary>
        /// ID here is the reference's ID, not a document ID.
        /// </summary>
        public void SelectByReferencia(long ID)
        {
            SelectRowByReferencia(ID);
        }
        /// <summary>
        /// ID here is the document's ID.
        /// </summary>
        public void SelectByDocumento(long ID)
        {
            SelectRowByDocumento(ID);
        }
		/// <summary>
		/// ObtÃ©m o Ã­ndice de um determinado item.
		/// </summary>
		/// <param name="item">Item a procurar.</param>
		/// <returns>Retorna o Ã­ndice do item.</returns>
		public int IndexOf(MBReferenciaDocumento item)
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
        /// Função que faz return do indice do referenciaDocumento associado ao 
        /// documento passado por parametro
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public int IndexOfDocumentoID(long ID)
        {
            // Returns the first link to the given document, or -1 when there is none.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refDocumento == ID)
                    return i;
            }
            return -1;
        }
		#endregion

		#region Static Methods

		/// <summary>
		/// Preenche uma lista de <see cref="MBReferenciaDocumento"/> com os clientes selecionados
		/// </summary>
		/// <returns></returns>
		public static MBReferenciaDocumentoList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			MBReferenciaDocumentoList ret = new MBReferenciaDocumentoList(db);
			ret.SelectAll();
			return ret;
		}

        /// <summary>
        /// This is the loader that MBReferencia.Documentos uses.
        /// </summary>
        public static MBReferenciaDocumentoList SelectbyReferencia(QuabeLor.Data.Sige3.Sige3Database db,
            long id)
        {
            MBReferenciaDocumentoList rets = new MBReferenciaDocumentoList(db);
            rets.SelectByReferencia(id);
            return rets;
        }

		#endregion
        /// <summary>
        /// Marks every loaded link deleted and saves each one in order; Update's result is not
        /// checked, so one failed save does not stop the rest.
        /// </summary>
        public void Anular()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].deleted = QuabeLor.Data.Deleteds.Deleted;
                this[i].Update();
            }
        }
    }
}
