using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using System;
using System.Collections.Generic;

namespace SIGE3WebService.DataClasses
{
    /// <summary>
    /// Classe para suporte de chamadas Webservices
    /// </summary>
    public class WSNavAluno : WSNavUtilizador
    {
        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        public WSNavAluno()
        {
            // The base constructor runs first and also creates an Utilizador, so this one replaces
            // it with a new Utilizador of its own.
            Entity = new Utilizador(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        /// <param name="item">Objecto UtilizadorDTO a converter.</param>
        public WSNavAluno(Utilizador item) : base(item) { }

        /// <summary>
        /// Converte uma lista de objectos UtilizadorDTO para uma lista de objectos WSNavAluno
        /// </summary>
        /// <param name="lista">Lista de objectos da classe UtilizadorDTO</param>
        /// <returns>Lista de objectos WSNavAluno </returns>
        public static List<WSNavAluno> Convert(List<Utilizador> lista)
        {
            // Conversion goes through the generic helper of EntityWrapper<Utilizador>, which wraps
            // each user as a WSNavAluno sharing the same entity.
            return EntityWrapper<Utilizador>.Convert<WSNavAluno>(lista);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto UtilizadorDTO para um objecto WSNavAluno
        /// </summary>
        /// <param name="item">UtilizadorDTO a converter</param>
        public static implicit operator WSNavAluno(Utilizador item)
        {
            // A null user converts to null, not to an empty wrapper.
            if (item == null) return null;
            else return new WSNavAluno(item);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto WSNavAluno para um objecto de UtilizadorDTO
        /// </summary>
        /// <param name="item">WSNavAluno a converter</param>
        public static implicit operator Utilizador(WSNavAluno item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// The returned wrapper always exists, even when no user has the given ID.
        /// </summary>
        public static WSNavAluno GetByID(long ID)
        {
            WSNavAluno ent = new WSNavAluno();
            ent.Select(ID);
            return ent;
        }

        public static List<WSNavAluno> GetAll()
        {
            // Only users of type aluno are listed, unlike WSNavUtilizador.GetAll, which lists
            // every user.
            return Convert(UtilizadorList.GetByTipo(UtilizadorTipos.aluno));
        }

        public string Ano { get { return Entity.Ano; } }
        /// <summary>
        /// Empty when the student has no Turma.
        /// </summary>
        public string Turma { get { return Entity.Turma == null ? "" : Entity.Turma.Nome; } }

        /// <summary>
        /// The guardian fields map onto the student's own contact fields, so setting EE_Mail
        /// changes Entity.Email.
        /// </summary>
        public string EE { get { return Entity.EncEducacao; } set { Entity.EncEducacao = value; } }
        public string EE_Mail { get { return Entity.Email; } set { Entity.Email = value; } }
        public string EE_Telemovel { get { return Entity.Telemovel; } set { Entity.Telemovel = value; } }
        public string EE_TelfCasa { get { return Entity.TelCasa; } set { Entity.TelCasa = value; } }
        public string EE_TelfEmprego { get { return Entity.TelEmprego; } set { Entity.TelEmprego = value; } }
    }
}
