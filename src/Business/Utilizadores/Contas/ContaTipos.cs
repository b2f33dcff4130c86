namespace QuabeLor.Business.Utilizadores.Contas
{
    /// <summary>
    /// The ContaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// Normal to POSUTI follow EnumT's switch order.
    /// NaoDeterminada is -1000, the not-set value: EnumList puts it first and labels it
    /// Seleccionar; UtilizadorConta starts with Indefinido and refuses to save it, Utilizador tests
    /// none the same way, so both name it.
    /// Several callers spell one account kind another way; those names share its value: the user's
    /// own account (NormalUtilizador, Comum, Particular, Utilizador: GetConta(Utilizador) gives the
    /// account the code calls contaN), the subsidised one (ContaSubsidiada, Subsidio, Subsidios,
    /// Subsidiado, and SASE, which EnumList labels Subsidiada), VisitasEstudo, the support articles
    /// (ArtigoApoio, ArtigoApoiado, Artigo), the school books (Manuais, ContaManuais, Livro,
    /// Livros), ContaAutoConsumo, Suplementos, the SIGA account (ContaSiga, VDSIGA: PosSession
    /// sells through it when it sells by the SIGA account, Sige) and Credito. The billing run reads
    /// the account the users' accounts are made for (ContaParaFaturacao) as ParaFaturacao; the
    /// returns (IntegrarVendaDevolucao) read the external account (Externos, whose documents post
    /// through CaixaManuais) as Externa; the support-articles account (ArtigosApoio) sells the
    /// products flagged Apoio_Active, which the product and order checks name Servico and Apoio.
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// </remarks>
    public enum ContaTipos
    {
        Normal = 0,
        Subsidiada = 1,
        VisitaEstudo = 2,
        ArtigosApoio = 3,
        ManuaisEscolares = 4,
        SMS = 5,
        AutoConsumo = 6,
        Suplemento = 7,
        SIGA = 8,
        POSUTI = 9,
        ContaSiga = SIGA,
        FundoPessoal = 10,
        Aluno = 11,
        FundoSocial = 12,
        ContaLivrosCadernosParaCedencia = 13,
        Eventual = 14,
        ContaSubsidiada = Subsidiada,
        ContaLivre = 15,
        ContaHorasFeriasLetrasCertificacoes = 16,
        ContaExcepcao = 17,
        VisitasEstudo = VisitaEstudo,
        Livro = ManuaisEscolares,
        Suplementos = Suplemento,
        Subsidio = Subsidiada,
        Livros = ManuaisEscolares,
        ArtigoApoio = ArtigosApoio,
        Externos = 18,
        Artigo = ArtigosApoio,
        Utilizador = Normal,
        Caixa = 19,
        ArtigoApoiado = ArtigosApoio,
        Externa = Externos,
        Subsidios = Subsidiada,
        Indefinido = NaoDeterminada,
        ArtigosApoioSocial = 21,
        ContaAutoConsumo = AutoConsumo,
        Crédito = 22,
        ContaManuais = ManuaisEscolares,
        Manuais = ManuaisEscolares,
        Suporte = 23,
        NormalUtilizador = Normal,
        none = NaoDeterminada,
        ContaVisitaEstudo = VisitaEstudo,
        ContaParaFaturacao = 24,
        AutoConsumoAjudas = 25,
        Subsidiado = Subsidiada,
        TicketBook = 26,
        ParaFaturacao = ContaParaFaturacao,
        SASE = Subsidiada,
        NaoDeterminada = -1000,
        Sige = SIGA,
        Credito = Crédito,
        Particular = Normal,
        Refeitorio = 28,
        Servico = ArtigosApoio,
        MultiBanco = 30,
        Apoio = ArtigosApoio,
        Tesouraria = 32,
        Cliente = 33,
        contaOutraEntidade = 34,
        Tabela = 35,
        BSI = 36,
        Refeicoes = 37,
        Comum = Normal,
        Familia = 38,
        Dependente = 39,
        VDSIGA = SIGA,
        Fatura = 40,
        Plano = 41,
        BDKandBia = 42,
        TarifarioOpcional = 43,
        Terceiros = 44,
        Descontos = 45,
        UtilizadorNormalSubcidiada = 46,
        UtilizadorForaHorario = 47,
        UtilizadorCantinaSubcidiada = 48,
        TaxaVerde = 49
    }
}
