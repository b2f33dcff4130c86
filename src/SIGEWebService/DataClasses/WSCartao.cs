/*
 * Exposes a Cartao to the web service as a plain EntityWrapper, so it has no Insert, Update or
 * Select of its own. Lookups go through Cartao and CartaoList, and the results are wrapped by the
 * implicit conversion, which maps null to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Utilizadores;

namespace SIGEWebService.DataClasses
{
    public class WSCartao : EntityWrapper<Cartao>
    {

        public WSCartao() : base() 
        { 
            Entity = new Cartao(Sige3AppBase.Database); 
        }
        public WSCartao(Cartao iten) : base(iten) { }

        public static List<WSCartao> Convert(List<Cartao> lista) 
        {
            return Convert<WSCartao>(lista);
        }
        public static implicit operator WSCartao(Cartao item)
        {
            if (item == null) return null;
            return new WSCartao(item);
        }
        public static implicit operator Cartao(WSCartao item)
        {
            if (item == null) return null;
            return item.Entity;
        }

        public long EstablecimentoID
        {
            get { return Entity.refEstablecimento; }
            set { Entity.refEstablecimento = value; }
        }

        public static WSCartao GetByID(long ID)
        {
            // The record is selected on a bare Cartao and then converted; whether Select found it
            // is not checked, so an unknown ID still yields a wrapper.
            Cartao a = new Cartao(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            a.Select(ID);
            return (WSCartao)a;
        }

        public string ExternalID 
        {
            // The external id is read from and written to the user linked to the card, not to the
            // card itself.
            get { return Entity.Utilizador.ExternalID; }
            set { Entity.Utilizador.ExternalID = value; }
        }

        public DateTime DataRegisto
        {
            // The registration date is the record's UPD value.
            get { return Entity.UPD; }
            set { Entity.UPD = value; }
        }

        public string Serial
        {
            get { return Entity.Serial; }
            set { Entity.Serial = value; }
        }

        public long CardNumber
        {
            get { return Entity.CardNumber; }
            set { Entity.CardNumber = value; }
        }

        public static List<WSCartao> GetAll()
        {
            return Convert(CartaoList.GetAll());
        }

        public static List<WSCartao> SelectAtribuidosAfterDate(DateTime data)
        {
            return Convert(CartaoList.GetAtribuidosAfterDate(data));
        }

        public static WSCartao GetBySerial(string serial)
        {
            // A null returned by Cartao.GetBySerial converts to null.
            return (WSCartao)Cartao.GetBySerial(serial);
        }
    }
}
