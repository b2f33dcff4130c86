using QuabeLor.Business.Familias;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using System;
using System.Collections.Generic;

namespace SIGE3WebService.DataClasses
{
    /// <summary>
    /// Classe para suporte de chamadas Webservices
    /// </summary>
    public class WSFamilia : EntityWrapper<Familia>
    {
        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        public WSFamilia()
        {
            // Every new wrapper starts from an empty Familia bound to the shared application
            // database, so the properties below never dereference a null Entity.
            Entity = new Familia(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        /// <param name="iten">Objecto Familia a converter.</param>
        public WSFamilia(Familia iten) : base(iten)
        {
        }

        /// <summary>
        /// Converte uma lista de objectos Familia para uma lista de objectos WSFamilia
        /// </summary>
        /// <param name="lista">Lista de objectos da classe Familia</param>
        /// <returns>Lista de objectos WSFamilia </returns>
        public static List<WSFamilia> Convert(List<Familia> lista)
        {
            // Each element is wrapped in a new WSFamilia that shares the original Familia object,
            // so changes made through the wrapper reach the business entity.
            return Convert<WSFamilia>(lista);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto Familia para um objecto WSFamilia
        /// </summary>
        /// <param name="item">Familia a converter</param>
        public static implicit operator WSFamilia(Familia item)
        {
            // A null Familia converts to null instead of to a wrapper around a null entity, so
            // callers can test the result directly.
            if (item == null) return null;
            else return new WSFamilia(item);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto WSFamilia para um objecto de Familia
        /// </summary>
        /// <param name="item">WSFamilia a converter</param>
        public static implicit operator Familia(WSFamilia item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// The result is not null-checked: the returned wrapper always exists, even when Select
        /// finds no row for the given ID.
        /// </summary>
        public static WSFamilia GetByID(long ID)
        {
            var ent = new Familia(Sige3AppBase.Database);
            ent.Select(ID);
            // The implicit Familia to WSFamilia conversion does the wrapping here.
            return ent;
        }

        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }
        /// <summary>
        /// This assignment relies on the implicit conversions between WSSectorIRS and the sector
        /// type held by the entity.
        /// </summary>
        public WSSectorIRS SectorIRS { get { return Entity.SectorIRS; } set { Entity.SectorIRS = value; } }
        public Int64 ID { get { return Entity.ID; } set { Entity.ID = value; } }

        public static List<WSFamilia> GetAll()
        {
            return Convert(FamiliaList.GetAll());
        }
    }
}
