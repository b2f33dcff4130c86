namespace SIGEWebService.DataClasses
{
    using Business;
    using QuabeLor;
    using QuabeLor.Business.Config.RedeSIGE.Postos;
    using QuabeLor.Business.RegimeEnsinos;
    using QuabeLor.Business.Turmas;
    using QuabeLor.Business.Turmas.Ciclos;
    using QuabeLor.Business.Utilizadores;
    using QuabeLor.Business.Utilizadores.Grupos;
    using QuabeLor.Sige3.Business;
    using System.Collections.Generic;

    /// <summary>
    /// Classe de encapsulamento da entidade da Turma.
    /// </summary>
    public class WSTurma : UpdatableEntity<Turma>, IExternalEntity
    {
        #region Construtores

        /// <summary>
        /// Construtor naturaç de WSEntidade
        /// </summary>
        public WSTurma()
        {
            // The wrapper starts with an empty Turma bound to the shared database. Setters and
            // Select can then run before any load.
            Entity = new Turma(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria objecto com base na iteração
        /// </summary>
        /// <param name="iten">Item</param>
        public WSTurma(Turma iten)
            : base(iten)
        {
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// ExternalID do Ano Lectivo da Turma
        /// </summary>
        public long? AnoLectivoID
        {
            get
            {
                // The business value converts implicitly to long?.
                return Entity.refAnoLectivo;
            }

            set
            {
                // A missing value leaves the current year untouched, so an absent element in a
                // request does not clear it.
                if (!value.HasValue)
                    return;

                Entity.refAnoLectivo = value.Value;
            }
        }

        /// <summary>
        /// ExternalID do Estabelecimento da Turma
        /// </summary>
        public long EstablecimentoID
        {
            get
            {
                return Entity.refEstablecimento;
            }

            set
            {
                Entity.refEstablecimento = value;
            }
        }

        /// <summary>
        /// Converte lista de entidades de negócio para lista de WS
        /// </summary>
        /// <param name="lista">Objectos de negócio</param>
        /// <returns>Lista convertida</returns>
        public static List<WSTurma> Convert(List<Turma> lista)
        {
            // Each business object is wrapped. The list order follows the input.
            return EntityWrapper<Turma>.Convert<WSTurma>(lista);
        }

        #endregion

        #region Métodos Implícitos
        /// <summary>
        /// Implicit da WS para Business
        /// </summary>
        public static implicit operator WSTurma(Turma item)
        {
            // Null passes through, so a conversion never produces a wrapper around a null entity.
            if (item == null)
                return null;
            else
                return new WSTurma(item);
        }

        /// <summary>
        /// Implicit de Business para WS
        /// </summary>
        public static implicit operator Turma(WSTurma item)
        {
            // Returns the same wrapped instance, so changes to it show through the wrapper.
            if (item == null)
                return null;
            else
                return item.Entity;
        }

        #endregion Métodos Implícitos

        #region Métodos Estáticos

        /// <summary>
        /// Retorna uma entidade dada a ID da ExternalID da entidade.
        /// </summary>
        public static WSTurma GetByID(long ID)
        {
            // The Result of Select is not examined, so a wrapper is returned in every case.
            var wp = new WSTurma();
            wp.Select(ID);
            return wp;
        }

        /// <summary>
        /// Retorna lista de Turmas
        /// </summary>
        public static List<WSTurma> GetAll()
        {
            // Loads every Turma from the shared database.
            return Convert(TurmaList.SelectAll(Sige3AppBase.Database));
        }
        #endregion Métodos Estáticos

        /// <summary>
        /// Nome da Turma
        /// </summary>
        public string Nome
        {
            get
            {
                return Entity.Nome;
            }

            set
            {
                Entity.Nome = value;
            }
        }

        #region IExternalEntity Members

        /// <summary>
        /// External Id
        /// </summary>
        public string ExternalID
        {
            get
            {
                return Entity.ExternalID;
            }

            set
            {
                Entity.ExternalID = value;
            }
        }

        #endregion

        #region Cast Métodos

        /// <summary>
        /// Ano
        /// </summary>
        public WSAno Ano
        {
            get
            {
                // These casts use the wrappers' conversion operators in both directions.
                return (WSAno)Entity.Ano;
            }

            set
            {
                Entity.Ano = (QuabeLor.Business.NotasFaltas.Ano)value;
            }
        }

        /// <summary>
        /// Ciclo
        /// </summary>
        public WSCiclo Ciclo
        {
            get
            {
                return (WSCiclo)Entity.Ciclo;
            }

            set
            {
                Entity.Ciclo = (TurmaCiclo)value;
            }
        }

        /// <summary>
        /// Regime
        /// </summary>
        public SIGE3WebService.DataClasses.WSRegimeEnsino Regime
        {
            get
            {
                return (SIGE3WebService.DataClasses.WSRegimeEnsino)Entity.Regime;
            }

            set
            {
                Entity.Regime = (RegimeEnsino)value;
            }
        }

        #endregion
    }

}

namespace SIGE3WebService.DataClasses
{
    using QuabeLor;
    using QuabeLor.Business.Utilizadores.Grupos;
    using QuabeLor.Sige3.Business;
    using System.Collections.Generic;

    /// <summary>
    /// Classe de encapsulamento da entidade UtilizadorGrupo.
    /// </summary>
    public class WSUtilizadorGrupo : SIGEWebService.UpdatableEntity<QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo>, IExternalEntity
    {
        #region Construtores

        /// <summary>
        /// Construtor naturaç de WSEntidade
        /// </summary>
        public WSUtilizadorGrupo()
        {
            // The wrapper starts with an empty group bound to the shared database, so setters and
            // Select work before loading.
            Entity = new QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria objecto com base na iteração
        /// </summary>
        /// <param name="iten">Item</param>
        public WSUtilizadorGrupo(QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo iten)
            : base(iten)
        {
        }
        #endregion

        /// <summary>
        /// Converte lista de entidades de negócio para lista de WS
        /// </summary>
        /// <param name="lista">Objectos de negócio</param>
        /// <returns>Lista convertida</returns>
        public static List<WSUtilizadorGrupo> Convert(List<QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo> lista)
        {
            // Each business object is wrapped, and the input order is kept.
            return SIGEWebService.EntityWrapper<QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo>.Convert<WSUtilizadorGrupo>(lista);
        }

        #region Métodos Implícitos
        /// <summary>
        /// Implicit da WS para Business
        /// </summary>
        public static implicit operator WSUtilizadorGrupo(QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo item)
        {
            // Null passes through as null.
            if (item == null)
                return null;
            else
                return new WSUtilizadorGrupo(item);
        }

        /// <summary>
        /// Implicit de Business para WS
        /// </summary>
        public static implicit operator QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo(WSUtilizadorGrupo item)
        {
            // Returns the wrapped instance itself.
            if (item == null)
                return null;
            else
                return item.Entity;
        }

        #endregion Métodos Implícitos

        #region Métodos Estáticos

        /// <summary>
        /// Retorna uma entidade dada a ID da ExternalID da entidade.
        /// </summary>
        public static WSUtilizadorGrupo GetByID(long ID)
        {
            // The Result of Select is not examined, so a wrapper is always returned.
            WSUtilizadorGrupo wp = new WSUtilizadorGrupo();
            wp.Select(ID);
            return wp;
        }
        #endregion Métodos Estáticos

        /// <summary>
        /// Nome do Grupo de Utilizador
        /// </summary>
        public string Nome
        {
            get
            {
                return Entity.Nome;
            }

            set
            {
                Entity.Nome = value;
            }
        }

        /// <summary>
        /// Tipo de Utilizador
        /// </summary>
        public QuabeLor.Types.Enums2.UtilizadorGrupoTipos Tipo
        {
            get
            {
                return Entity.Tipo;
            }

            set
            {
                Entity.Tipo = value;
            }
        }

        /// <summary>
        /// Retorna lista de Grupos de Utilizador
        /// </summary>
        public static List<WSUtilizadorGrupo> GetAll()
        {
            // Loads every user group from the shared database.
            return Convert(UtilizadorGrupoList.SelectAll(Sige3AppBase.Database));
        }

    }

}
