using QuabeLor.Business.RegimeEnsinos;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using System;
using System.Collections.Generic;

namespace SIGE3WebService.DataClasses
{
    /// <summary>
    /// Classe para suporte de chamadas Webservices
    /// </summary>
    public class WSRegimeEnsino : EntityWrapper<RegimeEnsino>
    {
        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        public WSRegimeEnsino()
        {
            // New regimes start from an empty RegimeEnsino bound to the shared database.
            Entity = new RegimeEnsino(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        /// <param name="iten">Objecto RegimeEnsinoDTO a converter.</param>
        public WSRegimeEnsino(RegimeEnsino iten) : base(iten) { }

        /// <summary>
        /// Converte uma lista de objectos RegimeEnsinoDTO para uma lista de objectos WSRegimeEnsino
        /// </summary>
        /// <param name="lista">Lista de objectos da classe RegimeEnsinoDTO</param>
        /// <returns>Lista de objectos WSRegimeEnsino </returns>
        public static List<WSRegimeEnsino> Convert(List<RegimeEnsino> lista)
        {
            // Each regime is wrapped without copying, so property setters write through to the
            // business entity.
            return Convert<WSRegimeEnsino>(lista);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto RegimeEnsinoDTO para um objecto WSRegimeEnsino
        /// </summary>
        /// <param name="item">RegimeEnsinoDTO a converter</param>
        public static implicit operator WSRegimeEnsino(RegimeEnsino item)
        {
            // A null regime converts to null instead of an empty wrapper.
            if (item == null) return null;
            else return new WSRegimeEnsino(item);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto WSRegimeEnsino para um objecto de RegimeEnsinoDTO
        /// </summary>
        /// <param name="item">WSRegimeEnsino a converter</param>
        public static implicit operator RegimeEnsino(WSRegimeEnsino item)
        {
            // Unwrapping returns the same entity instance that the wrapper holds.
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// Unlike the other wrappers, this class has no GetByID; ID is exposed as a plain
        /// read-write property.
        /// </summary>
        public Int64 ID { get { return Entity.ID; } set { Entity.ID = value; } }
        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }

        public static List<WSRegimeEnsino> GetAll()
        {
            // Every regime returned by RegimeEnsinoList.GetAll is wrapped, in the order it returns
            // them.
            return Convert(RegimeEnsinoList.GetAll());
        }
    }
}
