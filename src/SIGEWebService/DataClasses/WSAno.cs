/*
 * Exposes an Ano record to the web service through UpdatableEntity, which supplies loading, insert
 * and update; this class adds the Nome and ExternalID fields and list conversion. The implicit
 * operators let Ano and WSAno stand in for each other, mapping null to null.
 */
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using QuabeLor.Data;

namespace SIGEWebService.DataClasses
{
    public class WSAno : UpdatableEntity<Ano>, QuabeLor.IExternalEntity
    {
        public WSAno() : base() 
        { 
            Entity = new Ano(Sige3AppBase.Database); 
        }
        public WSAno(Ano iten) : base(iten) { }

        public static List<WSAno> Convert(List<Ano> lista) 
        {
            return Convert<WSAno>(lista);
        }
        public static implicit operator WSAno(Ano item)
        { 
            if (item == null) return null;
            return new WSAno(item);
        }
        public static implicit operator Ano(WSAno item)
        { 
            if (item == null) return null;
            return item.Entity;
        }

        /// <summary>
        /// The Result of Select is dropped, so an ID that is not found still returns a wrapper
        /// rather than null.
        /// </summary>
        public static WSAno GetByID(long ID)
        {
            WSAno t = new WSAno();
            t.Select(ID);
            return t;
        }
        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }        
        public string ExternalID
        {
            get { return Entity.ExternalID; }
            set { Entity.ExternalID = value; }
        }

        public static List<WSAno> GetAll()
        {
            return Convert(AnoList.SelectAll(Sige3AppBase.Database));
        }
    }
}
