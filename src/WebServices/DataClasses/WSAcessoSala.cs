/*
 * Exposes room-access records to the web service as wrappers around AcessoSala. The implicit
 * conversions let callers pass either type, and both turn null into null. Every property reads
 * through to the wrapped entity. The setters are empty, so values assigned by a client are
 * discarded. The attendance queries select records for one user and date range, using the
 * configured room tolerance. The overload that takes a class also drops records whose user isn't
 * one of that class's users.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Turmas;
using QuabeLor.WebServices.DataClasses;
using QuabeLor.Business.Utilizadores.Acessos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSAcessoSala : SIGEWebService.EntityWrapper<AcessoSala>
    {
        public WSAcessoSala()
        {
            Entity = new AcessoSala();
        }
        public WSAcessoSala(AcessoSala iten)
            : base(iten)
        { }

        public static List<WSAcessoSala> Convert(List<AcessoSala> lista)
        {
            return WSAcessoSala.Convert<WSAcessoSala>(lista);
        }

        public static implicit operator WSAcessoSala(AcessoSala item)
        {
            if (item == null) return null;
            return new WSAcessoSala(item);
        }


        public static implicit operator AcessoSala(WSAcessoSala item)
        {
            if (item == null) return null;
            return item.Entity;
        }

        /// <summary>
        /// Each setter ignores its value, so a deserialized instance keeps the defaults of the new
        /// AcessoSala.
        /// </summary>
        public DateTime Data { get { return this.Entity.Data; } set { } }
        public long UtilizadorID { get { return this.Entity.refUtilizador; } set { } }
        /// <summary>
        /// An empty string is returned when the record has no linked user.
        /// </summary>
        public string UtilizadorExternalID { get { if (Entity.Utilizador != null) return this.Entity.Utilizador.ExternalID; else return ""; } set { } }
        public bool Valido { 
            get { 
               return this.Entity.Valid ; 
            } set { } }
        public long ID { get { return this.Entity.ID; } set { } }
        public string Local { get { return this.Entity.NomeSala; } set { } }
        public long LocalID { get { return this.Entity.refSala; } set { } }
        public string Motivo { get { return this.Entity.Motivo; } set { } }

        public static List<WSAcessoSala> GetAll()
        {
            return Convert(AcessoSalaList.GetAll(QuabeLor.Sige3.Business.Sige3AppBase.Database));
        }

        public static List<WSAcessoSala> GetAssiduidade(Utilizador ut, DateTime datai, DateTime dataf)
        {
            AcessoSalaList lista = new AcessoSalaList();
            lista.SelectAssiduidade(ut.ID, datai,dataf, MioApplication.SIGE.Sistema.Params.SalaTolerancia);

            return Convert(lista);

        }
        public static List<WSAcessoSala> GetAssiduidade(Utilizador ut, Turma t,DateTime datai, DateTime dataf)
        {
            AcessoSalaList lista = new AcessoSalaList();
            lista.SelectAssiduidade(ut.ID, datai, dataf, MioApplication.SIGE.Sistema.Params.SalaTolerancia);
            // The loop walks backwards so that RemoveAt doesn't shift the records still to be
            // checked.
            for (int i = lista.Count - 1; i >= 0; i--)
            {
                if (t.Utilizadores.IndexOfID(lista[i].refUtilizador) == -1)
                    lista.RemoveAt(i);
            }

            return Convert(lista);

        }
    }
}
