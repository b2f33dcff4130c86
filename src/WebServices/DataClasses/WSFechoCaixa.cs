/*
 * Exposes FechoCaixa records to the web service as read-only data. Every property getter reads
 * from the entity, and every setter discards the assigned value, so values only flow outward.
 * GetByDatasPosto converts the list returned for a date range and a posto ID.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSFechoCaixa : SIGEWebService.EntityWrapper<FechoCaixa>
    {
        public WSFechoCaixa()
        {
            Entity = new FechoCaixa(Sige3AppBase.Database);
        }

        public WSFechoCaixa(FechoCaixa iten)
            :
            base(iten)
        {
        }

        /// <summary>
        /// Assignments are ignored, so a client cannot change the wrapped entity's ID through this
        /// property.
        /// </summary>
        public long ID
        {
            get
            {
                return Entity.ID;
            }

            set
            {
            }
        }

        public static List<WSFechoCaixa> Convert(List<FechoCaixa> lista)
        {
            return Convert<WSFechoCaixa>(lista);
        }

        public static implicit operator WSFechoCaixa(FechoCaixa item)
        {
            if (item == null) return null;

            return new WSFechoCaixa(item);
        }

        public static implicit operator FechoCaixa(WSFechoCaixa item)
        {
            if (item == null) return null;

            return item.Entity;
        }

        public static WSFechoCaixa GetByID(long ID)
        {
            FechoCaixa linha = new FechoCaixa(Sige3AppBase.Database);
            linha.Select(ID);
            return linha;
        }

        public string PostoNome
        {
            get { return Entity.PostoNome; }

            set { }
        }

        /// <summary>
        /// Maps the entity's refPosto to PostoID; the empty setter leaves it unchanged.
        /// </summary>
        public long PostoID
        {
            get { return Entity.refPosto; }

            set { }
        }

        public DateTime Data
        {
            get { return Entity.Data; }

            set { }
        }

        /// <summary>
        /// Maps the entity's Valor; ValorQueFicouEmCaixa below maps ValorEmCaixa.
        /// </summary>
        public decimal ValorRetirado
        {
            get { return Entity.Valor; }

            set { }
        }


        public decimal ValorQueFicouEmCaixa
        {
            get { return Entity.ValorEmCaixa; }

            set { }
        }


        /// <summary>
        /// Passes the date range and posto ID straight to FechoCaixaList and wraps each result.
        /// </summary>
        public static List<WSFechoCaixa> GetByDatasPosto(DateTime inicio, DateTime fim, long PostoID)
        {
            return Convert(FechoCaixaList.GetByDatasPosto(inicio, fim, PostoID));
        }
    }
}
