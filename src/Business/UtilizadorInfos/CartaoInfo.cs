/*
 * Wraps one card-info row and maps it to its full Cartao, which is loaded by CartaoID on first
 * access and then cached. Rows compare equal by CartaoID, expose CartaoID as their ID, and turn
 * the numeric Estado into a display string.
 */
using System;
using QuabeLor.Strings;using System.Text;
using QuabeLor.Data.Sige3;using QuabeLor.Business.Cartoes;using QuabeLor;using QuabeLor.Business.Documentos;using QuabeLor.Forms;using System.IO;using System.Windows.Forms;using System.Diagnostics;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business;

namespace QuabeLor.Business.UtilizadorInfos
{
    public class CartaoInfo : tblCartaoInfo, ICanBeConverted, IEntityWithID
    {
        private Cartao _Cartao;

        public CartaoInfo(Sige3Database db) : base(db) { }

        /// <summary>
        /// Estado values outside the four listed states give an empty string instead of throwing.
        /// </summary>
        public string EstadoAsStr
        {
            get
            {
                switch (Estado)
                {
                    case (int)CartaoBase.CartaoEstados.Normal:
                        return MioResources.Normal;
                    case (int)CartaoBase.CartaoEstados.Pedido:
                        return MioResources.Pedido;
                    case (int)CartaoBase.CartaoEstados.Bloqueado:
                        return MioResources.Bloqueado;
                    case (int)CartaoBase.CartaoEstados.Inativo:
                        return MioResources.Inactivo;
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// The first read queries by CartaoID and later reads reuse _Cartao. If the lookup returns
        /// null, the next read queries again.
        /// </summary>
        public Cartao Cartao
        {
            get
            {
                if (_Cartao == null)
                    _Cartao = Cartao.GetByID(CartaoID);
                return _Cartao;
            }
        }
        public object Convert()
        {
            return this.Cartao;
        }
        /// <summary>
        /// Equality depends only on CartaoID, so two rows for the same card match in list lookups.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            return (obj as CartaoInfo).CartaoID == this.CartaoID;
        }
        public long ID { get { return CartaoID; } }
    }
}
