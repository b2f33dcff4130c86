/*
 * Wraps a PlanoCC entity for the web service. Its fields are exposed as read/write properties that
 * forward to the wrapped Entity on every call and hold no state of their own. Wrappers come from
 * the constructors, the implicit conversions, Convert for lists, GetByID and GetAll. Converting
 * back to PlanoCC hands out the wrapper's Entity.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Business;
using SIGEWebService;

namespace QuabeLor.WebServices.DataClasses
{
    /// <summary>
    /// Wrapper do movimento do plano.
    /// </summary>
    public class WSPlanoCC : EntityWrapper<PlanoCC>
    {
        #region Construtores

        /// <summary>
        /// Wraps a new PlanoCC bound to the shared Sige3AppBase.Database, so the properties have an
        /// entity to forward to before anything is loaded.
        /// </summary>
        public WSPlanoCC()
        {
            Entity = new PlanoCC(Sige3AppBase.Database);
        }

        /// <summary>
        /// Construtor que recebe um movimento do plano
        /// </summary>
        /// <param name="iten"></param>
        public WSPlanoCC(PlanoCC iten)
            : base(iten)
        {}

        #endregion

        #region Propriedades do objecto

        /// <summary>
        /// ID
        /// </summary>
        public long ID
        {
            // Each accessor dereferences Entity, so if Entity is null any property read or write
            // throws NullReferenceException.
            get { return Entity.ID; }
            // Setting ID only changes the in-memory entity; nothing in this class loads or saves
            // because of it.
            set { Entity.ID = value; }
        }

        /// <summary>
        /// refPlano
        /// </summary>
        public long refPlano
        {
            get { return Entity.refPlano; }
            set { Entity.refPlano = value; }
        }
        
        /// <summary>
        /// refDocumento
        /// </summary>
        public long refDocumento
        {
            get { return Entity.refDocumento; }
            set { Entity.refDocumento = value; }
        }
        
        /// <summary>
        /// refFechoCaixa
        /// </summary>
        public long refFechoCaixa
        {
            get { return Entity.refFechoCaixa; }
            set { Entity.refFechoCaixa = value; }
        }
        
        /// <summary>
        /// Data
        /// </summary>
        public DateTime Data
        {
            get { return Entity.Data; }
            set { Entity.Data = value; }
        }
        
        /// <summary>
        /// Descricao
        /// </summary>
        public string Descricao
        {
            get { return Entity.Descricao; }
            set { Entity.Descricao = value; }
        }
        
        /// <summary>
        /// Ignorar
        /// </summary>
        public bool Igonar
        {
            get { return Entity.Igonar; }
            set { Entity.Igonar = value; }
        }
        
        /// <summary>
        /// Saldo inicial
        /// </summary>
        public bool IsSaldoInicial
        {
            get { return Entity.IsSaldoInicial; }
            set { Entity.IsSaldoInicial = value; }
        }
        
        /// <summary>
        /// Mes
        /// </summary>
        public int Mes
        {
            get { return Entity.Mes; }
            set { Entity.Mes = value; }
        }
        
        /// <summary>
        /// PC
        /// </summary>
        public long PC
        {
            get { return Entity.PC; }
            set { Entity.PC = value; }
        }
        
        /// <summary>
        /// USR
        /// </summary>
        public long USR
        {
            get { return Entity.USR; }
            set { Entity.USR = value; }
        }
        
        /// <summary>
        /// Valor
        /// </summary>
        public decimal Valor
        {
            get { return Entity.Valor; }
            set { Entity.Valor = value; }
        }
        
        /// <summary>
        /// UPD
        /// </summary>
        public DateTime UPD
        {
            get { return Entity.UPD; }
            set { Entity.UPD = value; }
        }
        
        #endregion
  
        #region Taboo methods

        public static List<WSPlanoCC> Convert(List<PlanoCC> lista)
        {
            // Delegates the whole list to the generic EntityWrapper conversion for this wrapper
            // type.
            return EntityWrapper<PlanoCC>.Convert<WSPlanoCC>(lista);
        }
        
        /// <summary>
        /// Converte para WSPlanoCC
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator WSPlanoCC(PlanoCC item)
        {
            // A null entity gives a null wrapper. Otherwise each conversion builds a new wrapper,
            // so converting the same PlanoCC twice gives two wrappers over one entity.
            if (item == null) return null;
            return new WSPlanoCC(item);
        }

        /// <summary>
        /// Converte para PlanoCC
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator PlanoCC(WSPlanoCC item)
        {
            if (item == null) return null;
            // A null wrapper gives null; otherwise the wrapped Entity itself is returned.
            return item.Entity;
        }

        #endregion 

        #region static methods

        /// <summary>
        /// Devolve a WSPlanoCC correspondente ao ID especificado.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static WSPlanoCC GetByID(long ID)
        {
            // Loads through a bare PlanoCC and relies on the implicit conversion at the return to
            // wrap it.
            var planocc = new PlanoCC(Sige3AppBase.Database);
            planocc.Select(ID);
            // planocc is never null here, so a wrapper is always returned; whether Select found a
            // row with that ID is not checked in this method.
            return planocc;
        }

        #endregion
    
        public static List<WSPlanoCC> GetAll()
        {
            // Wraps every PlanoCC returned by PlanoCCList.GetAll through Convert.
            return Convert(PlanoCCList.GetAll());
        }
    }
}
