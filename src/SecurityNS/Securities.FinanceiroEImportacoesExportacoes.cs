/*
 * Loads permission flags into static properties, one property per stored key, grouped in nested
 * static classes for finance settings, cost accounts, import/export features and the QuabeLor
 * tools. Each group's static constructor calls its own Refresh the first time any member of the
 * group is touched, and Refresh fetches every flag again through Securities.GetValue. A parent's
 * Refresh also calls the Refresh of the groups nested in it, so one call at the top of a branch
 * reloads that whole branch. The setters are private, so these Refresh methods are the only
 * writers shown.
 */
using System;
using System.Security;
using System.Data;
using System.ComponentModel;

using SecurityNS;

using QuabeLor.Business.ProfileActions;



// Namespace: SecurityNS


namespace SecurityNS
{
	public static partial class Securities
	{
        public static partial class Financeiro
        {
            public static partial class Contas
            {
                /// <summary>
                /// Nothing in this class assigns this property. Its private setter means only code
                /// inside Contas or the types nested in it can set it, so it stays null until such
                /// code runs. The DefaultValue and Description attributes only record metadata and
                /// do not give it a value.
                /// </summary>
                [DefaultValue(false)]
                [Description("Atribuição de código de contas dinâmicas")]
                public static ProfileAction ContasAtribuicaoCodigo { get; private set; }

            }

            /// <summary>
            /// Finance configuration flags. All 20 properties are loaded by Refresh below, and this
            /// group has no nested groups to cascade into. The Description attribute only labels
            /// the class and has no effect on loading.
            /// </summary>
            [Description("Configuração")]
            public static class Configuracao
            {
                /// <summary>
                /// The runtime runs this once, before the first access to any Configuracao member.
                /// If GetValue throws during that first Refresh, the exception escapes the type
                /// initializer. From then on, this access and every later access to Configuracao
                /// fails with TypeInitializationException.
                /// </summary>
                static Configuracao()
                {
                    Refresh();
                }

                /// <summary>
                /// Internal, so any code in the assembly can call it to reload the flags after the
                /// stored permissions change. Properties are replaced one at a time, in the order
                /// below. Code that reads several of these flags while a Refresh is running can
                /// therefore see some new values next to some old ones.
                /// </summary>
                internal static void Refresh()
                {
                    // Each key string is the same text as the property it fills. Every Refresh in
                    // this file keeps that rule. A new flag therefore needs a property, a matching
                    // GetValue line and the same name used as the key.
                    AvencaPeriodicidadePeriodo = Securities.GetValue("AvencaPeriodicidadePeriodo");
                    CentroCustoClassProdutos = Securities.GetValue("CentroCustoClassProdutos");
                    CentroCustoClassUtilizadores = Securities.GetValue("CentroCustoClassUtilizadores");
                    CentroCustoClassAno = Securities.GetValue("CentroCustoClassAno");
                    CentroCustoClassCiclo = Securities.GetValue("CentroCustoClassCiclo");
                    CentroCustoClassGrupo = Securities.GetValue("CentroCustoClassGrupo");
                    CentroCustoClassTurma = Securities.GetValue("CentroCustoClassTurma");

                    // Each assignment stands on its own, with no later line reading an earlier
                    // result. Regrouping or reordering these lines changes only the order of the
                    // GetValue calls.
                    PerfisFinanceirosProd = Securities.GetValue("PerfisFinanceirosProd");
                    PeriodicidadeAvencas = Securities.GetValue("PeriodicidadeAvencas");

                    CondicoesPagamento = Securities.GetValue("CondicoesPagamento");

                    CentrosCusto = Securities.GetValue("CentrosCusto");
                    // The keys are read in a different order from the one in which the properties
                    // are declared below. Nothing here depends on either order.
                    CentrosCustoPorLavandaria = Securities.GetValue("CentrosCustoPorLavandaria");
                    CentrosCustoPorPosto = Securities.GetValue("CentrosCustoPorPosto");

                    Series = Securities.GetValue("Series");
                    TiposDocumentos = Securities.GetValue("TiposDocumentos");

                    IVA = Securities.GetValue("IVA");
                    ModosPagamento = Securities.GetValue("ModosPagamento");

                    IRSProdutos = Securities.GetValue("IRSProdutos");
                    Bancos = Securities.GetValue("Bancos");
                    // The key "CAE" is also read by ImportacoesExportacoes.Refresh for its own CAE
                    // property, so both properties are fetched with the same key. Renaming the key
                    // in one place splits them apart.
                    CAE = Securities.GetValue("CAE");     
                }

