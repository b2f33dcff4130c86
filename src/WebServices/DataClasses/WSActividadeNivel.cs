using System;
using System.Collections.Generic;
using QuabeLor.Business.ActividadeNivels;
using QuabeLor.Business.Actividades;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices.DataClasses
{
    /// <summary>
    /// Wrapper do nível de actividade.
    /// </summary>
    public class WSActividadeNivel : SIGEWebService.UpdatableEntity<ActividadeNivel>, IExternalEntity
    {
        #region Construtores

        /// <summary>
        /// A new wrapper always holds an empty ActividadeNivel bound to the shared application
        /// database.
        /// </summary>
        public WSActividadeNivel()
        {
            Entity = new ActividadeNivel(Sige3AppBase.Database);
        }

        /// <summary>
        /// Construtor que recebe um nível de actividade
        /// </summary>
        /// <param name="iten"></param>
        public WSActividadeNivel(ActividadeNivel iten)
            : base(iten)
        {}

        #endregion

        /// <summary>
        /// Wraps each ActividadeNivel of the list through the generic wrapper converter.
        /// </summary>
        public static List<WSActividadeNivel> Convert(List<ActividadeNivel> lista)
        {
            return SIGEWebService.EntityWrapper<ActividadeNivel>.Convert<WSActividadeNivel>(lista);
        }

        #region Operadores implícitos

        /// <summary>
        /// Converte para WSActividadeNivel
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator WSActividadeNivel(ActividadeNivel item)
        {
            // A null entity maps to a null wrapper.
            if (item == null) return null;
            return new WSActividadeNivel(item);
        }

        /// <summary>
        /// Converte para ActividadeNivel
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator ActividadeNivel(WSActividadeNivel item)
        {
            // Returns the wrapped entity itself, not a copy.
            if (item == null) return null;
            return item.Entity;
        }

        #endregion

        /// <summary>
        /// Devolve a WSActividadeNivel correspondente ao ID especificado.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static WSActividadeNivel GetByID(long ID)
        {
            // The outcome of Select is ignored, so an unknown ID still yields a wrapper and never
            // null.
            var act = new WSActividadeNivel();
            act.Select(ID);
            return act;
        }

        #region Propriedades do objecto

        /// <summary>
        /// Descrição do nivel
        /// </summary>
        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }

        /// <summary>
        /// refActividade
        /// </summary>
        public long refActividade
        {
            get { return Entity.refActividade; }
            set { Entity.refActividade = value; }
        }

        /// <summary>
        /// Nome Actividade
        /// </summary>
        public string ActividadeNome
        {
            // Read-only in effect: the setter discards the value, so incoming data cannot change
            // the activity name from here.
            get { return Entity.ActividadeNome; }
            set { }
        }

        #endregion
    
        /// <summary>
        /// Returns every level, each wrapped as a WSActividadeNivel.
        /// </summary>
        public static List<WSActividadeNivel> GetAll()
        {
            return Convert(ActividadeNivelList.GetAll());
        }
    }
}
