using System;
using QuabeLor.Business.Utilizadores;
using SIGEWebService;
using SIGEWebService.DataClasses;

namespace QuabeLor.WebServices.DataClasses
{
    /// <summary>
    /// Configurações de importação de utilizador
    /// </summary>
    public class UtilizadorImportConfig
    {
        /// <summary>
        /// Autoriza Saída almoço
        /// </summary>
        public Boolean AutorizaSaidaAlmoco { get; set; }

        /// <summary>
        /// Horário de turma
        /// </summary>
        public Boolean HorarioTurma { get; set; }

        /// <summary>
        /// Acesso Escolar
        /// </summary>
        public Boolean AcessoEscolar { get; set; }

        /// <summary>
        /// Saída Livre
        /// </summary>
        public Boolean SaidaLivre { get; set; }

        /// <summary>
        /// Saída Furos
        /// </summary>
        public Boolean SaidaFuros { get; set; }

        /// <summary>
        /// Saída Último tempo
        /// </summary>
        public Boolean SaidaUltimoTempo { get; set; }

        /// <summary>
        /// Saída Intervalos
        /// </summary>
        public Boolean SaidaIntervalos { get; set; }

        /// <summary>
        /// Saída Acompanhado
        /// </summary>
        public Boolean SaidaAcompanhado { get; set; }

        /// <summary>
        /// DataIncricao
        /// </summary>
        public Boolean DataIncricao { get; set; }

        /// <summary>
        /// DataNascimento
        /// </summary>
        public Boolean DataNascimento { get; set; }
    
        public UtilizadorImportConfig()
        {
            
        }
    }
}
