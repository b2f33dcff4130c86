using System;
using System.Collections.Generic;
using QuabeLor.Business.ActividadeTurmas;
using QuabeLor.Business.Actividades;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices.DataClasses
{
    /// <summary>
    /// Wrapper da turma de actividade.
    /// </summary>
    public class WSActividadeTurma : SIGEWebService.UpdatableEntity<ActividadeTurma>, IExternalEntity
    {
        #region Construtores

        /// <summary>
        /// A new wrapper always holds an empty ActividadeTurma bound to the shared application
        /// database.
        /// </summary>
        public WSActividadeTurma()
        {
            Entity = new ActividadeTurma(Sige3AppBase.Database);
        }

        /// <summary>
        /// Construtor que recebe uma turma de actividade
        /// </summary>
        /// <param name="iten"></param>
        public WSActividadeTurma(ActividadeTurma iten)
            : base(iten)
        {}

        #endregion

        /// <summary>
        /// Wraps each ActividadeTurma of the list through the generic wrapper converter.
        /// </summary>
        public static List<WSActividadeTurma> Convert(List<ActividadeTurma> lista)
        {
            return SIGEWebService.EntityWrapper<ActividadeTurma>.Convert<WSActividadeTurma>(lista);
        }

        #region Operadores implícitos

        /// <summary>
        /// Converte para WSActividadeTurma
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator WSActividadeTurma(ActividadeTurma item)
        {
            // A null entity maps to a null wrapper.
            if (item == null) return null;
            return new WSActividadeTurma(item);
        }

        /// <summary>
        /// Converte para ActividadeTurma
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator ActividadeTurma(WSActividadeTurma item)
        {
            // Returns the wrapped entity itself, not a copy.
            if (item == null) return null;
            return item.Entity;
        }

        #endregion

        /// <summary>
        /// Devolve a WSActividadeTurma correspondente ao ID especificado.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static WSActividadeTurma GetByID(long ID)
        {
            // The outcome of Select is ignored, so an unknown ID still yields a wrapper and never
            // null.
            var act = new WSActividadeTurma();
            act.Select(ID);
            return act;
        }

        #region Propriedades do objecto

        /// <summary>
        /// Descrição da turma
        /// </summary>
        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }

        /// <summary>
        /// refActividadeNivel
        /// </summary>
        public long refActividadeNivel
        {
            // Exposed as refActividadeNivel but stored in the entity's refNivel.
            get { return Entity.refNivel; }
            set { Entity.refNivel = value; }
        }

        /// <summary>
        /// Nome do nível
        /// </summary>
        public string ActividadeNivelNome
        {
            // Read-only in effect: the setter discards the value.
            get { return Entity.NivelNome; }
            set { }
        }

        /// <summary>
        /// refProduto
        /// </summary>
        public long refProduto
        {
            get { return Entity.refProduto; }
            set { Entity.refProduto = value; }
        }

        /// <summary>
        /// Número de vagas
        /// </summary>
        public int NumeroVagas
        {
            get { return Entity.NumeroVagas; }
            set { Entity.NumeroVagas = value; }
        }

        #endregion
    
        #region ExternalID

        private string ExternalID
        {
            // Always reads as an empty string and drops any value written to it.
            get { return ""; }
            set {  }
        }

        #endregion

        /// <summary>
        /// Returns every class, each wrapped as a WSActividadeTurma.
        /// </summary>
        public static List<WSActividadeTurma> GetAll()
        {
            return Convert(ActividadeTurmaList.GetAll());
        }

        /// <summary>
        /// Apaga a entidade actividade turma
        /// </summary>
        /// <returns></returns>
        public Result<bool> Apagar()
        {
            // Gives three outcomes: Ok(true) when deleted, the entity's own error text when the
            // delete fails, and a fixed message when there is no entity.
            if (Entity != null)
            {
                if (Entity.Delete())
                    return Result<bool>.NewOk(true);
                return Result<bool>.Error(Entity.ErrorMsg());
            }
            return Result<bool>.Error("Objecto actividade turma inválido");
        }
    }
}
