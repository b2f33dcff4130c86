/*
 * Wraps an escalão database entity (dbEscalao) for the web service and converts to and from it
 * implicitly. It exposes the Nome and ExternalID fields. Static helpers load every row from the
 * shared Sige3AppBase database, or one row by ID, and convert lists through EntityWrapper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Business.Escaloes;

namespace SIGEWebService.DataClasses
{
    public class  WSEscalao : UpdatableEntity<dbEscalao>, QuabeLor.IExternalEntity
    {

        /// <summary>
        /// Binds a fresh entity to the shared application database, which GetByID needs before it
        /// calls Select.
        /// </summary>
        public WSEscalao()
        {
            Entity = new dbEscalao(QuabeLor.Sige3.Business.Sige3AppBase.Database);
        }
        public WSEscalao(dbEscalao escalao)
            : base(escalao)
        {

        }
        public static List<WSEscalao> SelectAll()
        {
            return Convert(QuabeLor.Business.Escaloes.EscalaoList.SelectAll(QuabeLor.Sige3.Business.Sige3AppBase.Database));
        }
        /// <summary>
        /// Null maps to null in both directions, so wrapping a missing lookup result gives null
        /// rather than an empty wrapper.
        /// </summary>
        public static implicit operator WSEscalao(dbEscalao item) { if (item == null)  return null; else  return new WSEscalao(item); } 
        public static implicit operator dbEscalao(WSEscalao item) { if (item == null) return null; else return item.Entity; }


        public static List<WSEscalao> Convert(List<dbEscalao> lista)
        {

            return EntityWrapper<dbEscalao>.Convert<WSEscalao>(lista);
        }
        public static List<WSEscalao> GetAll()
        {
            return Convert(QuabeLor.Business.Escaloes.EscalaoList.SelectAll(QuabeLor.Sige3.Business.Sige3AppBase.Database));
        }

        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }
        public static WSEscalao GetByID(long ID)
        {
            WSEscalao escalao = new WSEscalao();
            escalao.Select(ID);
            return escalao; 
        }
        public string ExternalID
        {
            get { return Entity.ExternalID; }
            set { Entity.ExternalID = value; }
        }
    }
}
