/*
 * Exposes user access records to the web service through static queries that each build a fresh
 * UtilizadorAcessoList on the shared database. Each query runs one select method on the list and
 * returns it converted to wrappers. Records can be found by user, local, period, terminal type or
 * an ID range. Instance properties pass through to the entity, except Valido and Local, which are
 * read-only in effect and ignore writes.
 */
using System.Collections.Generic;
using QuabeLor.Business.Acessos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using SIGEWebService.DataClasses;
using System;

namespace SIGE3WebService.DataClasses
{
    public class WSUtilizadorAcesso : SIGEWebService.EntityWrapper<UtilizadorAcesso>
    {
        public WSUtilizadorAcesso()
        {
            this.Entity = new UtilizadorAcesso(Sige3AppBase.Database);
        }

        public WSUtilizadorAcesso(UtilizadorAcesso iten)
            : base(iten)
        {

        }

        public static List<WSUtilizadorAcesso> Convert(List<UtilizadorAcesso> lista)
        {
            return SIGEWebService.EntityWrapper<UtilizadorAcesso>.Convert<WSUtilizadorAcesso>(lista);
        }

        public static implicit operator WSUtilizadorAcesso(UtilizadorAcesso item)
        {
            if (item == null)
                return null;

            return new WSUtilizadorAcesso(item);
        }

        public static implicit operator UtilizadorAcesso(WSUtilizadorAcesso item)
        {
            if (item == null)
                return null;

            return item.Entity;
        }

        public static WSUtilizadorAcesso GetByID(long ID)
        {
            UtilizadorAcesso item = new UtilizadorAcesso(Sige3AppBase.Database);
            // The plain entity is wrapped by the implicit operator on return, and a wrapper comes
            // back whatever Select does.
            item.Select(ID);
            return item;
        }

        public static List<WSUtilizadorAcesso> GetByUserPeriodo(WSUtilizador ut, DateTime inicio, DateTime fim)
        {
            UtilizadorAcessoList list=new UtilizadorAcessoList(Sige3AppBase.Database);
            // GetByExternalIDEntreDatas runs this same select, but takes a Utilizador rather than
            // a WSUtilizador.
            list.SelectByUtilizadorPeriodo(ut, inicio, fim);
            return WSUtilizadorAcesso.Convert(list);
        }

        public static List<WSUtilizadorAcesso> GetByLocalPeriodo(WSLocal local, DateTime inicio, DateTime fim)
        {
            UtilizadorAcessoList list = new UtilizadorAcessoList(Sige3AppBase.Database);
            // local is dereferenced for its ID, so a null local throws a NullReferenceException
            // before any query runs.
            list.SelectRowByLocalPeriodoAoSegundo(local.ID, inicio, fim);
            return WSUtilizadorAcesso.Convert(list);
        }

        public static List<WSUtilizadorAcesso> GetByID(long minid, long numberofRows)
        {
            UtilizadorAcessoList list = new UtilizadorAcessoList(Sige3AppBase.Database);
            // Pages through records by identifier, with minid as the starting ID and numberofRows
            // as the page size, for example 1000 and 50.
            list.SelectRowByID(minid, numberofRows);
            return WSUtilizadorAcesso.Convert(list);
        }

        public static List<WSUtilizadorAcesso> GetByPeriodo(DateTime inicio, DateTime fim)
        {
            UtilizadorAcessoList list = new UtilizadorAcessoList(Sige3AppBase.Database);
            list.SelectRowByPeriodoAoSegundo(inicio, fim);
            return WSUtilizadorAcesso.Convert(list);
        }


        public static List<WSUtilizadorAcesso> GetByLocalPeriodoTipo(WSLocal local, DateTime inicio, DateTime fim, TipoTerminal tipo)
        {
            UtilizadorAcessoList list = new UtilizadorAcessoList(Sige3AppBase.Database);
            // Acesso terminals select with flag 1 and Assiduidade with flag 0. For any other
            // TipoTerminal value no select runs, and the unfilled list is converted and returned.
            if (tipo == TipoTerminal.Acesso)
                list.SelectRowByLocalPeriodoTipoAoSegundo(local.ID, inicio, fim, 1);
            if (tipo == TipoTerminal.Assiduidade)
                list.SelectRowByLocalPeriodoTipoAoSegundo(local.ID, inicio, fim, 0);
            return WSUtilizadorAcesso.Convert(list);
        }


        /// <summary>
        /// The lookup is by the given Utilizador and period, running the same select as
        /// GetByUserPeriodo.
        /// </summary>
        public static List<WSUtilizadorAcesso> GetByExternalIDEntreDatas(Utilizador utilizador, DateTime inicio, DateTime fim)
        {
            UtilizadorAcessoList list = new UtilizadorAcessoList(Sige3AppBase.Database);
            list.SelectByUtilizadorPeriodo(utilizador, inicio, fim);
            return WSUtilizadorAcesso.Convert(list);
        }



        public DateTime Data
        {
            get
            {
                return Entity.Data;
            }
            set
            {
                Entity.Data = value;
            }
        }

        public WSUtilizador Utilizador
        {
            get
            {
                // Getter and setter cast between the entity's Utilizador and the WSUtilizador
                // wrapper type.
                return (WSUtilizador)Entity.Utilizador;
            }
            set
            {
                Entity.Utilizador = (Utilizador)value;
            }
        }

        public Boolean Valido
        {
            get
            {
                // True only when TipoAcesso equals AccessValidation.Com; every other access type
                // reports false.
                return Entity.TipoAcesso == AccessValidation.Com;
            }
            set
            {
                // Não pode definir (Validado fora da API do acesso!).
            }
        }

        public QuabeLor.Types.Enums2.AccessTypes InOut
        {
            get
            {
                return Entity.InOut;
            }
            set
            {
                Entity.InOut = value;
            }
        }

        public Int64 ID
        {
            get
            {
                return Entity.ID;
            }
            set
            {
                Entity.ID = value;
            }
        }

        public String Local
        {
            get
            {
                // Returns an empty string instead of throwing when the record has no Local.
                if (Entity.Local != null) return Entity.Local.Nome; else return "";
            }
            set
            {
                // Ignora definição de nome!
            }
        }

        public String PontoAcesso
        {
            get
            {
                // Unlike Local, this reads AcessoPonto without a null check, so a record with no
                // access point throws here.
                return Entity.AcessoPonto.Nome;
            }
            set
            {
                // The setter renames the linked access point object itself, so the change reaches
                // every record sharing that object.
                Entity.AcessoPonto.Nome = value;
            }
        }

    }
}
