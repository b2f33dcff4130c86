using System;
using System.Collections.Generic;
using QuabeLor.Business.Actividades;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices.DataClasses
{
    /// <summary>
    /// Wrapper da actividade.
    /// </summary>
    public class WSActividade : SIGEWebService.UpdatableEntity<Actividade>, IExternalEntity
    {
        #region Construtores

        /// <summary>
        /// A new wrapper always holds an empty Actividade bound to the shared application database,
        /// so Select or property setters never see a null Entity.
        /// </summary>
        public WSActividade()
        {
            Entity = new Actividade(Sige3AppBase.Database);
        }

        /// <summary>
        /// Construtor que recebe uma actividade
        /// </summary>
        /// <param name="iten"></param>
        public WSActividade(Actividade iten)
            : base(iten)
        {}

        #endregion

        /// <summary>
        /// Wraps each Actividade of the list in a WSActividade through the generic wrapper
        /// converter.
        /// </summary>
        public static List<WSActividade> Convert(List<Actividade> lista)
        {
            return SIGEWebService.EntityWrapper<Actividade>.Convert<WSActividade>(lista);
        }

        #region Operadores implícitos

        /// <summary>
        /// Converte para WSActividade
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator WSActividade(Actividade item)
        {
            // A null entity maps to a null wrapper, never to a wrapper around null.
            if (item == null) return null;
            return new WSActividade(item);
        }

        /// <summary>
        /// Converte para Actividade
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator Actividade(WSActividade item)
        {
            // Hands back the same wrapped entity instance, so changes made through either side are
            // seen by both.
            if (item == null) return null;
            return item.Entity;
        }

        #endregion

        /// <summary>
        /// Devolve a WSActividade correspondente ao ID especificado.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static WSActividade GetByID(long ID)
        {
            // The result of Select is not checked, so an unknown ID still returns a wrapper rather
            // than null.
            var act = new WSActividade();
            act.Select(ID);
            return act;
        }

        #region Propriedades do objecto

        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }

        #endregion

        /// <summary>
        /// Returns every activity, each wrapped as a WSActividade.
        /// </summary>
        public static List<WSActividade> GetAll()
        {
            return Convert(ActividadeList.GetAll());
        }
    }
}