                /// <summary>
                /// DefaultValue is read by nothing in these Refresh methods. The loaded value comes
                /// only from Securities.GetValue, whatever the attribute says.
                /// </summary>
                [DefaultValue(false)]
                [Description("Avença periodicidade período")]
                public static ProfileAction AvencaPeriodicidadePeriodo { get; private set; }

                [DefaultValue(false)]
                [Description("Centro custo classificação de produtos")]
                public static ProfileAction CentroCustoClassProdutos { get; private set; }

                [DefaultValue(false)]
                [Description("Centro custo classificação de utilizadores")]
                public static ProfileAction CentroCustoClassUtilizadores { get; private set; }

                [DefaultValue(false)]
                [Description("Centro custo Ano")]
                public static ProfileAction CentroCustoClassAno { get; private set; }

                [DefaultValue(false)]
                [Description("Centro custo Ciclo")]
                public static ProfileAction CentroCustoClassCiclo { get; private set; }

                [DefaultValue(false)]
                [Description("Centro custo Grupo")]
                public static ProfileAction CentroCustoClassGrupo { get; private set; }

                [DefaultValue(false)]
                [Description("Centro custo Turma")]
                public static ProfileAction CentroCustoClassTurma { get; private set; }

                /// <summary>
                /// This property has no DefaultValue attribute, unlike most of its neighbours.
                /// Loading still works the same way, through the matching GetValue call in Refresh.
                /// </summary>
                [Description("Perfis financeiros produtos")]
                public static ProfileAction PerfisFinanceirosProd { get; private set; }

                [DefaultValue(false)]
                [Description("Periodicidade de avenças")]
                public static ProfileAction PeriodicidadeAvencas { get; private set; }

                [DefaultValue(false)]
                [Description("Condições de pagamento")]
                public static ProfileAction CondicoesPagamento { get; private set; }

                [DefaultValue(false)]
                [Description("Centros de custo")]
                public static ProfileAction CentrosCusto { get; private set; }

                [DefaultValue(false)]
                [Description("Centros de custo por posto")]
                public static ProfileAction CentrosCustoPorPosto { get; private set; }

                [DefaultValue(false)]
                [Description("Centros de custo por lavandaria")]
                public static ProfileAction CentrosCustoPorLavandaria { get; private set; }

                [Description("Séries de documentos")]
                public static ProfileAction Series { get; private set; }

                [Description("Tipos de documentos")]
                public static ProfileAction TiposDocumentos { get; private set; }

                [Description("IVA")]
                public static ProfileAction IVA { get; private set; }

                [Description("Modos pagamento")]
                public static ProfileAction ModosPagamento { get; private set; }

                [Description("Sectores IRS  de produtos")]
                public static ProfileAction IRSProdutos { get; private set; }

                [Description("Bancos")]
                public static ProfileAction Bancos { get; private set; }
                [Description("CAE")]
                public static ProfileAction CAE { get; private set; }
            }

            /// <summary>
            /// Cost-account flags: one general flag plus one for each breakdown (year, cycle,
            /// group, user, class, post, product). There are 8 keys, with no nested groups.
            /// </summary>
            [Description("Contas Analítica")]
            public static class ContaAnalitica
            {
                static ContaAnalitica()
                {
                    Refresh();
                }
                /// <summary>
                /// Reads all 8 keys, each into the property of the same name. The read order
                /// differs from the declaration order, and neither order affects the result.
                /// </summary>
                internal static void Refresh()
                {
                    ContasAnalitica = Securities.GetValue("ContasAnalitica");
                    ContasAnaliticaAno = Securities.GetValue("ContasAnaliticaAno");
                    ContasAnaliticaCiclo = Securities.GetValue("ContasAnaliticaCiclo");
                    ContasAnaliticaGrupo = Securities.GetValue("ContasAnaliticaGrupo");
                    ContasAnaliticaUtilizador = Securities.GetValue("ContasAnaliticaUtilizador");
                    ContasAnaliticaTurma = Securities.GetValue("ContasAnaliticaTurma");
                    ContasAnaliticaPosto = Securities.GetValue("ContasAnaliticaPosto");
                    ContasAnaliticaProduto = Securities.GetValue("ContasAnaliticaProduto");
                }

