using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SIGE3WebService.DataClasses
{
    /// <summary>
    /// Classe para suporte de chamadas Webservices
    /// </summary>
    public class WSNavUtilizador : UpdatableEntity<Utilizador>
    {
        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        public WSNavUtilizador()
        {
            // New users start from an empty Utilizador bound to the shared database.
            Entity = new Utilizador(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        /// <param name="item">Objecto UtilizadorDTO a converter.</param>
        public WSNavUtilizador(Utilizador item)
            : base(item)
        {
        }

        /// <summary>
        /// Converte uma lista de objectos UtilizadorDTO para uma lista de objectos WSNavUtilizador
        /// </summary>
        /// <param name="lista">Lista de objectos da classe UtilizadorDTO</param>
        /// <returns>Lista de objectos WSNavUtilizador </returns>
        public static List<WSNavUtilizador> Convert(List<Utilizador> lista)
        {
            return EntityWrapper<Utilizador>.Convert<WSNavUtilizador>(lista);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto UtilizadorDTO para um objecto WSNavUtilizador
        /// </summary>
        /// <param name="item">UtilizadorDTO a converter</param>
        public static implicit operator WSNavUtilizador(Utilizador item)
        {
            if (item == null) return null;
            else return new WSNavUtilizador(item);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto WSNavUtilizador para um objecto de UtilizadorDTO
        /// </summary>
        /// <param name="item">WSNavUtilizador a converter</param>
        public static implicit operator Utilizador(WSNavUtilizador item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// The returned wrapper always exists, even when Select finds no user with the given ID.
        /// </summary>
        public static WSNavUtilizador GetByID(long ID)
        {
            WSNavUtilizador ent = new WSNavUtilizador();
            ent.Select(ID);
            return ent;
        }

        public static List<WSNavUtilizador> GetAll()
        {
            return Convert(UtilizadorList.SelectByAll());
        }

        /// <summary>
        /// Teachers come first and staff after them, in the order each query returns them; a user
        /// returned by both queries appears twice.
        /// </summary>
        public static List<WSNavUtilizador> GetProfessoresFuncionarios()
        {
            List<Utilizador> lista = new List<Utilizador>();
            lista.AddRange(UtilizadorList.GetByTipo(UtilizadorTipos.professor));
            lista.AddRange(UtilizadorList.GetByTipo(UtilizadorTipos.funcionario));
            return Convert(lista);
        }

        /// <summary>
        /// The value is exposed as Int64 but stored as int, so a setter value above int.MaxValue
        /// wraps around in the default unchecked context, for example 2147483648 becomes
        /// -2147483648.
        /// </summary>
        public Int64 Processo { get { return Entity.Processo; } set { Entity.Processo = (int)value; } }
        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }
        public string NomeCompleto { get { return Entity.NomeCompleto; } set { Entity.NomeCompleto = value; } }
        public QuabeLor.Types.Enums2.Sexos Sexo { get { return Entity.Sexo; } set { Entity.Sexo = value; } }
        /// <summary>
        /// Rua is mapped to the whole Morada field.
        /// </summary>
        public string Rua { get { return Entity.Morada; } set { Entity.Morada = value; } }
        public string Localidade { get { return Entity.Localidade; } set { Entity.Localidade = value; } }
        public string CodigoPostal { get { return Entity.CodigoPostal; } set { Entity.CodigoPostal = value; } }
        public DateTime DataNascimento { get { return Entity.DataNascimento; } set { Entity.DataNascimento = value; } }
        public string NumeroBI { get { return Entity.BI; } set { Entity.BI = value; } }
        public DateTime DataBI { get { return Entity.BIDataEmissao; } set { Entity.BIDataEmissao = value; } }
        public string ArquivoBI { get { return Entity.BIArquivo; } set { Entity.BIArquivo = value; } }
        public DateTime DataValidadeBI { get { return Entity.BIValidade; } set { Entity.BIValidade = value; } }
        public string Nacionalidade { get { return Entity.Nacionalidade; } set { Entity.Nacionalidade = value; } }
        /// <summary>
        /// The photo is read-only here; a client cannot set it through this wrapper.
        /// </summary>
        public Bitmap Foto { get { return Entity.ImagemBmp; } }

        /// <summary>
        /// The login maps to the Windows user name stored on the user.
        /// </summary>
        public string LoginUtilizador { get { return Entity.WindowsUserName; } set { Entity.WindowsUserName = value; } }
        /// <summary>
        /// CentroCusto always returns an empty string and has no setter.
        /// </summary>
        public string CentroCusto { get { return ""; } }
    }
}
