using System;
using System.Collections.Generic;
using QuabeLor.Business.Config;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Lista de MBRejeicaoHeaders.
    /// </summary>
    public class MBRejeicaoHeaderList : tblMBRejeicaoHeaderList<MBRejeicaoHeader>
    {
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="db">Base de dados em que a classe vai ser criada.</param>
        public MBRejeicaoHeaderList(Sige3Database db)
            : base(db)
        {
        }

        protected override MBRejeicaoHeader CreateItem(Sige3Database database)
        {
            return new MBRejeicaoHeader(database);
        }
        /// <summary>
        /// Obtém os dados contidos na lista como List de objects genéricos.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Builds a new list each call; the items themselves are shared with this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> Ret = new List<object>();
            for (int i = 0; i < Count; i++)
                Ret.Add(this[i]);
            return Ret;
        }

        /// <summary>
        /// Obtém uma cópia do objecto.
        /// </summary>
        /// <returns>MBRejeicaoHeaderList com os mesmos valores.</returns>
        public MBRejeicaoHeaderList Clone()
        {
            // Shallow copy that shares the underlying item storage with the original list.
            return (MBRejeicaoHeaderList)MemberwiseClone();
        }

        /// <summary>
        /// Indica se o objecto recebido existe na lista.
        /// </summary>
        /// <param name="item">Valores do MBRejeicaoHeader a comparar com os da lista.</param>
        /// <returns>True se existir, False caso contrário.</returns>
        public bool Contains(MBRejeicaoHeader item)
        {
            // Membership is by ID, not by reference.
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Selecciona todos os registos cujo ID do MBProcessamento a partir da Query recebida.
        /// </summary>
        /// <param name="ID">ID do MBProcessamento que foi usado para seleccionar.</param>
        public void SelectByMBProcessamento(long ID)
        {
            SelectByrefMBProcessamento(ID);
        }

        /// <summary>
        /// Indica qual o index do objecto na lista.
        /// </summary>
        /// <param name="item">Valores do MBRejeicaoHeader a procurar na lista.</param>
        /// <returns>Index do MBRejeicaoHeader na lista, -1 caso não exista.</returns>
        public int IndexOf(MBRejeicaoHeader item)
        {
            // A null item is reported as absent instead of throwing.
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        /// <summary>
        /// Indica qual o index do objecto na lista utilizando o ID do MBRejeicaoHeader.
        /// </summary>
        /// <param name="ID">ID da entidade a procurar.</param>
        /// <returns>Index do MBRejeicaoHeader na lista, -1 caso não exista.</returns>
        public int IndexOfID(long ID)
        {
            // Linear scan that stops at the first match; with duplicate IDs the lowest index is
            // returned.
            int ret = -1;
            for (int i = 0; i < Count && ret == -1; i++)
                if (this[i].ID == ID)
                    ret = i;
            return ret;
        }

        /// <summary>
        /// Acede ao método SelectAll.
        /// </summary>
        /// <param name="db">Base de dados.</param>
        /// <returns>MBRejeicaoHeaderList com todos os registos válidos.</returns>
        public static new MBRejeicaoHeaderList SelectAll(Sige3Database db)
        {
            MBRejeicaoHeaderList list = new MBRejeicaoHeaderList(db);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Internal pass-through to the base selection for the given date.
        /// </summary>
        internal void SelectLastReceived(DateTime data)
        {
            base.SelectLastReceived(data);
        }

        /// <summary>
        /// Internal pass-through that selects rows by file identifier.
        /// </summary>
        internal void SelectByIDFicheiro(string ficheiro)
        {
            SelectRowByIDFicheiro(ficheiro);
        }
    }
}