                [DefaultValue(false)]
                [Description("Contas analítica")]
                public static ProfileAction ContasAnalitica { get; private set; }

                [DefaultValue(false)]
                [Description("Contas analítica - Turma")]
                public static ProfileAction ContasAnaliticaTurma { get; private set; }

                [DefaultValue(false)]
                [Description("Contas analítica - Utilizador")]
                public static ProfileAction ContasAnaliticaUtilizador { get; private set; }

                [DefaultValue(false)]
                [Description("Contas analítica - Grupo")]
                public static ProfileAction ContasAnaliticaGrupo { get; private set; }

                [DefaultValue(false)]
                [Description("Contas analítica - Ano")]
                public static ProfileAction ContasAnaliticaAno { get; private set; }

                [DefaultValue(false)]
                [Description("Contas analítica - Ciclo")]
                public static ProfileAction ContasAnaliticaCiclo { get; private set; }

                [DefaultValue(false)]
                [Description("Contas analítica - Posto")]
                public static ProfileAction ContasAnaliticaPosto { get; private set; }

                [DefaultValue(false)]
                [Description("Contas analítica - Produto")]
                public static ProfileAction ContasAnaliticaProduto { get; private set; }
            }

        }

        /// <summary>
        /// The root of the import/export branch. Its Refresh loads 29 flags of its own, then
        /// cascades into Importacoes and Exportacoes, which in turn cascade into Horários,
        /// ImportacaoCSV and ExportacaoCSV. One call here therefore reloads every flag in the
        /// branch.
        /// </summary>
        [Description("Importações e Exportações")]
        public static class ImportacoesExportacoes
        {
            /// <summary>
            /// On the first touch of any member, this runs Refresh, and through it the nested
            /// groups as well. So reading, say, ImportacoesExportacoes.SAFT first also initializes
            /// Importacoes, Horários, ImportacaoCSV, Exportacoes and ExportacaoCSV.
            /// </summary>
            static ImportacoesExportacoes()
            {
                Refresh();
            }

            /// <summary>
            /// Own keys are read first and nested groups last. A nested group's flags therefore
            /// change only after all 29 flags here have been replaced.
            /// </summary>
            internal static void Refresh()
            {
                ImportacaoRISI = Securities.GetValue("ImportacaoRISI");
                ImportacaoSIAG = Securities.GetValue("ImportacaoSIAG");

                ImportacaoGenerica = Securities.GetValue("ImportacaoGenerica");
                ExportacaoGenerica = Securities.GetValue("ExportacaoGenerica");

                // Importação de exteriores
                AlunosProdesisNotas = Securities.GetValue("AlunosProdesisNotas");
                // Exportações
                SIGEV2 = Securities.GetValue("SIGEV2");
                TR2000 = Securities.GetValue("TR2000");
                ProcessamentoTR2000 = Securities.GetValue("ProcessamentoTR2000");
                Navision = Securities.GetValue("Navision");
                SAFT = Securities.GetValue("SAFT");
                // Same key as Financeiro.Configuracao.CAE. The two properties live in different
                // groups, but both are fetched with "CAE".
                CAE = Securities.GetValue("CAE");
                PHC = Securities.GetValue("PHC");
                FotosProdutos = Securities.GetValue("FotosProdutos");

                // export. perfil
                ExportacaoPerfis = Securities.GetValue("ExportacaoPerfis");
                // Three separate keys for profile export: general, for users and for access
                // points. Each has its own flag.
                ExportacaoPerfisUtilizadores = Securities.GetValue("ExportacaoPerfisUtilizadores");
                ExportacaoPerfisPA = Securities.GetValue("ExportacaoPerfisPA");

                SAFTA = Securities.GetValue("SAFTA");
                SAFTED = Securities.GetValue("SAFTED");

                Primavera = Securities.GetValue("Primavera");

                //Ementas Gertal
                EmentasGertal = Securities.GetValue("EmentasGertal");
                ImportacaoEmentas = Securities.GetValue("ImportacaoEmentas");
                ImportAcompanhantes = Securities.GetValue("ImportAcompanhantes");

                //Importação de ficheiros Excel
                EmentasExcel = Securities.GetValue("EmentasExcel");

                // Integração SIGA
                SIGAImportFamilias = Securities.GetValue("SIGAImportFamilias");
                SIGAImportRefeicoes = Securities.GetValue("SIGAImportRefeicoes");
                SIGAExportConsumos = Securities.GetValue("SIGAExportConsumos");
                SIGAImportSaldos = Securities.GetValue("SIGAImportSaldos");
                SIGAImportUtilizadores = Securities.GetValue("SIGAImportUtilizadores");
                SIGAExportDocumentos = Securities.GetValue("SIGAExportDocumentos");

                // Calling Importacoes.Refresh on a group that has not been initialized first runs
                // Importacoes' static constructor, which already calls Refresh, and then the
                // explicit call runs it again. Traced from a first access here: each Horários key
                // is read 3 times, each ImportacaoCSV key 3 times and each Importacoes key twice.
                // After that, every call reads each key once.
                Importacoes.Refresh();
                // The same first-use effect applies here. Exportacoes' keys are read twice and
                // each ExportacaoCSV key 3 times before this call returns, and once per call after
                // that.
                Exportacoes.Refresh();
            }

            [DefaultValue(false)]
            [Description("Importação de familias SIGA")]
            public static ProfileAction SIGAImportFamilias { get; private set; }

            [DefaultValue(false)]
            [Description("Importação de saldos SIGA")]
            public static ProfileAction SIGAImportSaldos { get; private set; }

            [DefaultValue(false)]
            [Description("Exportação de documentos SIGA")]
            public static ProfileAction SIGAExportDocumentos { get; private set; }

            [DefaultValue(false)]
            [Description("Importação de refeições SIGA")]
            public static ProfileAction SIGAImportRefeicoes { get; private set; }

            [DefaultValue(false)]
            [Description("Exportação de consumos SIGA")]
            public static ProfileAction SIGAExportConsumos { get; private set; }

            [DefaultValue(false)]
            [Description("Associação de utilizadores SIGA")]
            public static ProfileAction SIGAImportUtilizadores { get; private set; }

            [DefaultValue(false)]
            [Description("Importação do SW SIAG")]
            public static ProfileAction ImportacaoSIAG { get; private set; }

            [DefaultValue(false)]
            [Description("Importação de ementas excel")]
            public static ProfileAction EmentasExcel { get; private set; }

            /// <summary>
            /// DefaultValue(true), where most neighbours say false. As with the others, the
            /// attribute does not feed the loaded value: EmentasGertal gets whatever GetValue
            /// returns for its key.
            /// </summary>
            [DefaultValue(true)]
            [Description("Importação de ementas por XML da gertal")]
            public static ProfileAction EmentasGertal { get; private set; }

            [DefaultValue(true)]
            [Description("Importação de ementas")]
            public static ProfileAction ImportacaoEmentas { get; private set; }

            [DefaultValue(false)]
            [Description("Importação de acompanhantes")]
            public static ProfileAction ImportAcompanhantes { get; private set; }

            [DefaultValue(false)]
            [Description("Importação do SW RISI")]
            public static ProfileAction ImportacaoRISI { get; private set; }

            /// <summary>
            /// ImportacaoGenerica, ExportacaoGenerica and AlunosProdesisNotas carry no DefaultValue
            /// attribute. They load the same way as the attributed ones.
            /// </summary>
            [Description("Importação genérica")]
            public static ProfileAction ImportacaoGenerica { get; private set; }

            [Description("Exportação genérica")]
            public static ProfileAction ExportacaoGenerica { get; private set; }

            [Description("Alunos Prodesis Notas")]
            public static ProfileAction AlunosProdesisNotas { get; private set; }

            [DefaultValue(false)]
            [Description("SIGEV2")]
            public static ProfileAction SIGEV2 { get; private set; }

            [DefaultValue(false)]
            [Description("TR2000")]
            public static ProfileAction TR2000 { get; private set; }

            [DefaultValue(false)]
            [Description("TR2000 Processamento ")]
            public static ProfileAction ProcessamentoTR2000 { get; private set; }

            [DefaultValue(false)]
            [Description("Navision")]
            public static ProfileAction Navision { get; private set; }

            [DefaultValue(false)]
            [Description("SAF-T(PT) Mensal")]
            public static ProfileAction SAFT { get; private set; }

            [DefaultValue(false)]
            [Description("CAE")]
            public static ProfileAction CAE { get; private set; }

            [DefaultValue(false)]
            [Description("PHC")]
            public static ProfileAction PHC { get; private set; }

            [Description("Fotos produtos")]
            public static ProfileAction FotosProdutos { get; private set; }

            [Description("Perfis de exportação")]
            public static ProfileAction ExportacaoPerfis { get; private set; }
            [Description("Perfis de exportação - Utilizadores")]
            public static ProfileAction ExportacaoPerfisUtilizadores { get; private set; }
            [Description("Perfis de exportação - Pontos de Acesso")]
            public static ProfileAction ExportacaoPerfisPA { get; private set; }

            [DefaultValue(false)]
            [Description("SAF-T(PT) Anual")]
            public static ProfileAction SAFTA { get; private set; }

            [Description("SAF-T(PT) Entre datas")]
            public static ProfileAction SAFTED { get; private set; }

            [DefaultValue(false)]
            [Description("Primavera")]
            public static ProfileAction Primavera { get; private set; }

            /// <summary>
            /// Import flags. Refresh loads its 10 own flags and also reloads the Horários and
            /// ImportacaoCSV groups nested inside it.
            /// </summary>
            [Description("Importações")]
            public static class Importacoes
            {
                static Importacoes()
                {
                    Refresh();
                }

                /// <summary>
                /// Here nested groups are reloaded before the own keys, the reverse of
                /// ImportacoesExportacoes.Refresh. The two orders only change when each flag is
                /// replaced, not what it ends up holding.
                /// </summary>
                internal static void Refresh()
                {
                    // On first use of Horários, this call sets off its static constructor, which
                    // reads the 4 keys. The explicit call then reads them again, so the keys are
                    // read twice.
                    Horários.Refresh();
                    ImportacaoCSV.Refresh();

                    ImportacaoWPE = Securities.GetValue("ImportacaoWPE");
                    SIBS = Securities.GetValue("SIBS");
                    AlunosProdesis = Securities.GetValue("AlunosProdesis");
                    AlunosTruncaturaNotasFaltas = Securities.GetValue("AlunosTruncaturaNotasFaltas");
                    AlunosTruncaturaWinga = Securities.GetValue("AlunosTruncaturaWinga");
                    AlunosJPM = Securities.GetValue("AlunosJPM");
                    EscolaDigital = Securities.GetValue("EscolaDigital");
                    FORGestImport = Securities.GetValue("FORGestImport");
                    FORGestExport = Securities.GetValue("FORGestExport");
                    FotosUtilizadoresImport = Securities.GetValue("FotosUtilizadoresImport");
                }

                [DefaultValue(false)]
                [Description("Importação WPE")]
                public static ProfileAction ImportacaoWPE { get; private set; }

                [DefaultValue(false)]
                [Description("Cartões SIBS")]
                public static ProfileAction SIBS { get; private set; }

                [Description("Alunos Prodesis")]
                public static ProfileAction AlunosProdesis { get; private set; }

                [Description("ImportacaoAlunos Truncatura Notas e faltas")]
                public static ProfileAction AlunosTruncaturaNotasFaltas { get; private set; }

                [Description("ImportacaoAlunos Truncatura Winga")]
                public static ProfileAction AlunosTruncaturaWinga { get; private set; }                                                

                [Description("Importacao alunos JPM")]
                public static ProfileAction AlunosJPM { get; private set; }
                
                [DefaultValue(false)]
                [Description("Escola Digital")]
                public static ProfileAction EscolaDigital { get; private set; }

                /// <summary>
                /// Both FORGest flags share the Description text "FORGest". Only the key and
                /// property name, with their Import and Export endings, tell them apart.
                /// </summary>
                [DefaultValue(false)]
                [Description("FORGest")]
                public static ProfileAction FORGestImport { get; private set; }

                [DefaultValue(false)]
                [Description("FORGest")]
                public static ProfileAction FORGestExport { get; private set; }

                /// <summary>
                /// The Import ending keeps this key apart from FotosUtilizadoresExport in
                /// Exportacoes. Without it, both properties would be fetched with one key.
                /// </summary>
                [Description("Fotos utilizadores")]
                public static ProfileAction FotosUtilizadoresImport { get; private set; }

                /// <summary>
                /// Schedule-import flags: 4 keys and no nested groups. Importacoes.Refresh reloads
                /// this group every time it runs.
                /// </summary>
                [Description("Horários")]
                public static class Horários
                {
                    /// <summary>
                    /// Runs once, before the first access to any Horários member, including the
                    /// Refresh call made by Importacoes.Refresh.
                    /// </summary>
                    static Horários()
                    {
                        Refresh();
                    }

                    /// <summary>
                    /// Four keys are read here, one for each property declared below.
                    /// Each property keeps whatever this method last assigned to it.
                    /// </summary>
                    internal static void Refresh()
                    {
                        HorariosTHOR = Securities.GetValue("HorariosTHOR");
                        E360 = Securities.GetValue("E360");
                        HorariosGPUntis = Securities.GetValue("HorariosGPUntis");
                        HorariosDCS = Securities.GetValue("HorariosDCS");
                    }

                    [Description("Importação horários THOR")]
                    public static ProfileAction HorariosTHOR { get; private set; }

                    [Description("Importação E360")]
                    public static ProfileAction E360 { get; private set; }

                    [Description("Importação horários GPUntis")]
                    public static ProfileAction HorariosGPUntis { get; private set; }

                    [Description("Importações Horários DCS")]
                    public static ProfileAction HorariosDCS { get; private set; }

                }

                /// <summary>
                /// CSV import flags: 9 keys. Many share a name stem with ExportacaoCSV's flags, but
                /// each key ends in Import or stands alone, so no key is read by both groups.
                /// </summary>
                [Description("Ficheiro CSV")]
                public static class ImportacaoCSV
                {
                    static ImportacaoCSV()
                    {
                        Refresh();
                    }
                    /// <summary>
                    /// Loads all 9 keys, each into the property of the same name.
                    /// Importacoes.Refresh calls this before reading its own keys.
                    /// </summary>
                    internal static void Refresh()
                    {
                        CSVSerialCartoes = Securities.GetValue("CSVSerialCartoes");
                        CSVProdutos = Securities.GetValue("CSVProdutos");
                        CSVStocks = Securities.GetValue("CSVStocks");
                        CSVRefeicoes = Securities.GetValue("CSVRefeicoes");
                        CSVNotasFaltas = Securities.GetValue("CSVNotasFaltas");
                        // CSVCartoesImport and CSVCartoesExport share the same Description text
                        // apart from letter case. The key suffix is what keeps the import and
                        // export permissions separate.
                        CSVCartoesImport = Securities.GetValue("CSVCartoesImport");
                        CSVSaldosImport = Securities.GetValue("CSVSaldosImport");
                        CSVUtilizadoresOutrosImport = Securities.GetValue("CSVUtilizadoresOutrosImport");
                        CSVAlunosImport = Securities.GetValue("CSVAlunosImport");
                    }

                    [Description("CSV serial cartões")]
                    public static ProfileAction CSVSerialCartoes { get; private set; }

                    [Description("CSV produtos")]
                    public static ProfileAction CSVProdutos { get; private set; }

                    [Description("CSV Stocks")]
                    public static ProfileAction CSVStocks { get; private set; }

                    [Description("CSV Refeicoes")]
                    public static ProfileAction CSVRefeicoes { get; private set; }

                    [Description("CSV notas e faltas")]
                    public static ProfileAction CSVNotasFaltas { get; private set; }

                    [Description("CSV cartões")]
                    public static ProfileAction CSVCartoesImport { get; private set; }

                    [Description("CSV Saldos")]
                    public static ProfileAction CSVSaldosImport { get; private set; }

                    [Description("Ficheiros CSV Utilizadores Outros")]
                    public static ProfileAction CSVUtilizadoresOutrosImport { get; private set; }

                    [Description("Ficheiros CSV Alunos")]
                    public static ProfileAction CSVAlunosImport { get; private set; }
                }

            }

            /// <summary>
            /// Export flags. Refresh loads 6 own flags and reloads ExportacaoCSV, the group nested
            /// inside it.
            /// </summary>
            [Description("Exportações")]
            public static class Exportacoes
            {
                static Exportacoes()
                {
                    Refresh();
                }

                /// <summary>
                /// As in Importacoes, the nested CSV group is reloaded first and the own flags
                /// afterwards.
                /// </summary>
                internal static void Refresh()
                {
                    ExportacaoCSV.Refresh();

                    ExportacaoWPE = Securities.GetValue("ExportacaoWPE");
                    ExportacaoF3M = Securities.GetValue("ExportacaoF3M");

                    Modelo46 = Securities.GetValue("Modelo46");
                    ComunicacaoInventario = Securities.GetValue("ComunicacaoInventario");

                    // The Export suffix separates this key from FotosUtilizadoresImport in
                    // Importacoes.ImportacaoCSV's parent group.
                    FotosUtilizadoresExport = Securities.GetValue("FotosUtilizadoresExport");
                    RHV = Securities.GetValue("RHV");
                }

                [DefaultValue(false)]
                [Description("Exportação WPE")]
                public static ProfileAction ExportacaoWPE { get; private set; }

                [DefaultValue(false)]
                [Description("Exportação F3M")]
                public static ProfileAction ExportacaoF3M { get; private set; }

                [DefaultValue(false)]
                [Description("Exportação RHV")]
                public static ProfileAction RHV { get; private set; }

                [Description("Ficheiro de exportação de inventário")]
                public static ProfileAction ComunicacaoInventario { get; private set; }

                [Description("Modelo 46")]
                public static ProfileAction Modelo46 { get; private set; }

                [Description("Fotos de utilizadores")]
                public static ProfileAction FotosUtilizadoresExport { get; private set; }

                /// <summary>
                /// CSV export flags: 5 keys, each ending in Export. No key overlaps with
                /// ImportacaoCSV.
                /// </summary>
                [Description("Ficheiro CSV")]
                public static class ExportacaoCSV
                {
                    static ExportacaoCSV()
                    {
                        Refresh();
                    }
                    /// <summary>
                    /// Exportacoes.Refresh calls this before reading its own keys. On the first
                    /// such call, the static constructor above runs it once first, so each key is
                    /// read 3 times on that first path.
                    /// </summary>
                    internal static void Refresh()
                    {
                        CSVCartoesExport = Securities.GetValue("CSVCartoesExport");
                        CSVSaldosExport = Securities.GetValue("CSVSaldosExport");
                        CSVUtilizadoresOutrosExport = Securities.GetValue("CSVUtilizadoresOutrosExport");
                        CSVAlunosExport = Securities.GetValue("CSVAlunosExport");
                        CSVConsumosExport = Securities.GetValue("CSVConsumosExport");
                    }

                    [Description("CSV Cartões")]
                    public static ProfileAction CSVCartoesExport { get; private set; }

                    [Description("CSV Saldos")]
                    public static ProfileAction CSVSaldosExport { get; private set; }

                    [Description("Ficheiros CSV outros utilizadores")]
                    public static ProfileAction CSVUtilizadoresOutrosExport { get; private set; }

                    [Description("Ficheiros CSV Alunos")]
                    public static ProfileAction CSVAlunosExport { get; private set; }

                    [Description("Ficheiros CSV Consumos")]
                    public static ProfileAction CSVConsumosExport { get; private set; }
                }

            }
        }

        [Description("Micro I/O")]
        public static partial class QuabeLor
        {
            /// <summary>
            /// Loads the action tree and query flags, then the nested groups, the first time
            /// QuabeLor is touched.
            /// </summary>
            static QuabeLor()
            {
                Refresh();
            }

            /// <summary>
            /// Loads 7 flags: the two action-tree flags and five query/filter flags. It then
            /// cascades into Seguranca, ConstrucaoRelatorios and UtTabs, in that order, so one call
            /// reloads every group declared under QuabeLor.
            /// </summary>
            internal static void Refresh()
            {
                // ActionTree and ProfileActionTree use separate keys, so each tree permission is
                // granted on its own.
                ActionTree = Securities.GetValue("ActionTree");
                ProfileActionTree = Securities.GetValue("ProfileActionTree");

                // Five query and filter flags, read in a different order from their declarations.
                // Each read is independent of the others.
                FiltroQuerys = Securities.GetValue("FiltroQuerys");
                Filtros = Securities.GetValue("Filtros");
                Query = Securities.GetValue("Query");
                SubQuerys = Securities.GetValue("SubQuerys");
                GrupoFiltros = Securities.GetValue("GrupoFiltros");

                // The three nested groups are reloaded together with the tree and query flags, so
                // one QuabeLor.Refresh brings the whole group up to date. Seguranca.Refresh
                // currently assigns nothing, so calling it only forces its static constructor to
                // run.
                Seguranca.Refresh();
                // On first use, ConstrucaoRelatorios' static constructor runs Refresh before this
                // explicit call does. So "AssinaturasBase" is read twice on that path and once per
                // call afterwards.
                ConstrucaoRelatorios.Refresh();
                // On first use this triggers UtTabs' static constructor, which calls Refresh, and
                // then the explicit call runs Refresh again.
                UtTabs.Refresh();
            }

            [Description("Action Tree")]
            public static ProfileAction ActionTree { get; private set; }

            [Description("Profile action tree")]
            public static ProfileAction ProfileActionTree { get; private set; }

           

         
            [Description("FiltroQuerys")]
            public static ProfileAction FiltroQuerys { get; private set; }
          

            [Description("Filtros")]
            public static ProfileAction Filtros { get; private set; }
         
            [Description("Query")]
            public static ProfileAction Query { get; private set; }
                 
            [Description("Sub Querys")]
            public static ProfileAction SubQuerys { get; private set; }

            [Description("Grupo Filtros")]
            public static ProfileAction GrupoFiltros { get; private set; }

            /// <summary>
            /// Its Refresh has an empty body, so the class holds no flags here. Touching it only
            /// runs the static constructor.
            /// </summary>
            [Description("Grupo: Segurança")]
            public static class Seguranca
            {
                static Seguranca()
                {
                    Refresh();
                }

                /// <summary>
                /// The body is empty, so both the static constructor and QuabeLor.Refresh call it
                /// without changing anything.
                /// </summary>
                internal static void Refresh()
                {
                }
            }

            /// <summary>
            /// Holds one flag, AssinaturasBase. It is reloaded by its own Refresh or through
            /// QuabeLor.Refresh.
            /// </summary>
            [Description("Ferramentas > Construcao de Relatórios")]
            public static class ConstrucaoRelatorios
            {
                /// <summary>
                /// Loads the signature flag on first access to ConstrucaoRelatorios.
                /// QuabeLor.Refresh reloads it.
                /// </summary>
                static ConstrucaoRelatorios()
                {
                    Refresh();
                }

                internal static void Refresh()
                {
                    // The key matches the property name, following the rule used throughout.
                    AssinaturasBase = Securities.GetValue("AssinaturasBase");
                }

                [Description("Assinaturas")]
                public static ProfileAction AssinaturasBase { get; private set; }
            }

            [Description("Tabs do form utilizador")]
            public static partial class UtTabs
            {
                /// <summary>
                /// Runs on first access to any UtTabs member, which includes the call made by
                /// QuabeLor.Refresh.
                /// </summary>
                static UtTabs()
                {
                    Refresh();
                }
            }
        }
    }
}
