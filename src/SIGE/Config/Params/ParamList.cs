/*
 * Builds and caches the catalogue of configurable parameters, one ParamRow per setting. Each row
 * carries a display label, a storage key, a data type, a group, two scope flags, a multi-value
 * flag and a description. The static Lista property creates an empty list, fills it through
 * SelectAll and only then publishes it in a static field, so later reads reuse that same instance.
 * Every registration in SelectAll goes through one of three private Add overloads, which fill in
 * defaults and hand a new ParamRow to the inherited List.Add. A few rows depend on runtime state
 * read during the build, and SelectByGroup filters the cached catalogue by group.
 */
using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Business.Licences;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE.Config.Params
{
        /// <summary>
        /// Inherits List&lt;ParamRow&gt;, so callers can index, count and enumerate the catalogue
        /// directly, and the base Add is what finally stores each row. The class keeps no storage
        /// of its own apart from the cached static instance. Nothing here checks keys for
        /// uniqueness, and rows stay in the order in which SelectAll registered them.
        /// </summary>
        public class ParamList : List<ParamRow>
        {
            /// <summary>
            /// Holds the fully built catalogue, shared by Lista and, through it, by SelectByGroup.
            /// It stays null until the first read of Lista and is never reset in this class. Its
            /// rows therefore reflect whatever runtime state (licence, operator, application
            /// parameters) was present during that first build.
            /// </summary>
            private static ParamList _Lista;

            /// <summary>
            /// Produces an empty list, and rows appear only after SelectAll runs on it. The
            /// constructor stays public because SelectByGroup needs an empty ParamList to collect
            /// its filtered result into, and Lista needs one to build the catalogue on.
            /// </summary>
            public ParamList()
            { }

            /// <summary>
            /// Builds the catalogue lazily on first access and returns the same cached instance
            /// afterwards. The returned list is the shared one, so a caller that adds or removes
            /// rows on it changes the catalogue seen by every later caller, including
            /// SelectByGroup.
            /// </summary>
            public static ParamList Lista
            {
                get
                {
                    // A null field means no build has completed yet. Once the field is assigned,
                    // the getter skips construction entirely and returns the stored list.
                    if (_Lista == null)
                    {
                        // The rows are built on a local list first, and the static field is
                        // assigned only after SelectAll returns. If SelectAll throws, for example
                        // while one of its conditions reads runtime state, _Lista stays null and
                        // the next access retries the whole build rather than keeping a
                        // half-filled list.
                        ParamList lista = new ParamList();
                        lista.SelectAll();
                        _Lista = lista;
                    }

                    return _Lista;
                }
            }
            /// <summary>
            /// Retorna a lista dos parâmetros existentes
            /// </summary>
            public void SelectAll()
            {
                // Most parameter keys come from members of this one ConfigParamKeys instance and
                // are passed where the Add overloads expect the string key, so each ck member used
                // below must be a string. Two rows in the system block pass literal key text
                // instead of a ck member.
                ConfigParamKeys ck = new ConfigParamKeys();

                #region Geral

                // SelectAll never clears the list before adding, so calling it a second time on
                // the same instance appends a second full set of rows. Lista avoids this by
                // calling it exactly once on a fresh list. This row and its neighbours use the
                // five-argument overload, which stores both scope flags and the multi-value flag
                // as false.
                Add(ParamGroups.GestaoEspacos, MioResources.Numero_de_documentos_para_re_impressao, ck.GEReImpressaoQuisqueDocumentos, DataTypes.Int, MioResources.Define_o_numero_de_documentos_disponiveis_para_re_impressao_pelo_operador_no_Quoisque);
                // The description is forwarded untouched, so an empty string here becomes the
                // row's description. No overload falls back to the label when the description is
                // empty.
                Add(ParamGroups.GestaoEspacos, MioResources.PermiteReimprimirTickets, ck.GECanPrint, DataTypes.Bool, "");
                Add(ParamGroups.GestaoEspacos, MioResources.UsarCoresBotoes, ck.GEBotaoBackColor, DataTypes.Bool, MioResources.UsarCoresBotoes);
                Add(ParamGroups.GestaoEspacos, MioResources.Vende_com_saldo_a_negativo, ck.GEVendeComSaldoNegativo, DataTypes.Bool, MioResources.Permite_efetuar_vendas_de_valor_0_para_utilizadores_com_saldo_a_negativo);
                Add(ParamGroups.GestaoEspacos, MioResources.Pergunta_antes_de_imprimir, ck.GEPerguntaImpressao, DataTypes.Bool, "");
                // Here the description reuses the label resource. The row therefore shows the same
                // text twice rather than a separate explanation; many later rows follow this
                // pattern.
                Add(ParamGroups.GestaoEspacos, MioResources.CabecalhoProcesso, ck.ProcessoHeader, DataTypes.String, MioResources.CabecalhoProcesso);
                // This row uses the seven-argument overload, so both scope flags are stored as
                // true while the multi-value flag is still forced to false. Scope flags vary from
                // row to row within a single group, so read them from each call rather than
                // inferring them from the group.
                Add(ParamGroups.GestaoEspacos, MioResources.HoraInicioHorario, ck.GEHorarioInicio, DataTypes.String, true, true, MioResources.HoraInicioHorarioDescricao);
                Add(ParamGroups.GestaoEspacos, MioResources.HoraFimHorario, ck.GEHorarioFim, DataTypes.String, true, true, MioResources.HoraFimHorarioDescricao);
                Add(ParamGroups.GestaoEspacos, MioResources.MensalidadeUnicaPorUtilizador, ck.MensalidadeUnicaPorUtilizador, DataTypes.Bool, true, true, MioResources.MensalidadeUnicaPorUtilizador);
                // These rows spell out false, false through the seven-argument overload. The
                // stored ParamRow is identical to what the five-argument overload would produce,
                // because both paths pass false for the two scope flags and for the multi-value
                // flag.
                Add(ParamGroups.Atendimento, MioResources.Nome_para_chamada_por_voz, ck.AtendimentoChamadaPorVoz, DataTypes.String, false, false, MioResources.Nome_para_chamada_por_voz);
                Add(ParamGroups.Atendimento, MioResources.Tolerancia_m, ck.AtendimentoTolerancia, DataTypes.Int, false, false, MioResources.Tolerancia_m);
                Add(ParamGroups.Atendimento, MioResources.AvisoSonoro, ck.AtendimentoAvisoInactivo, DataTypes.Bool, false, false, MioResources.AvisoSonoro);
                Add(ParamGroups.Atendimento, MioResources.Ignorar_Pin, ck.AtendimentoIgnorarPin, DataTypes.Bool, false, false, MioResources.Ignorar_Pin);

                // Group membership comes only from the first argument, not from the surrounding
                // #region. This region holds rows for several ParamGroups values, and later
                // regions reuse groups that also appear here.
                Add(ParamGroups.Documentos, MioResources.ImprimirTalao, ck.PrintTicketTalao, DataTypes.Bool, false, false, MioResources.ImprimirTodosDocumentosEmTalao);
                Add(ParamGroups.Documentos, MioResources.ImprimirA4, ck.PrintTicketA4, DataTypes.Bool, false, false, MioResources.ImprimirTodosDocumentosEmA4);
                Add(ParamGroups.Documentos, MioResources.Desconto_na_descricao, ck.ImprimeDescontoNaDescricao, DataTypes.Bool, MioResources.Desconto_na_descricao);
                // Labels in this run are built by joining two resource strings with " - ", so each
                // label is fixed at the moment the catalogue is first built. With the Ticket
                // resource as the first part and the logo resource as the second, the stored label
                // reads "first - second". The key, not the label, identifies the setting.
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.ImprimeLogotipo, ck.TicketUseLogo, DataTypes.Bool, "");
                // The tipo argument records what kind of value each key holds. These three size
                // rows are registered as Int, whereas the footer and header text rows that follow
                // are String and the header font size goes back to Int.
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.Larguramm, ck.TicketWidth, DataTypes.Int, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.LarguraLogotipomm, ck.TicketLogoWidth, DataTypes.Int, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.AlturaLogotipomm, ck.TicketLogoHeight, DataTypes.Int, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.ImprimeSaldo, ck.TicketPrintSaldo, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.ImprimeCodigoBarras, ck.TicketBarCode, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.Linha1Rodape, ck.TicketFooter1, DataTypes.String, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.Linha2Rodape, ck.TicketFooter2, DataTypes.String, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.linha3Rodape, ck.TicketFooter3, DataTypes.String, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.linha4Rodape, ck.TicketFooter4, DataTypes.String, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.LinhaCabecalho, ck.TicketHeaderText, DataTypes.String, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.TamanhoFonteCabecalho, ck.TicketHeaderFontSize, DataTypes.Int, "");
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.UsaDriverImpressora, ck.UtilizaDriverPOS, DataTypes.Bool, "");
                // Unlike its neighbours, this description is a literal Portuguese sentence, so its
                // text stays the same whatever resource strings are loaded. Only the label goes
                // through MioResources here.
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.ImprimeNome, ck.TicketImprimeNome, DataTypes.Bool, "Quando ativo, imprime, nos documentos, o nome do cliente a quem foi efetuada a operação.");
                // This run registers one Bool per document kind, each under its own DocumentsPrint
                // key. All the labels share a common resource prefix, so two rows are told apart
                // by the second resource string and, for lookups, by the key.
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.Carregamento, ck.DocumentsPrintCarregamento, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.AnulacaoCarregamento, ck.DocumentsPrintCarregamentoExtorno, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.CarregamentoMultibanco, ck.DocumentsPrintCarregamentoMB, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.NotaEncomenda, ck.DocumentsPrintEncomenda, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.AnulacaoNotaEncomenda, ck.DocumentsPrintEncomendaExtorno, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.Factura, ck.DocumentsPrintFactura, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.DocumentoInterno, ck.DocumentsPrintDocumentoInterno, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.AnulacaoFactura, ck.DocumentsPrintFacturaExtorno, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.GuiaRemessa, ck.DocumentsPrintGR, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.NotaCredito, ck.DocumentsPrintNotaCrediro, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.NotaDebito, ck.DocumentsPrintNotaDebito, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.EntregaEmNumerario, ck.DocumentsPrintNumerario, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.AnulacaoEntregaEmNumerario, ck.DocumentsPrintNumerarioExtorno, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.OperacoesDiversas, ck.DocumentsPrintOD, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.Recebido, ck.DocumentsPrintRecibo, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.AnulacaoRecibo, ck.DocumentsPrintReciboExtorno, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.Ticket, ck.DocumentsPrintTicket, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.AnulacaoTickets, ck.DocumentsPrintTicketExtorno, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.Vale, ck.DocumentsPrintVale, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.AnulacaoVale, ck.DocumentsPrintValeExtorno, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.VendaDinheiro, ck.DocumentsPrintVD, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.NaoImprimirTickets + " - " + MioResources.AnulacaoVendaDinheiro, ck.DocumentsPrintVDExtorno, DataTypes.Bool, "");
                // The two-currency settings form a trio: an on/off Bool followed by two String
                // rows. The exchange value is registered as String rather than as a numeric type,
                // so whatever reads it receives text.
                Add(ParamGroups.Documentos, MioResources.DuasMoedas + " - " + MioResources.Activo, ck.DocumentsDuasMoedas, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.DuasMoedas + " - " + MioResources.Cambio, ck.DocumentsDuasMoedasCambio, DataTypes.String, "");
                Add(ParamGroups.Documentos, MioResources.DuasMoedas + " - " + MioResources.Formato, ck.DocumentsDuasMoedasFormat, DataTypes.String, "");
                // The key and the label do not follow the same wording here, because this key is
                // shown under the first footer-message label. Code that reads the value must use
                // the key, since the label is only display text.
                Add(ParamGroups.Documentos, MioResources.Mensagem_de_footer_1, ck.DocumentsMensagemIsento, DataTypes.String, MioResources.Mensagem_footer_1_linha_por_defeito_Mensagem_de_isencao);
                Add(ParamGroups.Documentos, MioResources.Mensagem_de_footer_2, ck.DocumentsFooter2, DataTypes.String, MioResources.Mensagem_footer_2_linha);
                // Both the label and the description of this row are composed at build time with
                // the same Ticket prefix. The label and the description take different second
                // parts, so they are not simply duplicates of each other.
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.TamanhoCaracteres, ck.TamanhoCaracteres, DataTypes.Int, MioResources.Ticket + " - " + MioResources.TamanhoCaracteresInfo);
                Add(ParamGroups.Documentos, MioResources.Ticket + " - " + MioResources.Mensagem_de_footer, ck.CarregamentoFooter, DataTypes.String, MioResources.Ticket + " - " + MioResources.Mensagem_de_footer_carregamento);
                Add(ParamGroups.Documentos, MioResources.ImprimirExtenso, ck.DocumentsPrintExtenso, DataTypes.Bool, "");
                Add(ParamGroups.Documentos, MioResources.Extenso + " - " + MioResources.Moeda, ck.DocumentsPrintExtensoMoeda, DataTypes.String, "");
                Add(ParamGroups.Documentos, MioResources.A4 + " - " + MioResources.PrecosLagura, ck.DocumentsA4TotalsWidth, DataTypes.Int, "");
                Add(ParamGroups.Documentos, MioResources.ImprimirA5, ck.DocumentPrintA5, DataTypes.Bool, MioResources.Imprimir_o_documento_em_A5);
                Add(ParamGroups.Documentos, MioResources.Texto_disponibilizacao_de_bens_em_faturas, ck.TextoEntrega, DataTypes.String, MioResources.Texto_disponibilizacao_de_bens_em_faturas);
                // DataTypes.objProduto marks a row whose value refers to a product rather than
                // holding plain text or a number. Several integration, billing, point-of-sale and
                // canteen rows below use the same type for their product choices.
                Add(ParamGroups.Documentos, MioResources.Produto_pre_inscricao, ck.ProdutoPreinscricaoVD, DataTypes.objProduto, MioResources.Produto_para_Venda_a_dinheiro_da_Pre_Inscricao);
                Add(ParamGroups.Documentos, MioResources.ImprimeReciboVendaDinheiro, ck.ImprimeReciboVendaDinheiro, DataTypes.Bool, MioResources.ImprimeReciboVendaDinheiro);
                Add(ParamGroups.Documentos, MioResources.PrinterExtraName, ck.PrinterExtraName, DataTypes.String, MioResources.PrinterExtraName);
                Add(ParamGroups.Documentos, MioResources.ObrigaObsCredito, ck.ObrigaObsCredito, DataTypes.Bool, MioResources.ObrigaObsCreditoDescricao);
                Add(ParamGroups.Documentos, MioResources.NomeImpressora, ck.PrinterDefaultName, DataTypes.String, MioResources.NomeImpressoraDescricao);

                // From here, a few rows use literal Portuguese labels and descriptions instead of
                // resource entries, so their text does not change with the loaded resources. The
                // quoted default in the third description is written with escaped double quotes
                // inside the C# literal.
                Add(ParamGroups.Documentos, "Fatura - Imprime crédito cliente", ck.ImprimeCreditoCliente, DataTypes.Bool, "Imprime crédito de cliente.");
                Add(ParamGroups.Documentos, "Fatura - Imprime dívida cliente", ck.ImprimeDividaCliente, DataTypes.Bool, "Imprime dívida de cliente.");
                Add(ParamGroups.Documentos, "Fatura - Pronome de tratamento do cliente", ck.PronomeTratamento, DataTypes.String, "Alterar o pronome de tratamento de cliente, por defeito é \"Exmo(a) Senhor(a)\".");
                // This row goes back to resource-based text and uses the seven-argument overload
                // with both scope flags true, unlike the five-argument rows just above it.
                Add(ParamGroups.Documentos, MioResources.FaturaDocumentosEmAberto, ck.FaturaDocumentosEmAberto, DataTypes.Bool, true, true, MioResources.FaturaDocumentosEmAbertoDescricao);

                // Access-control rows start here. Within this group some calls pass scope flags
                // explicitly, while others rely on the five-argument overload's false defaults, so
                // the flags must be checked row by row.
                Add(ParamGroups.Acessos, MioResources.SoControlaSaidas, ck.SoControlaSaidas, DataTypes.Bool, "");
                // The unit is appended as literal text, so this label ends in " (m)" after the
                // resource string. The other minute-based tolerances in this group follow the same
                // pattern, while the companion transfer time below ends in " (s)".
                Add(ParamGroups.Acessos, MioResources.ToleranciaEntrada + " (m)", ck.ToleranciaEntrada, DataTypes.Int, MioResources.ToleranciaEntradaDescricao);
                Add(ParamGroups.Acessos, MioResources.ToleranciaSaida + " - " + MioResources.Ligada, ck.ToleranciaSaidaActive, DataTypes.Bool, MioResources.ToleranciaSaidaActiveDescricao);
                Add(ParamGroups.Acessos, MioResources.ToleranciaSaida + " (m)", ck.ToleranciaSaida, DataTypes.Int, MioResources.ToleranciaSaidaDescricao);
                // The automatic exit switch and its hour are separate rows with their own keys.
                // Both pass true, true, unlike the five-argument tolerance rows before them, so
                // the scope flags change in the middle of the same feature.
                Add(ParamGroups.Acessos, MioResources.SaidaAutomatica + " - " + MioResources.Ligada, ck.SaidaAutoActive, DataTypes.Bool, true, true, MioResources.SaidaAutoActiveDescricao);
                // DataTypes.TimeHM is used for a time-of-day value rather than Int or String.
                // Registering it here does not link it to the Bool switch above in any way; the
                // two keys are stored independently.
                Add(ParamGroups.Acessos, MioResources.SaidaAutomatica + " - " + MioResources.Hora, ck.SaidaAutoHora, DataTypes.TimeHM, true, true, MioResources.SaidaAutoHoraDescricao);
                Add(ParamGroups.Acessos, MioResources.ToleranciaRegistoProfessor + " (m)", ck.ToleranciaRegistoProfessor, DataTypes.Int, true, true, MioResources.ToleranciaRegistoProfessor);
                Add(ParamGroups.Acessos, MioResources.Prolongamentos + " - " + MioResources.Ligados, ck.ProlongActive, DataTypes.Bool, "");
                // A product reference for extensions sits between the Bool switch and the Int
                // tolerance. The three rows share the Prolongamentos label prefix but are
                // independent keys with different data types.
                Add(ParamGroups.Acessos, MioResources.Prolongamentos + " - " + MioResources.Produto, ck.ProlongProduto, DataTypes.objProduto, "");
                Add(ParamGroups.Acessos, MioResources.Prolongamentos + " - " + MioResources.Tolerancia, ck.ProlongTolerancia, DataTypes.Int, "");
                Add(ParamGroups.Acessos, MioResources.SMS + " - " + MioResources.Ligados, ck.SMSActive, DataTypes.Bool, "");
                Add(ParamGroups.Acessos, MioResources.SMS + " - " + MioResources.Tolerancia + " - " + MioResources.Minutos, ck.SMSTolerancia, DataTypes.Int, "");
                Add(ParamGroups.Acessos, MioResources.Acompanhantes + " - " + MioResources.Tempo + " (s)", ck.TempoAcompanhantes, DataTypes.Int, MioResources.Tempos_para_passagem_de_cartoes_entre_acompanhantes_e_acompanhados);
                Add(ParamGroups.Acessos, MioResources.PodeSairAulasAindaNaoComeçaram, ck.PodeSairAntesAulas, DataTypes.Bool, "");
                Add(ParamGroups.Acessos, MioResources.MinimoIntervalo + " (m)", ck.MinimoIntervalo, DataTypes.Int, MioResources.MinimoIntervaloDescricao);
                Add(ParamGroups.Acessos, MioResources.PodeEntrarDepoisAulasAcabarem, ck.PodeEntrarDepoisDeAulas, DataTypes.Bool, "");
                Add(ParamGroups.Acessos, MioResources.Endereco_servidor_para_post_de_acompanhantes, ck.EnderecoNotificacaoAcompanhantes, DataTypes.String, "");
                // The three post-paid parking rows share a label prefix and are joined with a
                // plain space rather than " - ", so their labels read as the prefix followed
                // directly by the second resource.
                Add(ParamGroups.Acessos, MioResources.ParquePosPago, ck.ParquePosPago, DataTypes.Bool, MioResources.Parque_pos_pago_pode_sair_sem_pagar);
                Add(ParamGroups.Acessos, MioResources.ParquePosPago + " " + MioResources.Mensal, ck.ParquePosPagoMensal, DataTypes.Bool, MioResources.O_pagamento_do_parque_e_agrupado_em_meses);
                Add(ParamGroups.Acessos, MioResources.ParquePosPago + " " + MioResources.Valor_max, ck.ParquePosPagoPrecoMaximo, DataTypes.Bool, MioResources.O_pagamento_do_parque_tem_no_maximo_valor_do_produto);
                Add(ParamGroups.Acessos, MioResources.ParquePrePago + " - " + MioResources.ToleranciaSaida, ck.ToleranciaSaidaParque, DataTypes.Int, MioResources.Parque_pre_pago_tolerancia_saida_min);
                // This default access rule is typed objAcessoRegra, a reference type distinct from
                // objAcessoPonto and objAcessoLocal, which are used elsewhere for access points
                // and locations.
                Add(ParamGroups.Acessos, MioResources.RegraAcessoEscolar, ck.RegraAcessosDefault, DataTypes.objAcessoRegra, MioResources.Regra_de_acesso_escolar_por_defeito);
                Add(ParamGroups.Acessos, MioResources.Ativa_Placa, ck.ManualActivaPlaca, DataTypes.Bool, MioResources.Activa_placa_em_acessos_Manuais);
                Add(ParamGroups.Acessos, MioResources.TempoDuplaPassagem, ck.TempoDuplaPassagem, DataTypes.Int, false, false, MioResources.TempoDuplaPassagemDescricao);

                // Integration rows begin here, and the rows in this group pass their scope flags
                // explicitly. This first one is the only row in the catalogue typed
                // DataTypes.Long.
                Add(ParamGroups.Integrações, MioResources.Posto_para_terminais_biometricos, ck.PostoTerminaisBiometricos, DataTypes.Long, true, true, MioResources.Posto_por_defeito_para_terminais_biometricos);
                Add(ParamGroups.Integrações, MioResources.FORgest + " - " + MioResources.AgendamentoActivo, ck.ForgestAgendamentoActivo, DataTypes.Bool, true, true, "");
                Add(ParamGroups.Integrações, MioResources.TR2000 + " - " + MioResources.CodigoEmpresa, ck.CodEmpresa, DataTypes.Int, true, true, "");
                // These path and switch rows set the first scope flag true and the second false,
                // while the code row before them and the connection row after them set both true.
                // Each combination is stored per row; nothing here derives one flag from the
                // other.
                Add(ParamGroups.Integrações, MioResources.TR2000 + " - " + MioResources.CaminhoParaMDBAcessos, ck.TR2000PathBDAcessos, DataTypes.String, true, false, "");
                Add(ParamGroups.Integrações, MioResources.TR2000 + " - " + MioResources.CaminhoParaMDBUtilizadores, ck.TR2000PathBDUtilizadores, DataTypes.String, true, false, "");
                Add(ParamGroups.Integrações, MioResources.TR2000 + " - " + MioResources.LigacaoSQL, ck.TRusasql, DataTypes.Bool, true, false, "");
                Add(ParamGroups.Integrações, MioResources.TR2000 + " - " + MioResources.ExportacaoAutomatica, ck.TREportAutomatico, DataTypes.Bool, true, false, "");
                Add(ParamGroups.Integrações, MioResources.TR2000 + " - " + MioResources.LigacaoBDTR2000, ck.ConectTr2000, DataTypes.String, true, true, MioResources.ConnectionStringParaBDTR2000);
                // This row has a literal label and a description identical to it. The three
                // reference rows after it use objPeriodo, objRefeitorio and objPerfilFinaceiro,
                // each a different kind of reference.
                Add(ParamGroups.Integrações, "SIGA - Produto base de refeição", ck.ProdutoMarcacao, DataTypes.objProduto, true, false, "SIGA - Produto base de refeição");
                Add(ParamGroups.Integrações, MioResources.Produto_para_cobrancas_de_multas, ck.ProdutoMulta, DataTypes.objProduto, true, false, MioResources.Produto_para_cobrancas_de_multas);
                Add(ParamGroups.Integrações, MioResources.Periodo_refeicao, ck.PeriodoMarcacao, DataTypes.objPeriodo, true, false, MioResources.Periodo_para_marcacao_de_refeicoes);
                Add(ParamGroups.Integrações, MioResources.Refeitorio_refeicao, ck.RefeitorioMarcacao, DataTypes.objRefeitorio, true, false, MioResources.Refeitorio_para_marcacao_de_refeicoes);
                Add(ParamGroups.Integrações, MioResources.Perfil_financeiro_para_produtos, ck.PerfilFinanceiroDefaultIntegracao, DataTypes.objPerfilFinaceiro, true, false, MioResources.Perfil_finaceiro_para_produtos);
                Add(ParamGroups.Integrações, MioResources.Integracao_com_o_equitrac, ck.IntegracaoEquitrac, DataTypes.Bool, true, true, MioResources.Integracao_com_o_equitrac);
                Add(ParamGroups.Integrações, MioResources.Produto_para_carregamento_equitrac, ck.ProdutoCarregamentoEquitrac, DataTypes.objProduto, true, true, MioResources.Produto_para_carregamento_equitrac);
                Add(ParamGroups.Integrações, MioResources.Produto_para_carregamento_cannon, ck.ProdutoCarregamentoCannon, DataTypes.objProduto, true, true, MioResources.Produto_para_carregamento_cannon);
                // Enum-backed rows such as this one name their enumeration in the DataTypes
                // member, so the value belongs to EnumUniflowKeyTipos rather than being free text
                // or a number.
                Add(ParamGroups.Integrações, "Identificador UniFLOW", ck.IdentificadorUniFLOW, DataTypes.EnumUniflowKeyTipos, true, true, "Identificador UniFLOW");
                Add(ParamGroups.Integrações, MioResources.Utilizador + " - " + MioResources.Facturar, ck.UtilizadorFacturaMensal, DataTypes.objUtilizadorOutro, true, true, MioResources.Utilizador + " - " + MioResources.Facturar);
                // In this credential series, server, database login and user login are String rows
                // and one password row is typed DataTypes.Password. Each label and description is
                // built from the same prefix and resource, so they read alike.
                Add(ParamGroups.Integrações, MioResources.Prodesis + " - " + MioResources.Servidor, ck.ProdesisServer, DataTypes.String, true, true, MioResources.Prodesis + " - " + MioResources.Servidor);
                Add(ParamGroups.Integrações, MioResources.Prodesis + " - " + MioResources.Password_da_base_de_dados, ck.ProdesisDbPassword, DataTypes.String, true, true, MioResources.Prodesis + " - " + MioResources.Password_da_base_de_dados);
                Add(ParamGroups.Integrações, MioResources.Prodesis + " - " + MioResources.Login_da_base_de_dados, ck.ProdesisDbUserName, DataTypes.String, true, true, MioResources.Prodesis + " - " + MioResources.Login_da_base_de_dados);
                Add(ParamGroups.Integrações, MioResources.Prodesis + " - " + MioResources.Password, ck.ProdesisPassword, DataTypes.Password, true, true, MioResources.Prodesis + " - " + MioResources.Password);
                Add(ParamGroups.Integrações, MioResources.Prodesis + " - " + MioResources.Login, ck.ProdesisUserName, DataTypes.String, true, true, MioResources.Prodesis + " - " + MioResources.Login);
                Add(ParamGroups.Integrações, MioResources.Prodesis + " - " + MioResources.Importacao_automatica, ck.ImportProdesis, DataTypes.Bool, true, true, MioResources.Prodesis + " - " + MioResources.Importacao_automatica);
                // The polling interval is an Int whose unit is carried only by the resource text
                // in its label; nothing in this class enforces that unit.
                Add(ParamGroups.Integrações, MioResources.Prodesis + " - " + MioResources.Importacao_automatica_tempo_de_pooling_minutos, ck.ProdesisPoolingTime, DataTypes.Int, true, true, MioResources.Prodesis + " - " + MioResources.Importacao_automatica_tempo_de_pooling_minutos);
                Add(ParamGroups.Integrações, MioResources.TORSARIO + " - " + MioResources.ImportUCPAAccounts, ck.ImportUCPAAccounts, DataTypes.Bool, true, true, MioResources.TORSARIO + " - " + MioResources.ImportUCPAAccounts);
                Add(ParamGroups.Integrações, MioResources.TORSARIO + " - " + MioResources.ImportUCPAAccountsUrl, ck.ImportUCPAAccountsUrl, DataTypes.String, true, true, MioResources.TORSARIO + " - " + MioResources.ImportUCPAAccountsUrl);
                Add(ParamGroups.Integrações, MioResources.TORSARIO + " - " + MioResources.ImportUCPAAccountsApiKey, ck.ImportUCPAAccountsApiKey, DataTypes.String, true, true, MioResources.TORSARIO + " - " + MioResources.ImportUCPAAccountsApiKey);

                Add(ParamGroups.Integrações, MioResources.TORSARIO + " - " + MioResources.UCPAAuthenticationServiceUrl, ck.UCPAAuthenticationServiceUrl, DataTypes.String, true, true, MioResources.TORSARIO + " - " + MioResources.UCPAAuthenticationServiceUrl);
                Add(ParamGroups.Integrações, MioResources.WPE + " - " + MioResources.Sync, ck.TempoSyncWPE, DataTypes.Int, true, true, MioResources.WPE + " - " + MioResources.Intervalo_de_tempo_em_minutos_entre_sincronizacoes);
                Add(ParamGroups.Integrações, MioResources.WPE + " - " + MioResources.Importacao, ck.CaminhoImportWPE, DataTypes.String, true, true, MioResources.WPE + " - " + MioResources.CaminhoImportacao);
                Add(ParamGroups.Integrações, MioResources.WPE + " - " + MioResources.Exportacao, ck.CaminhoExportWPE, DataTypes.String, true, true, MioResources.WPE + " - " + MioResources.CaminhoExportacao);
                // This call uses the eight-argument overload, so its third flag is stored as the
                // row's multi-value flag and this locations setting is marked as taking several
                // access-point values. Passing it through the seven-argument overload would store
                // false instead.
                Add(ParamGroups.Integrações, MioResources.WPE + " - " + MioResources.Locais, ck.LocaisExportacao, DataTypes.objAcessoPonto, true, true, true, MioResources.WPE + " - " + MioResources.Locais);
                Add(ParamGroups.Integrações, MioResources.Sincronizacao + " - " + MioResources.NaoAlterarEscalao, ck.SyncNaoAlteraEscalao, DataTypes.Bool, true, true, MioResources.Sincronizacao + " - " + MioResources.NaoAlterarEscalao);
                // The blocked classes and blocked levels rows also pass true as the multi-value
                // flag, each with its own reference type, objTurma and objEscalao.
                Add(ParamGroups.Integrações, MioResources.Sincronizacao + " - " + MioResources.TurmasBloqueadas, ck.SyncTurmasBloqueadas, DataTypes.objTurma, true, true, true, MioResources.Sincronizacao + " - " + MioResources.TurmasBloqueadas);
                Add(ParamGroups.Integrações, MioResources.Sincronizacao + " - " + MioResources.EscaloesBloqueados, ck.SyncEscaloesBloqueados, DataTypes.objEscalao, true, true, true, MioResources.Sincronizacao + " - " + MioResources.EscaloesBloqueados);
                Add(ParamGroups.Integrações, MioResources.SIGES + " - " + MioResources.LigacaoSQL, ck.ConectStringSIGES, DataTypes.String, true, true, MioResources.SIGES + " - " + MioResources.ConnectionStringImportacao);
                // In this series the label begins with a literal prefix while the description uses
                // the matching resource. Label and description can therefore differ if that
                // resource holds other text.
                Add(ParamGroups.Integrações, "RENTAREL - " + MioResources.LigacaoSQL, ck.ConnectionStringRENTAREL, DataTypes.String, true, true, MioResources.RENTAREL + " - " + MioResources.ConnectionStringImportacao);
                Add(ParamGroups.Integrações, "RENTAREL - " + MioResources.Query_parcial, ck.QueryRENTARELParcial, DataTypes.String, true, true, MioResources.RENTAREL + " - " + MioResources.Query_parcial);
                Add(ParamGroups.Integrações, "RENTAREL - " + MioResources.Query_total, ck.QueryRENTARELTotal, DataTypes.String, true, true, MioResources.RENTAREL + " - " + MioResources.Query_total);
                Add(ParamGroups.Integrações, "RENTAREL - " + MioResources.APICliente, ck.RENTAREL_APICliente, DataTypes.String, true, true, "RENTAREL - " + MioResources.APICliente);
                Add(ParamGroups.Integrações, "RENTAREL - " + MioResources.APIPass, ck.RENTAREL_APIPass, DataTypes.Password, true, true, "RENTAREL - " + MioResources.APIPass);
                Add(ParamGroups.Integrações, "RENTAREL - " + MioResources.APITipo, ck.RENTAREL_APITipo, DataTypes.String, true, true, "RENTAREL - " + MioResources.APITipo);
                Add(ParamGroups.Integrações, "RENTAREL - " + MioResources.APIUrl, ck.RENTAREL_APIUrl, DataTypes.String, true, true, "RENTAREL - " + MioResources.APIUrl);
                Add(ParamGroups.Integrações, "BRATERIA - " + MioResources.APIUrl, ck.UrlBRATERIA, DataTypes.String, true, true, "BRATERIA - " + MioResources.APIUrl);
                Add(ParamGroups.Integrações, "BRATERIA - " + MioResources.APICliente, ck.UsernameBRATERIA, DataTypes.String, true, true, "BRATERIA - " + MioResources.APICliente);
                Add(ParamGroups.Integrações, "BRATERIA - " + MioResources.APIPass, ck.PasswordBRATERIA, DataTypes.Password, true, true, "BRATERIA - " + MioResources.APIPass);

                // These three rows use only literal text, with each label and its description
                // identical. All of their values are plain String.
                Add(ParamGroups.Integrações, "RISI - Ligação", ck.ConectStringRISI, DataTypes.String, true, true, "RISI - Ligação");
                Add(ParamGroups.Integrações, "RISI - Cliente ID", ck.RISIClienteID, DataTypes.String, true, true, "RISI - Cliente ID");
                Add(ParamGroups.Integrações, "RISI - Guid", ck.RISIGuiD, DataTypes.String, true, true, "RISI - Guid");

                // The label uses the SIAG prefix, but the description is built from the RENTAREL
                // resource. Only the label carries the SIAG name.
                Add(ParamGroups.Integrações, "SIAG - " + MioResources.Endereco, ck.SIAGUrl, DataTypes.String, true, true, MioResources.RENTAREL + " - " + MioResources.Endereco);
                Add(ParamGroups.Integrações, "SIAG - " + MioResources.NomeUtilizador, ck.SIAGUserName, DataTypes.String, true, true, MioResources.RENTAREL + " - " + MioResources.NomeUtilizador);
                Add(ParamGroups.Integrações, "SIAG - " + MioResources.Password, ck.SIAGPassword, DataTypes.Password, true, true, MioResources.RENTAREL + " - " + MioResources.Password);

                // This credential trio follows a common shape: an address as String, a user name
                // as String and a password typed DataTypes.Password.
                Add(ParamGroups.Integrações, "Primavera - URL", ck.PrimaveraURL, DataTypes.String, true, true, "Primavera - URL");
                Add(ParamGroups.Integrações, "Primavera - " + MioResources.NomeUtilizador, ck.PrimaveraUser, DataTypes.String, true, true, "Primavera - " + MioResources.NomeUtilizador);
                Add(ParamGroups.Integrações, "Primavera - " + MioResources.Password, ck.PrimaveraPass, DataTypes.Password, true, true, "Primavera - " + MioResources.Password);

                Add(ParamGroups.Integrações, "PaperCut - " + MioResources.SaldoIntegrado, ck.PaperCutSaldoIntegrado, DataTypes.Bool, true, true, "PaperCut - " + MioResources.SaldoIntegrado);

                // These four rows have no label prefix. They belong to the integration group only
                // because the first argument says so.
                Add(ParamGroups.Integrações, MioResources.CaminhoExportacaoFicheiro, ck.CaminhoExportacaoFicheiro, DataTypes.String, true, true, MioResources.CaminhoExportacaoFicheiro);
                Add(ParamGroups.Integrações, MioResources.Nao_importar_serie, ck.NaoImportaSerial, DataTypes.Bool, true, true, MioResources.Nao_importar_serie);
                Add(ParamGroups.Integrações, MioResources.ProdutoCustoZero, ck.IntegracaoProdutoCustoZero, DataTypes.objProduto, true, true, MioResources.ProdutoCustoZero);
                Add(ParamGroups.Integrações, MioResources.TestaAgenda, ck.IntegracaoTestaAgenda, DataTypes.Bool, true, true, MioResources.TestaAgenda);


                // SIGARRA //
                Add(ParamGroups.Integrações, "SIGARRA - " + MioResources.Server_address, ck.SIGARRAServer, DataTypes.String, true, true, "SIGARRA - " + MioResources.Server_address);
                // The two timing rows under this prefix are Int values, while the server address
                // before them is String. Only the label carries the prefix, because the second
                // resources are generic words reused by other groups.
                Add(ParamGroups.Integrações, "SIGARRA - " + MioResources.Utilizadores, ck.SIGARRATempoUtilizadores, DataTypes.Int, true, true, "SIGARRA - " + MioResources.Utilizadores);
                Add(ParamGroups.Integrações, "SIGARRA - " + MioResources.Documentos, ck.SIGARRATempoDocumentos, DataTypes.Int, true, true, "SIGARRA - " + MioResources.Documentos);
                // Although it sits among the prefixed rows, this row carries an import prefix
                // instead. Order inside a group follows call order, so it appears between them in
                // the catalogue and in SelectByGroup's result.
                Add(ParamGroups.Integrações, MioResources.Importacao + " - " + MioResources.ImportarSerialAsDecimal, ck.ImportarSerialAsDecimal, DataTypes.Bool, true, true, MioResources.Importacao + " - " + MioResources.ImportarSerialAsDecimal);
                Add(ParamGroups.Integrações, "SIGARRA - " + MioResources.Sincronizacao, ck.SIGARRASincronizaDocumentos, DataTypes.Bool, true, true, "SIGARRA - " + MioResources.Sincronizacao);

                // API //
                Add(ParamGroups.Integrações, "API - " + MioResources.APIADServer, ck.APIADServer, DataTypes.String, true, true, "API - " + MioResources.APIADServer);
                Add(ParamGroups.Integrações, "API - " + MioResources.APIADTempoUtilizadores, ck.APIADTempoUtilizadores, DataTypes.String, true, true, "API - " + MioResources.APIADTempoUtilizadores);
                Add(ParamGroups.Integrações, "API - " + MioResources.APIADBaseUtilizadores, ck.APIADBaseUtilizadores, DataTypes.String, true, true, "API - " + MioResources.APIADBaseUtilizadores);
                Add(ParamGroups.Integrações, "API - " + MioResources.APIADAutoriation, ck.APIADAutoriation, DataTypes.String, true, true, "API - " + MioResources.APIADAutoriation);

                // LDAP //
                Add(ParamGroups.Integrações, "LDAP - " + MioResources.ImportaUtilizadoresServer, ck.LDAPImportaUtilizadoresServer, DataTypes.String, true, true, true, "LDAP - " + MioResources.ImportaUtilizadoresServer);
                Add(ParamGroups.Integrações, "LDAP - " + MioResources.ImportaUtilizadoresUser, ck.LDAPImportaUtilizadoresUser, DataTypes.String, true, true, "LDAP - " + MioResources.ImportaUtilizadoresUser);
                Add(ParamGroups.Integrações, "LDAP - " + MioResources.ImportaUtilizadoresPass, ck.LDAPImportaUtilizadoresPass, DataTypes.Password, true, true, "LDAP - " + MioResources.ImportaUtilizadoresPass);
                // The login server row sets the second scope flag false, unlike the other rows in
                // its series, and takes its description from a separate resource rather than
                // repeating the label resource.
                Add(ParamGroups.Integrações, "LDAP - " + MioResources.LoginServer, ck.LDAPLoginServer, DataTypes.String, true, false, "LDAP - " + MioResources.LoginServerInfo);
                // The synchronisation time here is typed Double, the same choice made for the
                // matching time row in the next series, whereas most other interval settings in
                // the catalogue are Int.
                Add(ParamGroups.Integrações, "LDAP - " + MioResources.Tempo_Sincronizacao, ck.LDAPTempoUtilizadores, DataTypes.Double, true, true, "LDAP - " + MioResources.Tempo_Sincronizacao);
                Add(ParamGroups.Integrações, "LDAP - " + MioResources.Nome_chave_ligacao, ck.LDAPProcesso, DataTypes.String, true, true, "LDAP - " + MioResources.Nome_chave_ligacao);
                Add(ParamGroups.Integrações, "LDAP - " + MioResources.Chave_ExternalID, ck.LDAPIsExternalID, DataTypes.Bool, true, true, "LDAP - " + MioResources.Chave_ExternalID);
                Add(ParamGroups.Integrações, "LDAP - " + MioResources.usaWindowsUserName, ck.LDAPIsWindowsUserName, DataTypes.Bool, true, true, "LDAP - " + MioResources.usaWindowsUserName);

                Add(ParamGroups.Integrações, "LDAP - " + MioResources.Ficheiro, ck.LDAPFicheiro, DataTypes.String, true, true, "LDAP - " + MioResources.Ficheiro);
                // These four rows have literal labels and empty descriptions. The last of them
                // names its enumeration in DataTypes, so its value comes from
                // EnumAutenticacaoADCampoParaPesquisarNoSige.
                Add(ParamGroups.Integrações, "LDAP - Campo para pesquisa na AD", ck.AutenticacaoADCampoParaPesquisaNaAD, DataTypes.String, true, true, "");
                Add(ParamGroups.Integrações, "LDAP - Campo para retornar da AD", ck.AutenticacaoADCampoParaParaRetornarDaAD, DataTypes.String, true, true, "");
                Add(ParamGroups.Integrações, "LDAP - Usa lista de domínio", ck.UsaListaDominios, DataTypes.Bool, true, true, "");
                Add(ParamGroups.Integrações, "LDAP - Campo para pesquisa no SIGE", ck.AutenticacaoADCampoParaPesquisarNoSige, DataTypes.EnumAutenticacaoADCampoParaPesquisarNoSige, true, true, "");

                //SAP
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Server_address, ck.SAPAssiduidade, DataTypes.String, true, true, "SAP - " + MioResources.Server_address);
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Tempo_Sincronizacao, ck.SAPAssiduidadeTempoUtilizadores, DataTypes.Double, true, true, "SAP - " + MioResources.Tempo_Sincronizacao);
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Caminho_exportacao_documentos, ck.SAPCaminhoExportacaoDocumentos, DataTypes.String, true, true, "SAP - " + MioResources.Caminho_exportacao_documentos);
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Documento_codigo, ck.SAPDocumentoCodigo, DataTypes.String, true, true, "SAP - " + MioResources.Documento_codigo);
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Documento_InterfaceAplicacao, ck.SAPDocumentoInterfaceAplicacao, DataTypes.String, true, true, "SAP - " + MioResources.Documento_InterfaceAplicacao);
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Local, ck.SAPLocalAssiduidade, DataTypes.objAcessoLocal, true, true, "SAP - " + MioResources.Local);
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Utilizador, ck.SAPLogin, DataTypes.String, true, true, "SAP - " + MioResources.Utilizador);
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Password, ck.SAPPass, DataTypes.Password, true, true, "SAP - " + MioResources.Password);
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Documentos, ck.SAPDocumentos, DataTypes.Bool, true, true, "SAP - " + MioResources.Documentos);
                Add(ParamGroups.Integrações, "SAP - " + MioResources.Movimentos_contabilisticos, ck.SAPMovimentosContabilisticos, DataTypes.Bool, true, true, "SAP - " + MioResources.Movimentos_contabilisticos);

                //EPA
                Add(ParamGroups.Integrações, "EPA - " + MioResources.ConnectionStringImportacao, ck.EPAConnectionString, DataTypes.String, true, true, "EPA - " + MioResources.ConnectionStringImportacao);


                // F3M
                Add(ParamGroups.Integrações, "F3M - " + MioResources.F3MInstituicaoDestino, ck.F3MInstituicaoDestino, DataTypes.Int, true, true, "F3M - " + MioResources.F3MInstituicaoDestino);
                Add(ParamGroups.Integrações, "F3M - " + MioResources.F3MCaminhoExportacao, ck.F3MCaminhoExportacao, DataTypes.String, true, true, "F3M - " + MioResources.F3MCaminhoExportacao);
                Add(ParamGroups.Integrações, "F3M - " + MioResources.F3MCodigoDescritivo, ck.F3MCodigoDescritivo, DataTypes.Int, true, true, "F3M - " + MioResources.F3MCodigoDescritivo);
                Add(ParamGroups.Integrações, "F3M - " + MioResources.F3MCodigoDiario, ck.F3MCodigoDiario, DataTypes.String, true, true, "F3M - " + MioResources.F3MCodigoDiario);

                // Vending
                Add(ParamGroups.Integrações, "Vending - " + MioResources.Exportacao, ck.CaminhoExportacaoFicheiroVending, DataTypes.String, true, true, "Vending - " + MioResources.Exportacao);

                // GURU
                Add(ParamGroups.Integrações, "GURU - " + MioResources.Servidor, ck.GURU_UAServer, DataTypes.String, true, true, MioResources.GURUServidorDescricao);
                Add(ParamGroups.Integrações, "GURU - " + MioResources.Tempo + " (m)", ck.GURU_UATempoUtilizadores, DataTypes.Int, true, true, MioResources.GURUTempoDescricao);
                Add(ParamGroups.Integrações, "GURU - " + MioResources.Login, ck.GURU_UALogin, DataTypes.String, true, true, "GURU - " + MioResources.Login);
                Add(ParamGroups.Integrações, "GURU - " + MioResources.Password, ck.GURU_UAPass, DataTypes.Password, true, true, "GURU - " + MioResources.Password);
                Add(ParamGroups.Integrações, "GURU - " + MioResources.Autenticacao, ck.AutenticacaoUA, DataTypes.Bool, true, true, MioResources.GURUAutenticacaoDescricao);

                Add(ParamGroups.Integrações, MioResources.NaoMarcaRefeicoesFimSemana, ck.NaoMarcaRefeicoesFimSemana, DataTypes.Bool, true, true, MioResources.NaoMarcaRefeicoesFimSemana);
                Add(ParamGroups.Integrações, MioResources.ValidadeCartoes, ck.ValidadeCartoes, DataTypes.Int, true, true, MioResources.ValidadeCartoesDescricao);
                Add(ParamGroups.Integrações, MioResources.IPLConnectionString, ck.IPLConnectionString, DataTypes.String, true, true, MioResources.IPLConnectionString);

                Add(ParamGroups.Integrações, "St. Dorvotra - URL Webservice", ck.StDorvotraURLWebservice, DataTypes.String, true, true, "St. Dorvotra - URL Webservice");

                // The activation switch and the two import switches are separate Bool keys.
                // Registering them does not tie them together; whatever reads them decides how
                // they combine.
                Add(ParamGroups.Integrações, "SIGA - Integração ativa", ck.IntegracaoSIGAActiva, DataTypes.Bool, true, true, "SIGA - Integração ativa");
                Add(ParamGroups.Integrações, "SIGA - Importar Pequeno Almoço", ck.SIGAImportaPequenoAlmoco, DataTypes.Bool, true, true, "Importar as marcações de Pequeno Almoço");
                Add(ParamGroups.Integrações, "SIGA - Importar Lanche", ck.SIGAImportaLanche, DataTypes.Bool, true, true, "Importar as marcações de Lanche");
                Add(ParamGroups.Integrações, "SIGA - Venda de produtos ativa", ck.VendeProdutosPelaContaSIGA, DataTypes.Bool, true, true, "SIGA - Venda de produtos ativa");

                // These two rows pass false for both scope flags, unlike the true, true rows
                // around them in the same labelled series.
                Add(ParamGroups.Integrações, "SIGA - Carregamento Social", ck.CarregamentoSocial, DataTypes.Bool, false, false, "Carregamento Social");
                Add(ParamGroups.Integrações, "SIGA - Carregamento Social - Cabeçalho", ck.CarregamentoSocialCabecalho, DataTypes.String, false, false, "Cabeçalho");

                Add(ParamGroups.Integrações, "SIGA - Um refeitório por agendamento", ck.SIGAUmRefeitorioPorAgendamento, DataTypes.Bool, true, true, "SIGA - Um refeitório por agendamento");
                Add(ParamGroups.Integrações, "SIGA - Número de projeto", ck.SIGAProjetoID, DataTypes.Bool, true, true, "SIGA -  Número de projeto");

                Add(ParamGroups.Integrações, "RHV - " + MioResources.RHVCodInstituicao, ck.RHV_CodInstit, DataTypes.String, true, true, MioResources.RHVCodInstituicao);
                Add(ParamGroups.Integrações, "RHV - " + MioResources.RHVCaminhoDocumentosExportados, ck.RHV_CaminhoDocumentosExportados, DataTypes.String, true, true, MioResources.RHVCaminhoDocumentosExportados);
                Add(ParamGroups.Integrações, "RHV - " + MioResources.RHVCodEntidadeDesconto, ck.RHV_CodEntidadeDesconto, DataTypes.String, true, true, MioResources.RHVCodEntidadeDesconto);
                Add(ParamGroups.Integrações, "RHV - " + MioResources.RHVCodigoTipoProcessamento, ck.RHV_CodTipoProcessamento, DataTypes.String, true, true, MioResources.RHVCodigoTipoProcessamento);

                Add(ParamGroups.Integrações, "E360 - " + MioResources.UrlImportacaoUtilizadores, ck.UrlE360, DataTypes.String, true, true, "E360 - " + MioResources.UrlImportacaoUtilizadores);
                Add(ParamGroups.Integrações, "E360 - " + MioResources.Login, ck.UserNameE360, DataTypes.String, true, true, "E360 - " + MioResources.Login);
                Add(ParamGroups.Integrações, "E360 - " + MioResources.Password, ck.PasswordE360, DataTypes.Password, true, true, "E360 - " + MioResources.Password);
                Add(ParamGroups.Integrações, "E360 - " + MioResources.CodigoAgrupamento, ck.CodigoAgrupamento, DataTypes.String, true, true, "E360 - " + MioResources.CodigoAgrupamento);
                Add(ParamGroups.Integrações, "E360 - " + MioResources.Perfil, ck.PerfilE360, DataTypes.String, true, true, "E360 - " + MioResources.Perfil);

                Add(ParamGroups.Integrações, "SIGA - Url API", ck.UrlServicoEdubox, DataTypes.String, true, true, "Edubox - Url API");
                Add(ParamGroups.Integrações, "SIGA - ClientKey", ck.ClientKey, DataTypes.String, true, true, "SIGA - ClientKey");
                Add(ParamGroups.Integrações, "SIGA - ClientSecret", ck.ClientSecret, DataTypes.String, true, true, "SIGA - ClientSecret");

                // This series registers the activation as Bool and the token endpoint, API URL,
                // client id, secret and scope as String. Reference-typed rows for the series,
                // classes, payment mode and cash plan follow.
                Add(ParamGroups.Integrações, "RVM - Integração ativa", ck.REAPIntegracaoAtiva, DataTypes.Bool, true, true, "RVM - Integração ativa.");
                Add(ParamGroups.Integrações, "RVM - Token URL", ck.REAPTokenURL, DataTypes.String, true, true, "RVM - Token URL.");
                Add(ParamGroups.Integrações, "RVM - API URL", ck.REAPAPIURL, DataTypes.String, true, true, "RVM - API URL.");
                Add(ParamGroups.Integrações, "RVM - Client ID", ck.REAPClientID, DataTypes.String, true, true, "RVM - Client ID.");
                Add(ParamGroups.Integrações, "RVM - Client Secret", ck.REAPClientSecret, DataTypes.String, true, true, "RVM - Client Secret.");
                Add(ParamGroups.Integrações, "RVM - Scope", ck.REAPScope, DataTypes.String, true, true, "RVM - Scope.");
                Add(ParamGroups.Integrações, "RVM - Série carregamento", ck.REAPSerieCarregamento, DataTypes.objTipoCarregamento, true, true, "RVM - Série carregamento.");
                // Only the classes row in this series uses the eight-argument overload, so it
                // alone is marked multi-valued. Its description is a full sentence rather than an
                // echo of the label.
                Add(ParamGroups.Integrações, "RVM - Classes", ck.REAPClasses, DataTypes.objClasse, true, true, true, "RVM - Configurar quais as classes de utilizadores que podem usufruir do carregamento.");
                Add(ParamGroups.Integrações, "RVM - Data inicial", ck.REAPDataInicial, DataTypes.String, true, true, "RVM - Data de início de importação de transações.");
                Add(ParamGroups.Integrações, "RVM - Modo pagamento", ck.REAPModoPagamento, DataTypes.objModoPagamento, true, true, "RVM - Modo pagamento.");
                Add(ParamGroups.Integrações, "RVM - Plano caixa", ck.REAPPlanoCaixa, DataTypes.objPlanoCaixa, true, true, "RVM - Plano caixa.");

                // The four rows in this series are String values whose keys follow naming
                // unrelated to the label prefix. Lookups go by key, so the label text can change
                // without affecting stored values.
                Add(ParamGroups.Integrações, "Zalreno - Utilizador", ck.DrarafenUser, DataTypes.String, true, true, "Zalreno - Utilizador.");
                Add(ParamGroups.Integrações, "Zalreno - Senha", ck.DrarafenPassword, DataTypes.String, true, true, "Zalreno - Senha.");
                Add(ParamGroups.Integrações, "Zalreno - Código aplicação", ck.DrarafenAplicacao, DataTypes.String, true, true, "Zalreno - Código aplicação.");
                Add(ParamGroups.Integrações, "Zalreno - Código empresa", ck.DrarafenEmpresa, DataTypes.String, true, true, "Zalreno - Código empresa.");

                #endregion

                #region Financeiro

                // Accounting rows begin with an account reference typed objPlano. Both objPlano
                // and objPlanoCaixa appear in this group, and they are distinct kinds of
                // reference.
                Add(ParamGroups.Contabilidade, MioResources.Conta + " - " + MioResources.Vale, ck.ContaVales, DataTypes.objPlano, false, false, MioResources.Conta + " - " + MioResources.Vale);

                // The automatic closing row passes true then false for the scope flags, while the
                // summary switches after it pass false for both. The cash-closing rows differ in
                // their flags even though they share a label prefix.
                Add(ParamGroups.Contabilidade, MioResources.Fecho_de_caixa + " - " + MioResources.Automatico, ck.FechoCaixaAutomatico, DataTypes.Bool, true, false, MioResources.FechoDeCaixaAutomaticoDescricao);
                Add(ParamGroups.Contabilidade, MioResources.Fecho_de_caixa + " - " + "Total por modo de pagamento", ck.FechoCaixaResumoModoPagamento, DataTypes.Bool, false, false, MioResources.Imprime_valor_por_modos_de_pagamentos);
                Add(ParamGroups.Contabilidade, MioResources.FechoDeCaixaTotalTipoDocumento, ck.FechoCaixaTotalTipoDocumento, DataTypes.Bool, false, false, MioResources.FechoDeCaixaTotalTipoDocumentoDetalhe);
                Add(ParamGroups.Contabilidade, MioResources.FechoDeCaixaVendasFamilia, ck.FechoDeCaixaInformacaoVendas, DataTypes.Bool, false, false, MioResources.FechoDeCaixaVendasFamiliaDetalhe);
                Add(ParamGroups.Contabilidade, MioResources.FechoDeCaixaVendasIva, ck.FechoDeCaixaInformacaoIVA, DataTypes.Bool, false, false, MioResources.FechoDeCaixaVendasIvaDetalhe);
                Add(ParamGroups.Contabilidade, MioResources.FechoDeCaixaVendasProduto, ck.FechoDeCaixaInformacaoProduto, DataTypes.Bool, false, false, MioResources.FechoDeCaixaVendasProdutoDetalhe);
                Add(ParamGroups.Contabilidade, MioResources.FechoDeCaixaInformacaoConsumos, ck.FechoDeCaixaInformacaoConsumos, DataTypes.Bool, false, false, MioResources.FechoDeCaixaInformacaoConsumosDetalhe);
                // This row is multi-valued through the eight-argument overload and takes its
                // values from EnumTipoDocumentosFechoCaixa, so several document kinds can be
                // stored under one key.
                Add(ParamGroups.Contabilidade, MioResources.FechoDeCaixaVendasTipoDocumento, ck.FechoDeCaixaInformacaoTipoDocumento, DataTypes.EnumTipoDocumentosFechoCaixa, false, false, true, MioResources.FechoDeCaixaVendasTipoDocumentoDetalhe);
                Add(ParamGroups.Contabilidade, MioResources.FechoDeCaixaConta, ck.FechoCaixaConta, DataTypes.objPlanoCaixa, false, false, MioResources.Conta_de_operacao_para_o_fecho_de_caixa);
                Add(ParamGroups.Contabilidade, MioResources.Fecho_de_caixa + " - " + "Vendas", ck.FechoDeCaixaInformacaoVendaCartao, DataTypes.Bool, false, false, "Vendas");

                // The two multi-entity cash-closing rows pass true then false for the scope flags,
                // matching the automatic closing row rather than the summary switches registered
                // between them.
                Add(ParamGroups.Contabilidade, MioResources.FechocaixaMultiEntidade, ck.FechocaixaMultiEntidade, DataTypes.Bool, true, false, MioResources.FechocaixaMultiEntidadeDescricao);
                Add(ParamGroups.Contabilidade, MioResources.FechocaixaMultiResumo, ck.FechocaixaMultiResumo, DataTypes.Bool, true, false, MioResources.FechocaixaMultiResumoDescricao);

                Add(ParamGroups.Contabilidade, MioResources.Fecho_de_caixa + " - " + MioResources.Identificar, ck.FechoCaixaIdentifica, DataTypes.Bool, true, false, MioResources.Identificar_notas_e_moedas_no_fecho_de_caixa);
                Add(ParamGroups.Contabilidade, MioResources.Fecho_de_caixa + " - " + MioResources.Identificar_fundo_de_caixa, ck.FechoCaixaFundoCaixa, DataTypes.Bool, true, false, MioResources.Solicita_o_valor_que_fica_em_fundo_de_caixa);
                // The cash float amount is typed Decimal. The self-consumption limit, points unit
                // value, minimum top-up and maximum refund further down are Decimal as well, so
                // monetary amounts are kept out of Int and Double.
                Add(ParamGroups.Contabilidade, MioResources.Fecho_de_caixa + " - " + MioResources.Valor_do_fundo_de_caixa, ck.FechoCaixaValorBaseLevantamento, DataTypes.Decimal, true, false, MioResources.Identificar_o_valor_que_fica_em_caixa_apos_um_levantamento);
                // From this row the group goes back to the five-argument overload, so rows without
                // explicit flags store false for both scope flags and the multi-value flag.
                Add(ParamGroups.Contabilidade, MioResources.CopiasFechoCaixa, ck.CopiasFechoCaixa, DataTypes.Int, MioResources.CopiasFechoCaixaDescricao);

                Add(ParamGroups.Contabilidade, MioResources.AutoConsumo + " - " + MioResources.Vendas, ck.AutoConsumo, DataTypes.objPlano, "");
                Add(ParamGroups.Contabilidade, MioResources.AutoConsumo + " - " + MioResources.Caixa, ck.CaixaAutoConsumo, DataTypes.objPlano, "");

                // Two rows use EnumTipoPrecoCustoParams: this one and the supplement cost-type row
                // two rows later. They share the enumeration but store separate keys.
                Add(ParamGroups.Contabilidade, MioResources.AutoconsumoTipoPrecoCusto, ck.TipoPrecoCusto, DataTypes.EnumTipoPrecoCustoParams, MioResources.AutoconsumoTipoPrecoCusto);
                Add(ParamGroups.Contabilidade, MioResources.AutoConsumo + " - " + MioResources.LimitedeAutoconsumo, ck.LimiteAutoconsumo, DataTypes.Decimal, MioResources.LimitedeAutoconsumo);

                Add(ParamGroups.Contabilidade, MioResources.Suplemento + " - " + MioResources.TipoPrecoCusto, ck.SuplementoTipoPrecoCusto, DataTypes.EnumTipoPrecoCustoParams, MioResources.Suplemento + " - " + MioResources.TipoPrecoCusto);

                Add(ParamGroups.Contabilidade, MioResources.ContaCaixa, ck.PlanoCaixa, DataTypes.objPlanoCaixa, "");
                Add(ParamGroups.Contabilidade, MioResources.AbrirCaixaAutomaticamente, ck.AbrirCaixaAutomaticamente, DataTypes.Bool, MioResources.AbrirCaixaAutomaticamenteDescricao);
                Add(ParamGroups.Contabilidade, MioResources.Conta_de_resultados_de_vendas, ck.ContaProveitos, DataTypes.objPlano, MioResources.Conta_de_resultados_de_vendas);
                Add(ParamGroups.Contabilidade, MioResources.Caixa_conta_subsidiada, ck.CaixaSubsidio, DataTypes.objPlano, MioResources.CaixaContrapartidaCarregamentoContaSubsidiada);
                Add(ParamGroups.Contabilidade, MioResources.Caixa_conta_visitaestudo, ck.CaixaVisitaEstudo, DataTypes.objPlano, MioResources.CaixaContrapartidaCarregamentoContaVisitaestudo);
                Add(ParamGroups.Contabilidade, MioResources.Caixa_conta_MB, ck.CaixaMB, DataTypes.objPlano, MioResources.CaixaContrapartidaCarregamentoContaMB);
                Add(ParamGroups.Contabilidade, MioResources.Caixa_conta_de_manuais, ck.CaixaManuais, DataTypes.objPlano, MioResources.CaixaContrapartidaCarregamentoContaManuais);
                // The public customer is typed objCliente, and the digit count after it is Int.
                // The prefix rows that follow are plain String values, most of them with empty
                // descriptions.
                Add(ParamGroups.Contabilidade, MioResources.Cliente_publico, ck.ClientePublico, DataTypes.objCliente, "");
                Add(ParamGroups.Contabilidade, MioResources.Digitos_conta_cliente, ck.ClenteDigitos, DataTypes.Int, "");
                Add(ParamGroups.Contabilidade, MioResources.PrefixoParaContaNormal, ck.ContaNormalPrefix, DataTypes.String, "");
                Add(ParamGroups.Contabilidade, MioResources.PrefixoParaContaSMS, ck.ContaSMSPrefix, DataTypes.String, "");
                Add(ParamGroups.Contabilidade, MioResources.PrefixoParaContaCliente, ck.ContaClientePrefix, DataTypes.String, MioResources.PrefixoParaContaCliente);
                Add(ParamGroups.Contabilidade, MioResources.PrefixoParaContaSubsidiada, ck.ContaSubsidiadaPrefix, DataTypes.String, "");
                Add(ParamGroups.Contabilidade, MioResources.PrefixoParaContaVisitaEstudo, ck.ContaVisitasEstudoPrefix, DataTypes.String, "");
                Add(ParamGroups.Contabilidade, MioResources.Prefixo_para_conta_autoconsumo, ck.ContaAutoConsumoPrefix, DataTypes.String, "");
                Add(ParamGroups.Contabilidade, MioResources.PrefixoParaContaManuaisEscolares, ck.ContaLivrosPrefix, DataTypes.String, "");
                Add(ParamGroups.Contabilidade, MioResources.PrefixoParaContaSuplementos, ck.ContaSuplementosPrefix, DataTypes.String, "");
                Add(ParamGroups.Contabilidade, MioResources.Serie_impressao_sem_iva, ck.SerieImpressaoSemIva, DataTypes.objTipoFactura, MioResources.Serie_impressao_sem_iva);
                Add(ParamGroups.Contabilidade, MioResources.Conta_RegularizacaoCredito, ck.ContaRegularizacaoCredito, DataTypes.objPlano, MioResources.Conta_RegularizacaoCredito);
                Add(ParamGroups.Contabilidade, MioResources.PermitirEscolherFacturaVendaCartao, ck.PermitirEscolherFacturaVendaCartao, DataTypes.Bool, MioResources.PermitirEscolherFacturaVendaCartao);
                // This plans row is multi-valued through the eight-argument overload. Its
                // description uses a different second resource from the label, so the two texts
                // differ.
                Add(ParamGroups.Contabilidade, MioResources.Senhas + " - " + MioResources.Planos, ck.PlanoSenhas, DataTypes.objPlano, true, true, true, MioResources.Senhas + " - " + MioResources.PlanosPAE);
                Add(ParamGroups.Contabilidade, MioResources.Conta_linhas_valor, ck.PlanoLinhasValor, DataTypes.objPlano, MioResources.Conta_linhas_valor);
                Add(ParamGroups.Contabilidade, MioResources.ContaAdiantamentosUtilizadores, ck.PlanoAdiatamentosUtilizadores, DataTypes.objPlano, MioResources.ContaAdiantamentosUtilizadores);
                Add(ParamGroups.Contabilidade, MioResources.Conta_de_descontos_financeiros, ck.DescontosFinanceiros, DataTypes.objPlano, MioResources.Conta_de_descontos_financeiros);
                Add(ParamGroups.Contabilidade, MioResources.ContaTransferenciaPontos, ck.PlanoPontosUtilizadores, DataTypes.objPlano, MioResources.ContaTransferenciaPontos);
                Add(ParamGroups.Contabilidade, MioResources.Venda_a_dinheiro_na_conta_corrente, ck.VendaADinheiroNaContaCorrente, DataTypes.Bool, MioResources.Venda_a_dinheiro_na_conta_corrente);
                Add(ParamGroups.Contabilidade, MioResources.Ativar_modos_de_pagamento, ck.ActivarModosPagamento, DataTypes.Bool, true, false, MioResources.Permite_ativar_a_discriminacao_do_modo_de_pagamento);
                Add(ParamGroups.Contabilidade, MioResources.PrefixoPlanoUsaNProcesso, ck.UsaProcessoPlano, DataTypes.Bool, MioResources.UsaNProcessoCriarPlano);
                Add(ParamGroups.Contabilidade, MioResources.Validar_o_nif, ck.ValidaNIF, DataTypes.Bool, MioResources.ValidarNIFDescricao);
                Add(ParamGroups.Contabilidade, MioResources.ContaDocumentosInternos, ck.ContaDocumentosInternos, DataTypes.objPlano, MioResources.ContaDocumentosInternosDescricao);
                Add(ParamGroups.Contabilidade, MioResources.Total0DocumentoInterno, ck.Total0DocumentoInterno, DataTypes.Bool, MioResources.Total0DocumentoInternoDesc);
                Add(ParamGroups.Contabilidade, MioResources.PrecoPorClasse, ck.PrecoPorClasseUtilizador, DataTypes.Bool, MioResources.PrecoPorClasseDescricao);
                // This row is multi-valued with both scope flags false, so several EnumContasTipos
                // values can be stored under one key. The point-of-sale blocked account types row
                // later uses the same shape.
                Add(ParamGroups.Contabilidade, MioResources.DocumentosInternosPorTipoConta, ck.DocInternoPorTipoConta, DataTypes.EnumContasTipos, false, false, true, MioResources.DocumentosInternosPorTipoContaDescricao);
                Add(ParamGroups.Contabilidade, MioResources.DocumentosInternosVendasADinheiro, ck.DocInternoVendasADinheiro, DataTypes.Bool, MioResources.DocumentosInternosVendasADinheiroDescricao);
                Add(ParamGroups.Contabilidade, MioResources.Texto_Facturas_NIB, ck.Facturas_com_NIB, DataTypes.String, true, true, MioResources.Texto_Facturas_NIB);
                Add(ParamGroups.Contabilidade, MioResources.DocumentoInternoParaRefeicoes, ck.RefeicoesDocumentoInterno, DataTypes.Bool, MioResources.DocumentoInternoParaRefeicoesDescricao);
                Add(ParamGroups.Contabilidade, MioResources.FechoCaixa_Safebag, ck.FechoCaixa_Safebag, DataTypes.Bool, MioResources.FechoCaixa_SafebagDescricao);
                Add(ParamGroups.Contabilidade, MioResources.FechoCaixaDescricaoValores, ck.FechoCaixaDescricaoValores, DataTypes.Bool, false, false, MioResources.FechoCaixaDescricaoValoresDescricao);
                
                // The deposit sales plan uses objPlanosVenda and an empty description, passing
                // true for both scope flags.
                Add(ParamGroups.Contabilidade, MioResources.PlanoVendasCaucoes, ck.ContaVendaCaucoes, DataTypes.objPlanosVenda, true, true, "");


                // The second row's description refers to the first row's setting by its wording,
                // but the two are independent keys. Nothing in this class makes the product row
                // depend on the switch.
                Add(ParamGroups.Contabilidade, "Carregamento - Fatura simplificada", ck.CarregamentoFaturaSimplificada, DataTypes.Bool, true, true, "Emite fatura simplificada em vez de carregamento.");
                Add(ParamGroups.Contabilidade, "Carregamento - Produto fatura simplificada", ck.CarregamentoProdutoFaturaSimplificada, DataTypes.objCarregamentoProdutoFaturaSimplificada, true, true, "Produto para preencher a linha do documento quando o parâmetro 'Carregamento - Emite fatura simplificada' está ativo.");

                
                // This row is added only when the application-instance flag is set or the licence
                // SYSID equals the literal compared here. C# string == is an ordinal,
                // case-sensitive comparison, so a SYSID that differs only in letter case does not
                // match. Because Lista caches the result, the outcome of this test at the first
                // build decides whether the row exists for the rest of the process.
                if (Sige3AppBase.Instance.IsUnicard || Licenca.SYSID == "MELTAREN")
                {
                  Add(ParamGroups.Contabilidade, "Emissão de fatura sem dados pessoais", ck.FaturaSemDados, DataTypes.Bool, true, true, "Emissão de fatura sem dados pessoais");
                }

                #endregion

                #region Facturação

                // Billing starts with the extension product, typed objProdutoProlongamento, a
                // product reference type separate from objProduto.
                Add(ParamGroups.Facturação, MioResources.Produto + " - " + MioResources.Prolongamento, ck.ProdutoFacturacaoProlongamento, DataTypes.objProdutoProlongamento, true, true, MioResources.Produto + " - " + MioResources.Prolongamento);

                #endregion

                #region Operador

                // The Operador region registers its rows under ParamGroups.Gestor. A row's group
                // is whatever the first argument names, whatever region it sits in.
                Add(ParamGroups.Gestor, MioResources.Utilizador + " - " + MioResources.PerfilFeriasPorDefeito, ck.GestorUserPerfilFeriasDefault, DataTypes.objPerfilFerias, "");
                // The card request type and the grid type are enum-backed. The card request row
                // passes explicit true flags, while the grid row relies on the five-argument
                // defaults.
                Add(ParamGroups.Gestor, MioResources.PedidosCartoes, ck.GestorCartaoPedidoTipo, DataTypes.EnumCartaoPedidos, true, true, "");
                Add(ParamGroups.Gestor, MioResources.Utilizadores + " - " + MioResources.Grid, ck.GestorUserGridTipo, DataTypes.EnumGridUtilizadorTipos, "");
                Add(ParamGroups.Gestor, MioResources.AgendamentoPorPeriodo, ck.AgendaPorPeriodo, DataTypes.Bool, true, true, MioResources.Permite_que_no_agendamento_das_refeicoes_seja_possivel_agendar_refeicoes_para_varios_dias_de_uma_so_vez);
                // The points unit value is Decimal, so fractional point values can be held. The
                // automatic conversion switch after it is a separate Bool key.
                Add(ParamGroups.Gestor, MioResources.Pontos + " - " + MioResources.ValorUnitario, ck.FactorPontos, DataTypes.Decimal, true, true, "");
                Add(ParamGroups.Gestor, MioResources.Pontos + " - " + MioResources.Converter_automaticamente, ck.PontosConvertAuto, DataTypes.Bool, true, true, MioResources.Converter_os_pontos_automaticamente_atraves_de_agendamento);
                Add(ParamGroups.Gestor, MioResources.Pre_Inscricao + " - " + MioResources.Activa, ck.UsaPreInscricao, DataTypes.Bool, true, true, MioResources.UsaFerramentaPre_Inscricoes);
                // The pre-registration renewal validity is an Int. The unit appears only in its
                // description resource, and nothing here checks the range of the value.
                Add(ParamGroups.Gestor, MioResources.Pre_Inscricao + " - " + MioResources.ValidadeRenovacao, ck.TempoPreInscricaoRenovacao, DataTypes.Int, true, true, MioResources.ValidadeParaRenovacaoPre_InscricaoEmDias);
                Add(ParamGroups.Gestor, MioResources.Pre_Inscricao + " - " + MioResources.Escolher_numero_de_ordem, ck.PreInscricoesEscoherNumeroDeOrdem, DataTypes.Bool, true, true, MioResources.Escolher_numero_de_ordem_em_pre_inscricoes);
                Add(ParamGroups.Gestor, MioResources.FiltraUtilizadoresPeloGestorProcesso, ck.FiltraUtilizadoresPorGestorProcesso, DataTypes.Bool, true, true, MioResources.FiltraUtilizadoresPeloGestorProcesso);

                Add(ParamGroups.Facturação, MioResources.Produto + " - " + MioResources.Prolongamento, ck.ProdutoFacturacaoProlongamento, DataTypes.objProdutoProlongamento, true, true, MioResources.Produto + " - " + MioResources.Prolongamento);
                // Rows in this part of the billing group use different flags: several pass true,
                // true and several pass false, false. Later rows also use true, false and false,
                // true, so each call has to be read individually.
                Add(ParamGroups.Facturação, MioResources.Documentos + " - " + MioResources.Imprime_dias, ck.MostraDiasDocumentos, DataTypes.Bool, true, true, MioResources.Imprime_os_dias_das_refeicoes_nos_documentos);
                Add(ParamGroups.Facturação, MioResources.Documentos + " - " + MioResources.Imprime_utilizador, ck.ForcaSelecaoUtilizador, DataTypes.Bool, true, true, MioResources.ForcaSelecaoUtilizador);
                Add(ParamGroups.Facturação, MioResources.PeriodoRefeicoes, ck.FacturacaoPeriodoRefeicao, DataTypes.objPeriodo, "");
                Add(ParamGroups.Facturação, MioResources.Documento + " - " + MioResources.Ano_e_turma, ck.FacturacaoDocumentoAnoTurma, DataTypes.Bool, false, false, MioResources.Adiciona_o_ano_e_turma_ao_processamento_automatico);
                Add(ParamGroups.Facturação, MioResources.Gerar_linhas_de_desconto_para_avencas_com_valor_negativo, ck.AvencaNegativaDesconto, DataTypes.Bool, false, false, MioResources.Gerar_linhas_de_desconto_para_avencas_com_valor_negativo);
                Add(ParamGroups.Facturação, MioResources.Gerar_avencas_com_valor_negativo, ck.AvencaNegativa, DataTypes.Bool, false, false, MioResources.Gerar_avencas_com_valor_negativo);
                Add(ParamGroups.Facturação, MioResources.Usa_Deferimentos, ck.UsaDeferimentos, DataTypes.Bool, false, false, MioResources.Usa_Deferimentos);
                Add(ParamGroups.Facturação, MioResources.Avencas + " - " + MioResources.Um_documento_por_dependente, ck.UmDocumentoPorDependente, DataTypes.Bool, false, false, MioResources.Gera_um_documento_por_cada_dependente);
                Add(ParamGroups.Facturação, MioResources.Prolongamento + " - " + MioResources.ToleranciaSaida, ck.ProlongamentoToleranciaSaida, DataTypes.Int, false, false, MioResources.Prolongamento + " - " + MioResources.ToleranciaSaida);
                Add(ParamGroups.Facturação, MioResources.Prolongamento + " - " + MioResources.HoraInicial, ck.ProlongamentoHoraInicial, DataTypes.TimeHM, false, false, MioResources.Prolongamento + " - " + MioResources.HoraInicial);
                Add(ParamGroups.Facturação, MioResources.Ticket + " - " + MioResources.Plano, ck.PlanoTicket, DataTypes.objPlanoCaixa, false, false, MioResources.Ticket + " - " + MioResources.Plano);
                Add(ParamGroups.Facturação, "Permite valor negativo", ck.PermiteValorNegativoProduto, DataTypes.Bool, true, true, "Permite valor negativo nos produtos");
                // This periodicity row passes false then true, the reverse of the true, false
                // combination used elsewhere. The two flags are stored independently.
                Add(ParamGroups.Facturação, MioResources.PeriodicidadeParaAvencasAtividades, ck.PeriodicidadeAvencaActividade, DataTypes.objPeriodicicadeAvenca, false, true, MioResources.PeriodicidadeParaAvencasAtividades);
                Add(ParamGroups.Facturação, MioResources.Permite_alterar_linhas, ck.FacturacaoPermiteAlterarLinhas, DataTypes.Bool, true, false, MioResources.Permite_alterar_linhas);
                // Blocked document types are multi-valued and take EnumTipoDocumentos values, an
                // enumeration other than the one used for cash-closing document kinds.
                Add(ParamGroups.Facturação, MioResources.TipoDocumentosBloqueados, ck.TiposDocumentosBloqueados, DataTypes.EnumTipoDocumentos, true, false, true, MioResources.TipoDocumentosBloqueados);
                Add(ParamGroups.Facturação, MioResources.Produto_para_venda_a_dinheiro, ck.ProdutoLinhaValor, DataTypes.objProduto, false, true, MioResources.ProdutoLinhasValor);

                Add(ParamGroups.Facturação, MioResources.VerificaInscricaoNaActividade, ck.ActividadeVerificaSeInscrito, DataTypes.Bool, false, true, MioResources.AoFazerInscricaoNumaActividadeVerificaInscrito);

                Add(ParamGroups.Facturação, MioResources.FacturaPendenteProcessaMulta, ck.FacturaPendenteProcessaMulta, DataTypes.Bool, true, true, MioResources.FacturaPendenteProcessaMultaDescricao);
                // The pending-invoice percentage is typed Double, so a value such as 2.5 can be
                // held. The product and penalty product after it are objProduto references.
                Add(ParamGroups.Facturação, MioResources.FacturaPendentePercentagem, ck.FacturaPendentePercentagem, DataTypes.Double, true, true, MioResources.FacturaPendentePercentagemDescricao);
                Add(ParamGroups.Facturação, MioResources.FacturaPendenteProduto, ck.FacturaPendenteProduto, DataTypes.objProduto, true, true, MioResources.FacturaPendenteProdutoDescricao);
                Add(ParamGroups.Facturação, MioResources.FacturaProdutoMulta, ck.FacturaProdutoMulta, DataTypes.objProduto, true, true, MioResources.FacturaProdutoMultaDescricao);
                Add(ParamGroups.Facturação, MioResources.SincronizarDadosClienteDependente, ck.SincronizarDadosClienteDependente, DataTypes.Bool, true, true, MioResources.SincronizarDadosClienteDependenteDescricao);
                // The discount percentage is an Int, so only whole percentages fit. The e-mail
                // interval gives its unit as seconds only in the description text; nothing here
                // enforces it.
                Add(ParamGroups.Facturação, "Desconto atividade mais barata (%)", ck.DescontoAtividadeMaisBarata, DataTypes.Int, false, false, "Desconto a aplicar na avença do tipo Atividade com Preço mais barato.");
                Add(ParamGroups.Facturação, "Envio e-mail - Intervalo", ck.EnvioEmailIntervalo, DataTypes.Int, false, false, "Intervalo, em segundos, entre o envio de cada e-mail.");

                #endregion

                #region Posto

                // Point-of-sale rows begin here. Most use the five-argument overload and so store
                // false for both scope flags and the multi-value flag; explicit flags appear only
                // where a call passes them.
                Add(ParamGroups.POS, MioResources.MensagemDisplaysDefault, ck.MensagemDisplayDefault, DataTypes.String, false, false, "");
                Add(ParamGroups.POS, MioResources.VendaDinheiro + " - " + MioResources.Usa_cliente_final, ck.VDUsaClienteFinal, DataTypes.Bool, false, false, MioResources.Utiliza_Cliente_Final_em_vendas_a_dinheiro);
                // The attendance point is typed objAcessoPonto, the same reference type used for
                // the porter's manual access point and for the bus garage.
                Add(ParamGroups.POS, MioResources.Regista_assiduidade_ponto, ck.RegistaAssiduidadePonto, DataTypes.objAcessoPonto, true, false, MioResources.Ponto_de_acesso_para_registo_de_assiduidade);
                Add(ParamGroups.POS, MioResources.Regista_Assiduidade, ck.RegistaAssiduidade, DataTypes.Bool, true, false, MioResources.Apresenta_o_botao_para_registo_de_assiduidade);
                Add(ParamGroups.POS, MioResources.SenhaDescontaStockConsumo, ck.DescontaStockComsumo, DataTypes.Bool, true, false, MioResources.Desconta_stock_consumoDescricao);
                Add(ParamGroups.POS, MioResources.EstornoParcialDoDocumento, ck.PermiteCorrecaoParcialVenda, DataTypes.Bool, MioResources.Permite_correcao_parcial_de_venda_nao_sendo_necessario_estornar_todo_o_documento);
                Add(ParamGroups.POS, MioResources.VendaPassesEmExclusivo, ck.POSVendaPassesExclusivo, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.VendaRefeicoesEmExclusivo, ck.POSVendaRefeicoesExclusivo, DataTypes.Bool, MioResources.Nao_permitir_vender_um_produto_do_tipo_refeicao_juntamente_com_produtos_de_outros_tipos);
                Add(ParamGroups.POS, MioResources.Venda_de_parque_em_exclusivo, ck.POSVendaParqueExclusivo, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.Imprime_talao_de_refeicoes_em_venda_exclusiva, ck.POSImprimeVendaRefeicoesExclusivo, DataTypes.Bool, MioResources.Imprime_talao_de_refeicoes_em_venda_exclusiva);
                // Blocked account types reuse EnumContasTipos and are multi-valued through the
                // eight-argument overload, with both scope flags false.
                Add(ParamGroups.POS, MioResources.TiposContasBloqueadas, ck.TiposContasInvalidas, DataTypes.EnumContasTipos, false, false, true, MioResources.TiposContasBloqueadasDescricao);

                Add(ParamGroups.POS, MioResources.BotoesPorPaginaLargura, ck.POSBotoesPorPaginaX, DataTypes.Int, "");
                Add(ParamGroups.POS, MioResources.BotoesPorPaginaAltura, ck.POSBotoesPorPaginaY, DataTypes.Int, "");
                Add(ParamGroups.POS, MioResources.PermiteVDUtilizadores, ck.POSBotaoVD, DataTypes.Bool, MioResources.PermiteVDUtilizadoresDescricao);
                Add(ParamGroups.POS, MioResources.NaoUsarDataServidor, ck.POSDataLocal, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.QuiosqueDaTroco, ck.QuiosqueDaTroco, DataTypes.Bool, MioResources.QuiosqueDaTrocoDescricao);
                Add(ParamGroups.POS, MioResources.Tabela_precos, ck.POSTabelaPreco, DataTypes.ObjTabelaPreco, MioResources.Tabela_precosDescricao);
                Add(ParamGroups.POS, MioResources.EscondePaginaRefeicoes, ck.POSHideRefeicoes, DataTypes.Bool, MioResources.EscondePaginaRefeicoesObservacoes);
                Add(ParamGroups.POS, MioResources.MostrarPaginaBus, ck.POSBusShow, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.Mostrar_pagina_de_parque, ck.POSParqueShow, DataTypes.Bool, "");
                // The starting mode is chosen from EnumPOSTipo and has an empty description. The
                // font-size rows after it are Int, and one of them builds its label by joining two
                // resources with a plain space.
                Add(ParamGroups.POS, MioResources.ModoInicial, ck.POSModoInicial, DataTypes.EnumPOSTipo, "");
                Add(ParamGroups.POS, MioResources.TamanhoFonte, ck.POSTamanhoFonte, DataTypes.Int, MioResources.TamanhoFonte);
                Add(ParamGroups.POS, MioResources.TamanhoFonte + " " + MioResources.Refeicoes, ck.POSTamanhoFonteRefeicoes, DataTypes.Int, MioResources.TamanhoFonte + " " + MioResources.Refeicoes);
                Add(ParamGroups.POS, MioResources.Multioperacoes, ck.POSMultioperacoes, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.ImprimirTicket, ck.POSPrintTicket, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.Pergunta_antes_de_imprimir, ck.PerguntaImpressao, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.MostrarSaldo, ck.POSShowSaldo, DataTypes.Bool, MioResources.MostrarSaldoNosDadosDoUtilizador);
                Add(ParamGroups.POS, MioResources.POSHideEscalao, ck.POSHideEscalao, DataTypes.Bool, MioResources.POSHideEscalaoDescricao);

                Add(ParamGroups.POS, MioResources.PermiteReimprimirTickets, ck.POSCanPrint, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.RefeicoesComponentes, ck.RefeicoesComponentes, DataTypes.Bool, MioResources.RefeicoesComponentes);
                // This access-control row passes true then false for the scope flags, while the
                // five-argument rows around it store false for both.
                Add(ParamGroups.POS, MioResources.ControlaAcessoUtilizador, ck.POSVendaControloAcesso, DataTypes.Bool, true, false, MioResources.ControlaAcessoUtilizadorPOSDescricao);
                Add(ParamGroups.POS, MioResources.NaoMostrarEmentaRefeicoes, ck.POSHideEmenta, DataTypes.Bool, MioResources.NaoMostrarEmentaRefeicoesDescricao);

                Add(ParamGroups.POS, MioResources.Quiosque_venda_direta_ativo, ck.KIOSKVD, DataTypes.Bool, MioResources.Quiosque_venda_direta_ativoDescricao);
                Add(ParamGroups.POS, "Compras para faturação", ck.VendaAlunosParaFaturacao, DataTypes.Bool, "Compras dos alunos realizadas no POS são registada na conta de \"Para faturação\"");
                Add(ParamGroups.POS, MioResources.ModoRefeitorio, ck.POSModoRefeitorio, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.UtilizarCoresNosBotões, ck.POSBotaoBackColor, DataTypes.Bool, MioResources.ApresentaNosBotoesAsCoresDefinidasNosProdutosPaginas);
                Add(ParamGroups.POS, MioResources.Alterar_precos_no_pos, ck.AlterarPrecoProduto, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.PedirAlteracaoNIF, ck.PedirAlteracaoNIF, DataTypes.Bool, "");

                // This label and description are also used by a row in the first group, which is
                // stored under a different key. The two rows are separate settings told apart by
                // key.
                Add(ParamGroups.POS, MioResources.Vende_com_saldo_a_negativo, ck.VendeComSaldoNegativo, DataTypes.Bool, MioResources.Permite_efetuar_vendas_de_valor_0_para_utilizadores_com_saldo_a_negativo);

                Add(ParamGroups.POS, MioResources.VerificaSaldoFimCompra, ck.VerificaSaldoFimCompra, DataTypes.Bool, MioResources.VerificaSaldoFimCompraDescricao);
                Add(ParamGroups.POS, MioResources.Mostrar_saldo_no_display, ck.POSMostraSaldoDisplay, DataTypes.Bool, MioResources.MostraSaldoDisplay);
                Add(ParamGroups.POS, MioResources.Quiosque_timeout_em_segundos, ck.POSTimeOut, DataTypes.Int, MioResources.Quiosque_timeout_em_segundosDescricao);
                Add(ParamGroups.POS, MioResources.Grid + " - " + MioResources.TotalLargura, ck.POSGridTotalsWidth, DataTypes.Int, "");
                Add(ParamGroups.POS, MioResources.Estorno + " - " + MioResources.SoMesmoPosto, ck.POSExtornarSoDoPosto, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.Estorno + " - " + MioResources.MaximoDias, ck.POSExtornarDias, DataTypes.Int, "");
                Add(ParamGroups.POS, MioResources.PosicaoInicialEsquerda, ck.POSStartUPPositionX, DataTypes.Int, "");
                Add(ParamGroups.POS, MioResources.PosicaoInicialTopo, ck.POSStartUPPositionY, DataTypes.Int, "");
                Add(ParamGroups.POS, MioResources.JanelaLargura, ck.POSFormWidth, DataTypes.Int, MioResources.JanelaLarguraEmPixeis);
                Add(ParamGroups.POS, MioResources.JanelaAltura, ck.POSFormHeight, DataTypes.Int, MioResources.JanelaAlturaEmPixeis);
                Add(ParamGroups.POS, MioResources.Refeicoes + " - " + MioResources.EscolherPeriodo, ck.POSRefeicoesChoosePeriodo, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.Refeicoes + " - " + MioResources.EscolherRefeitorio, ck.POSRefeicoesChooseRefeitorio, DataTypes.Bool, "");
                Add(ParamGroups.POS, MioResources.Carregamento + " - " + MioResources.Digitos, ck.POSCarregamentoDigitos, DataTypes.Int, "");
                Add(ParamGroups.POS, MioResources.Carregamento + " - " + MioResources.Fonte, ck.POSCarregamentoFont, DataTypes.Int, "");
                // Pre-sale printing is chosen from EnumPreVendaTipos rather than stored as a Bool,
                // so its value comes from that enumeration's members.
                Add(ParamGroups.POS, MioResources.Imprime_pre_venda, ck.ImprimePreVenda, DataTypes.EnumPreVendaTipos, MioResources.ImprimirPreVendaObservacoes);

                // In the ticket-printing run, many keys do not follow the wording of their labels.
                // In each call the key argument, not the label resource, identifies the stored
                // value.
                Add(ParamGroups.POS, MioResources.SenhaRefImprimir, ck.SenhaImprime, DataTypes.Bool, MioResources.ImprimeSenhaParaMarcacaoRefeicoes);
                Add(ParamGroups.POS, MioResources.SenhaRefNaoImprimeEscalao, ck.SenhaMostraEscalao, DataTypes.Bool, MioResources.ImprimeEscalaoUtilizadorNaImpressaoSenha);

                Add(ParamGroups.POS, MioResources.SenhaRefNaoImprimeClasse, ck.SenhaMostraClasse, DataTypes.Bool, MioResources.SenhaRefNaoImprimeClasseDescricao);
                Add(ParamGroups.POS, MioResources.SenhaRefNaoImprimeProduto, ck.SenhaMostraPrato, DataTypes.Bool, MioResources.ImprimeNomeProdutoNaImpressaoSenha);
                Add(ParamGroups.POS, MioResources.SenhaRefNaoImprimePeriodo, ck.SenhaMostraPeriodo, DataTypes.Bool, MioResources.ImprimePeriodoRefeicaoNaImpressaoSenha);
                Add(ParamGroups.POS, MioResources.SenhaRefNaoImrprimeTurno, ck.SenhaMostraTurno, DataTypes.Bool, MioResources.ImprimeTurnoRefeicaoNaImpressaoSenha);
                Add(ParamGroups.POS, MioResources.Senha_mostra_validade, ck.SenhaMostraValidadeProduto, DataTypes.Bool, MioResources.ImprimeValidadeProdutoImpressaoSenha);
                Add(ParamGroups.POS, MioResources.Senha_EntregaForaValidade, ck.SenhaEntregaForaValidade, DataTypes.Bool, MioResources.SenhaEntregaForaValidadeDescricao);
                Add(ParamGroups.POS, MioResources.Senha_Validade_dias, ck.SenhaValidadeDias, DataTypes.Int, MioResources.Senha_Validade_dias);
                Add(ParamGroups.POS, MioResources.SenhaRefNaoImprimeRefeitorio, ck.SenhaMostraRefeitorio, DataTypes.Bool, MioResources.ImprimeRefeitorioImpressaoSenha);
                Add(ParamGroups.POS, MioResources.SenhaRefImprimeCodigoBarras, ck.SenhaImprimeCodigoBarras, DataTypes.Bool, MioResources.SenhaRefImprimeCodigoBarrasObservacoes);

                // The additional products page and the initial page both use objPOSPagina, which
                // refers to a point-of-sale page rather than to a product.
                Add(ParamGroups.POS, MioResources.PaginaProdutosAdicionais, ck.PaginaProdutosAdicionais, DataTypes.objPOSPagina, MioResources.PaginaProdutosAdicionais);
                Add(ParamGroups.POS, MioResources.SenhaRefeicaoSemEscolha, ck.SenhaRefeicaoSemEscolha, DataTypes.Bool, MioResources.SenhaRefeicaoSemEscolhaObservacoes);

                Add(ParamGroups.POS, "Venda a dinheiro - Emissão de talões de despesa", ck.DocumentoInternoPagamento, DataTypes.Bool, "Quanto ativo permite emitir talões de despesa no POS através da venda a dinheiro para posterior faturação noutro software.");
                Add(ParamGroups.POS, MioResources.PedirObservacoes, ck.PedirObservacoes, DataTypes.Bool, MioResources.PedirObservacoesDescricao);

                Add(ParamGroups.POS, MioResources.QuiosqueEncomendasEntregar, ck.PermiteEntregarEncomendasKiosk, DataTypes.Bool, MioResources.PermiteEntregarEncomendasKiosk);
                Add(ParamGroups.POS, MioResources.QuiosqueEncomendasAnular, ck.PermiteAnularEncomendasKiosk, DataTypes.Bool, MioResources.PermiteAnularEncomendasKiosk);
                Add(ParamGroups.POS, MioResources.PermiteReembolsoEntrega, ck.PermiteTransferirReembolso, DataTypes.Bool, MioResources.PermiteTransferirReembolsoParaContaNormal);

                Add(ParamGroups.POS, MioResources.Utilizar_pin, ck.QuiosqueComPIN, DataTypes.Bool, MioResources.Utilizar_PIN_para_validacao_de_identificacao_no_Quiosque);
                Add(ParamGroups.POS, MioResources.Pagina_inicial, ck.PaginaInicial, DataTypes.objPOSPagina, MioResources.Permite_escolher_a_pagina_inicial_por_posto);
                Add(ParamGroups.POS, MioResources.Codigo_de_barras + " - " + MioResources.Entrega_total, ck.CodigoDeBarrasEntregaTotal, DataTypes.Bool, MioResources.So_permite_entrega_total_de_produtos_por_codigo_de_barras);
                Add(ParamGroups.POS, MioResources.Codigo_de_barras + " - " + MioResources.Tipo_de_funcionamento, ck.FuncionamentoCodigoBarras, DataTypes.EnumFuncinamentoCodigoBarras, "");
                // The first row of the catalogue uses this same label resource, under a different
                // group and key. Labels are not unique, so lookups must go by key.
                Add(ParamGroups.POS, MioResources.Numero_de_documentos_para_re_impressao, ck.ReImpressaoQuisqueDocumentos, DataTypes.Int, MioResources.Define_o_numero_de_documentos_disponiveis_para_re_impressao_pelo_operador_no_Quoisque);

                // The header and footer descriptions say the values are comma-separated ASCII
                // codes. These rows store them as String, so any parsing into codes happens
                // wherever they are read.
                Add(ParamGroups.POS, MioResources.Codigo_de_barras + " - " + MioResources.Cabecalho, ck.BarCodeStart, DataTypes.String, MioResources.Codigos_ASCII_separados_por_virgulas_que_definem_o_header);
                Add(ParamGroups.POS, MioResources.Codigo_de_barras + " - " + MioResources.Rodape, ck.BarCodeEnd, DataTypes.String, MioResources.Codigos_ASCII_separados_por_virgulas_que_definem_o_footer);
                Add(ParamGroups.POS, MioResources.Conta_para_carregamento_de_tubos, ck.ContaCarregamentoTubos, DataTypes.objPlano, MioResources.Conta_para_carregamento_de_tubos_na_maquina_da_New_Vision);
                Add(ParamGroups.POS, MioResources.Permitir_vendas_com__transferencia_de_conta, ck.PermitirVendaTransferencia, DataTypes.Bool, MioResources.Permitir_vendas_com__transferencia_de_conta);

                Add(ParamGroups.POS, MioResources.PlanoDeCaixaParaTPA, ck.PlanoCaixaTPAKiosk, DataTypes.objPlano, MioResources.PlanoDeCaixaParaTPAEmQuiosque);

                Add(ParamGroups.POS, MioResources.TicketLarguraReduzida, ck.TicketLarguraReduzida, DataTypes.Bool, MioResources.TicketLarguraReduzida);

                Add(ParamGroups.POS, MioResources.PastaLogTPA, ck.TPALogFolder, DataTypes.String, MioResources.PastaLogTPA);
                // The terminal closing hour is TimeHM and the minimum top-up is Decimal. The
                // maximum refund after them is also Decimal but passes explicit true, false flags.
                Add(ParamGroups.POS, MioResources.HoraFechoPeriodoTPA, ck.TPAHoraFecho, DataTypes.TimeHM, MioResources.HoraFechoPeriodoTPA);
                Add(ParamGroups.POS, MioResources.CarregamentoMinimoTPA, ck.CarregamentoMinimoTPA, DataTypes.Decimal, MioResources.CarregamentoMinimoTPA);
                Add(ParamGroups.POS, MioResources.MaxValorDevolucao, ck.MaxValorDevolucao, DataTypes.Decimal, true, false, MioResources.MaxValorDevolucao);

                Add(ParamGroups.POS, MioResources.MenuDescreveDoc, ck.MenuDescreveDoc, DataTypes.Bool, true, false, MioResources.MenuDescreveDoc);
                Add(ParamGroups.POS, MioResources.CartaoTrocaSessao, ck.CartaoTrocaSessao, DataTypes.Bool, true, false, MioResources.CartaoTrocaSessao);
                Add(ParamGroups.POS, MioResources.Kiosk_ModoSimplificado, ck.KioskModoSimplificado, DataTypes.Bool, MioResources.IniciakioskModoSimplificado);
                Add(ParamGroups.POS, MioResources.Bonificacoes + " - " + MioResources.Usar, ck.UsaSistemaBonificacaoes, DataTypes.Bool, MioResources.Bonificacoes + " - " + MioResources.Usar);
                Add(ParamGroups.POS, MioResources.Bonificacoes + " - " + MioResources.Validade, ck.SistemaBonificacaoesValidade, DataTypes.Int, MioResources.Bonificacoes + " - " + MioResources.Validade + " (" + MioResources.Meses + ") ");
                Add(ParamGroups.POS, MioResources.ProdutoAcertoSenhas, ck.ProdutoAcertoSenhas, DataTypes.objProduto, MioResources.ProdutoAcertoSenhas);
                Add(ParamGroups.POS, MioResources.PermiteAssociarCartaoRF, ck.PermiteAssocaiarCartaoRF, DataTypes.Bool, MioResources.PermiteAssociarCartaoRF);
                Add(ParamGroups.POS, MioResources.IncrementaVariosDescontos, ck.IncrementaVariosDescontos, DataTypes.Bool, MioResources.IncrementaVariosDescontos);
                Add(ParamGroups.POS, MioResources.SenhaImprimeUnidade, ck.SenhaMostraUnidade, DataTypes.Bool, MioResources.SenhaImprimeUnidade);
                Add(ParamGroups.POS, MioResources.FuncionamentoOffline, ck.FuncionamentoOffline, DataTypes.Bool, MioResources.FuncionamentoOfflineDescricao);
                Add(ParamGroups.POS, MioResources.ActivaValidacaoPinPOS, ck.ActivaValidacaoPinPOS, DataTypes.Bool, false, false, MioResources.SolicitarPINnoPOS);

                // The button colour is typed DataTypes.PictureBox, the type also used for the
                // porter's highlight colour, rather than String.
                Add(ParamGroups.POS, MioResources.EscolheCorBotoesPos, ck.CorBotoesPos, DataTypes.PictureBox, true, false, MioResources.EscolheCorBotoesProdutoPos);

                Add(ParamGroups.POS, MioResources.QuiosqueVDDocInterno, ck.VendaDirectaDocumentoInterno, DataTypes.Bool, true, false, MioResources.QuiosqueVDDocInternoDescricao);
                Add(ParamGroups.POS, MioResources.VDUtilizadorPedeDados, ck.VDUtilizadorPedeDados, DataTypes.Bool, true, false, MioResources.VDUtilizadorPedeDadosDescricao);
                Add(ParamGroups.POS, MioResources.DesativaVendasCartao, ck.DesativaVendasPorCartao, DataTypes.Bool, true, false, MioResources.DesativaVendasCartaoDescricao);
                
                Add(ParamGroups.POS, MioResources.VendaADinheiroPosto, ck.VendaADinheiroPosto, DataTypes.Bool, false, false, MioResources.QuandoInativoNaoEPossivelEfetuarVendasADinheiroNoPosto);

                Add(ParamGroups.POS, MioResources.MostraDetalhesUtilizador, ck.MostraDetalhesUtilizador, DataTypes.Bool, false, false, MioResources.MostraDetalhesUtilizadorDesc);
                Add(ParamGroups.POS, MioResources.N_Digitos_custo, ck.NDigitosCusto, DataTypes.Int, false, false, MioResources.N_Digitos_custo);
                // The last point-of-sale rows pass true, true, unlike the false, false rows just
                // before them. The literal-text row after this one uses the same label and
                // description.
                Add(ParamGroups.POS, MioResources.TimeoutTpa, ck.TimeoutTPA, DataTypes.Int, true, true, MioResources.TimeoutTpa);

                Add(ParamGroups.POS, "Senha - Imprime armazém", ck.SenhaImprimeArmazem, DataTypes.Bool, true, true, "Senha - Imprime armazém");
                Add(ParamGroups.POS, MioResources.LsitagemVendasApenasPosto, ck.LsitagemVendasApenasPosto, DataTypes.Bool, true, true, MioResources.LsitagemVendasApenasPostoDescricao);
                
                #endregion

                #region Refeitorio

                // Canteen rows mostly use the five-argument overload. The exceptions pass explicit
                // flags, including the multi-valued list of stations used for access control.
                Add(ParamGroups.Refeitório, MioResources.TextoRolante, ck.RefeitorioTextoRolante, DataTypes.String, MioResources.TextoInformativo);
                Add(ParamGroups.Refeitório, MioResources.BaloesAniversario, ck.RefeitorioApresentaBaloesAniversario, DataTypes.Bool, MioResources.BaloesAniversarioDescricao);
                Add(ParamGroups.Refeitório, MioResources.ControlaAcessoUtilizador, ck.RefeitorioVerificaAcesso, DataTypes.Bool, true, false, MioResources.ControlaAcessoUtilizadorRefDescricao);
                Add(ParamGroups.Refeitório, MioResources.TempoMinimoAcessoTurno, ck.TempoMinimoAcessoTurno, DataTypes.Bool, false, false, MioResources.TempoMinimoAcessoTurnoDescricao);
                Add(ParamGroups.Refeitório, MioResources.RegistoManualCallback, ck.RegistoManualCallback, DataTypes.Bool, MioResources.RegistoManualCallback);
                Add(ParamGroups.Refeitório, MioResources.Permitir_oferecer, ck.RefeitorioPodeOferecer, DataTypes.Bool, MioResources.PermiteOferecerRefeicoes);
                // The offer level is objUtilizadorEscalao, while the penalty level below is
                // objEscalao, so two different reference types are used for level settings.
                Add(ParamGroups.Refeitório, MioResources.EscalaoOferta, ck.EscalaoOferta, DataTypes.objUtilizadorEscalao, "");
                Add(ParamGroups.Refeitório, MioResources.ImprimirTicket, ck.RefeitorioPrintTicket, DataTypes.Bool, MioResources.ImprimeTicketNoRefeitorio);
                Add(ParamGroups.Refeitório, MioResources.ModoFuncionamento, ck.RefeitorioModo, DataTypes.EnumRefeitorioModos, MioResources.ModoFuncionamentoPosto);
                Add(ParamGroups.Refeitório, MioResources.AvisoSonoro, ck.RefeitorioAvisoInactivo, DataTypes.Bool, MioResources.Desativa_o_aviso_sonoro_para_acessos_invalidos);
                Add(ParamGroups.Refeitório, MioResources.RegistoSemMarcacao, ck.RefeitorioCartaoSemMarcacao, DataTypes.Bool, MioResources.Permite_Registo_Sem_Marcacao);
                Add(ParamGroups.Refeitório, MioResources.ProdutoSemMarcacao, ck.ProdutoSemMarcacao, DataTypes.objProduto, "");
                // The location used to count stay time is objAcessoLocal, and the minimum stay
                // after it is an Int. They are separate keys with no link made here.
                Add(ParamGroups.Refeitório, MioResources.LocalParaContarPermanencia, ck.LocalParaContarPermanencia, DataTypes.objAcessoLocal, MioResources.LocalParaContarPermanenciaDesc);
                Add(ParamGroups.Refeitório, MioResources.TempoMinimoDePermanecia, ck.TempoMinimoDePermanecia, DataTypes.Int, MioResources.TempoMinimoDePermaneciaDesc);
                Add(ParamGroups.Refeitório, MioResources.EscalaoPenalizacao, ck.EscalaoPenalizacao, DataTypes.objEscalao, MioResources.EscalaoPenalizacaoDesc);
                // This row is multi-valued objPosto with the first flag false and the second true,
                // so several stations can be stored under one key.
                Add(ParamGroups.Refeitório, MioResources.RefeitorioPostosControloAcessos, ck.RefeitorioPostosControloAcessos, DataTypes.objPosto, false, true, true, MioResources.RefeitorioPostosControloAcessos);
                Add(ParamGroups.Refeitório, MioResources.ConsumoSemMarcacaoParaFacturacao, ck.ConsumoSemMarcacaoParaFacturacao, DataTypes.Bool, MioResources.ConsumoSemMarcacaoParaFacturacao);
                #endregion

                #region Porteiro

                // In the porter rows, the replacement-card validity switch (Bool) and its day
                // count (Int) are separate keys, as are the access and visitor printing switches.
                Add(ParamGroups.Porteiro, MioResources.ValidadeCartoesSubstituicao, ck.PorteiroSubstituicaoValidadeInactiva, DataTypes.Bool, "");
                Add(ParamGroups.Porteiro, MioResources.AvisoSonoro, ck.PorteiroAvisoInactivo, DataTypes.Bool, MioResources.Desativa_o_aviso_sonoro_para_acessos_invalidos);
                Add(ParamGroups.Porteiro, MioResources.NDiasValidadeCartoesSubstituicao, ck.PorteiroSubstituicaoValidadeDias, DataTypes.Int, "");
                Add(ParamGroups.Porteiro, MioResources.NumeroEventos, ck.NumeroRegistoHistorico, DataTypes.Int, true, false, MioResources.NumeroLinhasHistoricoListadasIniciarAplicacao);
                Add(ParamGroups.Porteiro, MioResources.LocalManual, ck.PorteiroLocalManual, DataTypes.objAcessoPonto, false, false, MioResources.Ponto_de_acesso_para_acessos_manuais);
                Add(ParamGroups.Porteiro, MioResources.Usa_detalhes_foto, ck.Usadetalhesfoto, DataTypes.Bool, true, false, MioResources.Usa_detalhes_na_foto_do_porteiro);
                Add(ParamGroups.Porteiro, MioResources.Cor_detalhes_acompanhados, ck.CorDetalhesAcompanhados, DataTypes.PictureBox, true, false, MioResources.Cor_de_fundo_para_avisar_de_utilizadores_com_acompanhantes);
                Add(ParamGroups.Porteiro, MioResources.Imprime_talao_de_acesso, ck.ImprimeAcesso, DataTypes.Bool, true, false, MioResources.Emite_um_talao_nos_acessos_manuais_e_no_pc);
                Add(ParamGroups.Porteiro, MioResources.ImprimeTalaoVisitante, ck.ImprimeVisitante, DataTypes.Bool, true, false, MioResources.ImprimeTalaoVisitante);
                // Mandatory visitor fields use EnumPorteiroParams through the eight-argument
                // overload, so several fields can be stored under one key.
                Add(ParamGroups.Porteiro, MioResources.Parametros_obrigatorios + " - " + MioResources.Visitante, ck.PorteiroParamsVisitante, DataTypes.EnumPorteiroParams, true, false, true, MioResources.Parametros_obrigatorios_na_entrada_de_visitantes);
                #endregion

                // This row sits after the Porteiro region closes but still belongs to
                // ParamGroups.Porteiro, because the group argument alone decides membership. Its
                // label and description are the same literal text.
                Add(ParamGroups.Porteiro, "Regista Matricula", ck.RegistaMatricula, DataTypes.Bool, "Regista Matricula");

                #region Web
                // Every web row passes true, true for the scope flags through the seven-argument
                // overload, so none of them is multi-valued.
                Add(ParamGroups.Web, MioResources.Permite_alterar_email, ck.WebPermiteAlterarEmail, DataTypes.Bool, true, true, MioResources.Permite_alterar_email);
                Add(ParamGroups.Web, MioResources.Caminho_documento_em_pdf, ck.WebCaminhoReport, DataTypes.String, true, true, MioResources.Caminho_para_obtencao_de_documentos_em_pdf);
                Add(ParamGroups.Web, MioResources.PermiteAnularRefeicoes, ck.WebPermiteAnularRefeicoes, DataTypes.Bool, true, true, MioResources.PermiteAnularRefeicoesPortalWeb);

                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Ver_faltas, ck.WebMenuFaltas, DataTypes.Bool, true, true, MioResources.PermiteVerFaltasPortalWeb);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Ver_notas, ck.WebMenuNotas, DataTypes.Bool, true, true, MioResources.PermiteVerNotasPortalWeb);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Ver_refeicoes, ck.WebMenuRefeicoes, DataTypes.Bool, true, true, MioResources.PermiteVerMenuRefeicoesPortalWeb);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Ver_mensagens, ck.WebMenuMensagens, DataTypes.Bool, true, true, MioResources.PermiteVerMensagensPortalWeb);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Ver_takeaway, ck.WebMenuTakeAway, DataTypes.Bool, true, true, MioResources.Permite_aceder_ao_menu_takeaway_no_portal_web);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Ver_documentos, ck.WebMenuDocumentos, DataTypes.Bool, true, true, MioResources.Permite_aceder_ao_menu_documentos_no_portal_web);

                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Acessos, ck.WebMenuAcessos, DataTypes.Bool, true, true, MioResources.Permite_esconder_acessos_no_portal_web);

                Add(ParamGroups.Web, MioResources.MenuAlunoAnulaRefeicoes, ck.WebAlunoAnulaRefeicao, DataTypes.Bool, true, true, MioResources.MenuAlunoAnulaRefeicoesDescricao);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.E_e_anular_refeicoes, ck.WebEncEducAnulaRefeicao, DataTypes.Bool, true, true, MioResources.Permite_ao_encarregado_de_educacao_anular_marcacao_de_refeicoes);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Mostra_horario_no_portal, ck.WebMenuHorarios, DataTypes.Bool, true, true, MioResources.Mostra_horario_no_portal);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Mostra_Ementas, ck.WebMostraEmentas, DataTypes.Bool, true, true, MioResources.Mostra_Ementas);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Esconde_turma_no_portal, ck.WebMenuTurmas, DataTypes.Bool, true, true, MioResources.Esconde_turma_no_portal);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.UsaMBWayProprio, ck.UsaMBWayProprio, DataTypes.Bool, true, true, MioResources.UsaMBWayProprio);
                // The extra login type is enum-backed through EnumLoginAcesso, while the IP
                // blocking switch after it is a plain Bool.
                Add(ParamGroups.Web, MioResources.Login + " - " + MioResources.Extra, ck.LoginAcessoTipo, DataTypes.EnumLoginAcesso, true, true, MioResources.Login_extra_no_portal_web);
                Add(ParamGroups.Web, MioResources.Login + " - " + MioResources.Ip_bloqueio, ck.WebBloqueioIP, DataTypes.Bool, true, true, MioResources.Login_Ip_bloqueio);

                // The takeaway limits are Int values: one is a drink count and the other a weight
                // whose description gives grams. The series row after them is typed objTipoTicket.
                Add(ParamGroups.Web, MioResources.TakeAway + " - " + MioResources.Bebidas, ck.WeTakeAwayBebidasMax, DataTypes.Int, true, true, MioResources.Numero_maximo_de_bebidas_da_encomenda);
                Add(ParamGroups.Web, MioResources.TakeAway + " - " + MioResources.Peso, ck.WeTakeAwayPesoMax, DataTypes.Int, true, true, MioResources.Peso_maximo_da_encomenda_em_gramas);
                Add(ParamGroups.Web, MioResources.TakeAway + " - " + MioResources.Serie, ck.WebTipoDocumentoSerie, DataTypes.objTipoTicket, true, true, MioResources.Serie_para_emissao_de_documentos_de_takeaway);

                Add(ParamGroups.Web, MioResources.NotasDescarregar, ck.NotasDescarregar, DataTypes.Bool, true, true, MioResources.NotasDescarregarDescricao);
                Add(ParamGroups.Web, MioResources.MenuAlunoMarcaRefeicoes, ck.AlunoNaoMarcaRefeicao, DataTypes.Bool, true, true, MioResources.MenuAlunoMarcaRefeicoesDescricao);

                Add(ParamGroups.Web, MioResources.PermiteEscolherRefeitorio, ck.WebMultiRefeitorios, DataTypes.Bool, true, true, MioResources.PermiteEscolherRefeitorio);
                Add(ParamGroups.Web, MioResources.ForcaEntidadePrincipal, ck.WebForcaEntidadePrincipal, DataTypes.Bool, true, true, MioResources.ForcaEntidadePrincipal);
                Add(ParamGroups.Web, MioResources.PermiteAlterarRefeicao, ck.WebPermiteMudarPrato, DataTypes.Bool, true, true, MioResources.PermiteAlterarRefeicaoDescricao);

                Add(ParamGroups.Web, MioResources.PortalInovarConsulta, ck.UrlSistemaSSO, DataTypes.String, true, true, MioResources.Endereco_para_portal_Inovar_consulta);
                Add(ParamGroups.Web, MioResources.Menu + " - " + MioResources.Ver_loja, ck.WebMenuLoja, DataTypes.Bool, true, true, MioResources.PermiteVerLojaPortalWeb);

                Add(ParamGroups.Web, "Url Unicard web", ck.UrlSIGEWeb, DataTypes.String, true, true, "Url Unicard web");
                #endregion

                #region BUS
                // Bus rows pass true then false for the scope flags, except the pass product row,
                // which passes true, true and is typed objProdutoBus.
                Add(ParamGroups.Bus, MioResources.PermiteDesligarLogin, ck.BUSPermiteDesligarNoLogin, DataTypes.Bool, true, false, MioResources.ApresentaBotaoSairAplicacaoJanelaLogin);
                Add(ParamGroups.Bus, MioResources.ParagemParaTesteSaida, ck.BUSParagemTesteSaida, DataTypes.objParagem, true, false, MioResources.ParagemUtilizadaVerificacaoUtilizadorPodeSairEscola);
                Add(ParamGroups.Bus, MioResources.LocalParagemAutocarro, ck.BUSGaragemAutocarros, DataTypes.objAcessoPonto, true, false, MioResources.LocalParagemEscola);
                Add(ParamGroups.Bus, MioResources.PermiteEntrarForaGaragem, ck.BUSPermiteEntrarForaGaragem, DataTypes.Bool, true, false, MioResources.PermitentrarDentroAutocarroSemPasseValido);
                Add(ParamGroups.Bus, MioResources.ProdutoPasse, ck.ProdutoPasse, DataTypes.objProdutoBus, true, true, MioResources.ProdutoParaGeracaoPassesGestor);
                Add(ParamGroups.Bus, MioResources.PeriodoVenda, ck.BUSVerificaPeriodoVenda, DataTypes.Bool, true, false, MioResources.VerificaPeriodoParaVendaPasseBilhete);
                Add(ParamGroups.Bus, MioResources.PrecedenciaVenda, ck.BUSVerificaPrecedencia, DataTypes.Bool, true, false, MioResources.VerificaPrecedenciaParaVendaPasseBilhete);
                Add(ParamGroups.Bus, MioResources.RetiraVendaPasses, ck.BUSRetiraDesconto100, DataTypes.Bool, true, false, MioResources.RetiraPossibilidadeComprarPassesDesconto100);
                #endregion

                #region Sistema

                // The Sistema region registers its first rows under ParamGroups.Geral. Only the
                // rows inside the operator-dependent block further down use ParamGroups.Sistema
                // and the payment group.
                Add(ParamGroups.Geral, MioResources.Utilizador + " - " + MioResources.EscalaoPorDefeito, ck.GestorUserEscalaoDefault, DataTypes.objUtilizadorEscalao, false, false, "");

                Add(ParamGroups.Geral, MioResources.Pode_apagar_pin, ck.PodeApagarPin, DataTypes.Bool, true, true, MioResources.Pode_apagar_pin);
                Add(ParamGroups.Geral, MioResources.ServerPortoClientes, ck.PortoClientes, DataTypes.Int, true, true, MioResources.ServerPortoClientesDescricao);
                Add(ParamGroups.Geral, MioResources.ServerIPAddress, ck.ServerSIGEAddr, DataTypes.String, true, true, MioResources.ServerIPAddressDescricao);
                Add(ParamGroups.Geral, MioResources.SMS_server, ck.SMSServer, DataTypes.String, false, false, "");
                // The system operating mode is chosen from EnumFuncionamentoSistema and passes
                // true, true with an empty description.
                Add(ParamGroups.Geral, MioResources.Modo_de_funcionamento_do_sistema, ck.ModoFuncionamentoSistema, DataTypes.EnumFuncionamentoSistema, true, true, "");
                Add(ParamGroups.Geral, MioResources.RefeitorioLimiteRefeicoesMulta, ck.DivideRefeitoriosLimiteMulta, DataTypes.Bool, MioResources.DivideRefeitoriosLimiteMulta);
                Add(ParamGroups.Geral, "Refeições - Marcar em período de férias", ck.RefeicaoMarcarEmFerias, DataTypes.Bool , "");
                Add(ParamGroups.Geral, MioResources.InicioHorarioAlmoco, ck.InicioHorarioAlmoco, DataTypes.TimeHM, true, true, "");
                Add(ParamGroups.Geral, MioResources.FimHorarioAlmoco, ck.FimHorarioAlmoco, DataTypes.TimeHM, true, true, "");
                Add(ParamGroups.Geral, "Horário - Tempo máximo de intervalo", ck.IntervaloMax, DataTypes.Int, true, true, "");

                // Automatic login refers to an operator through objOperador, with both flags
                // false. The admin password after it is typed Password, with both flags true.
                Add(ParamGroups.Geral, MioResources.LoginAutomatico, ck.AutoLogin, DataTypes.objOperador, false, false, "");
                Add(ParamGroups.Geral, MioResources.PasswordAdmin, ck.QuabeLorAdmin, DataTypes.Password, true, true, "");
                Add(ParamGroups.Geral, MioResources.Produto_para_impressoes_automaticas, ck.ProdutoImpressao, DataTypes.objProduto, true, true, "");
                
                // This row reuses the label and description resources of the schedule-start row
                // registered in the first group, but with a different group, key and type: Int
                // here, String there. The two are separate settings told apart by key.
                Add(ParamGroups.Geral, MioResources.HoraInicioHorario, ck.HorarioInicio, DataTypes.Int, true, true, MioResources.HoraInicioHorarioDescricao);
                Add(ParamGroups.Geral, MioResources.HoraFimHorario, ck.HorarioFim, DataTypes.Int, true, true, MioResources.HoraFimHorarioDescricao);
                Add(ParamGroups.Geral, MioResources.Grupo_para_impressao_gratuita, ck.GrupoImpressaoGratuita, DataTypes.objUtilizadorGrupo, true, true, "");
                Add(ParamGroups.Geral, MioResources.CartaoDeSubstituicaoProduto, ck.ProdutoParaCartaoSubstituicao, DataTypes.objProduto, true, true, MioResources.CartaoDeSubstituicaoProdutoDescricao);
                Add(ParamGroups.Geral, MioResources.CartaoDeSubstituicaoCobraUtilizacao, ck.CobraUtilizacaoDeCartaoSubstituicao, DataTypes.Bool, true, true, MioResources.CartaoDeSubstituicaoCobraUtilizacaoDescricao);
                Add(ParamGroups.Geral, MioResources.RefeicaoPrincipalProduto, ck.RefeicaoPrincipal, DataTypes.objProdutoRefeicao, true, true, "");
                Add(ParamGroups.Geral, MioResources.Refeitorio_por_defeito, ck.RefeitorioDefault, DataTypes.objRefeitorio, true, true, MioResources.Refeitorio_por_defeito_para_atribuicao_aos_alunos_importados_do_SIGEv2);
                // Maximum card digits and maximum process digits are both Int. The process row
                // uses literal Portuguese text, while the card row uses resources.
                Add(ParamGroups.Geral, MioResources.Cartao_numero_max, ck.CartaoMaxDigitos, DataTypes.Int, true, true, MioResources.Numero_maximo_de_digitos_para_o_numero_de_cartao);
                Add(ParamGroups.Geral, "Processo máximo digitos", ck.ProcessoMaxDigitos, DataTypes.Int, true, true, "Número máximo de digitos para o número de processo.");
                Add(ParamGroups.Geral, MioResources.ValidadeCartoes, ck.ValidadeDeCartoesRegistadoNoQuiosque, DataTypes.Int, false, false, MioResources.ValidadeCartoesDescricao);
                Add(ParamGroups.Geral, MioResources.Restricao_ao_consumo_vending, ck.RestricaoConsumoVending, DataTypes.Bool, true, true, MioResources.Permite_ativar_a_restricao_ao_consumo_em_maquinas_de_Vending_caso_o_utilizador_não_tenha_dado_entrada);
                Add(ParamGroups.Geral, MioResources.Restricao_ao_consumo_fotocopiadoras, ck.RestricaoConsumoCopiers, DataTypes.Bool, true, true, MioResources.Permite_ativar_a_restricao_ao_consumo_em_Fotocopiadoras_caso_o_utilizador_nao_tenha_dado_entrada);
                // The text-message rows form a run: the service type and baud rate are reference
                // types, the port is String, the interval Int and the SIM PIN Password-typed.
                Add(ParamGroups.Geral, MioResources.SMS_tipo_de_servico, ck.TipoServicoSms, DataTypes.objTipoServicoSMS, true, true, MioResources.Permite_escolher_o_tipo_de_servico_SMS_utilizado);
                Add(ParamGroups.Geral, MioResources.SMS_porta_modem, ck.PortaModem, DataTypes.String, true, true, MioResources.Permite_escolher_a_porta_serie_usada_pelo_Modem);
                Add(ParamGroups.Geral, MioResources.SMS_baudrate_modem, ck.BaudrateModem, DataTypes.objBaudrate, true, true, MioResources.Permite_escolher_a_Baudrate_de_acesso_ao_Modem);
                Add(ParamGroups.Geral, MioResources.SMS_intervalo_entre_mensagens, ck.IntervaloSms, DataTypes.Int, true, true, MioResources.Permite_escolher_o_intervalo_de_tempo_entre_envio_de_mensagens_em_segundos);
                Add(ParamGroups.Geral, MioResources.SMS_pin_sim, ck.PinSIM, DataTypes.Password, true, true, MioResources.Permite_indicar_o_PIN_do_cartao_SIM);
                Add(ParamGroups.Geral, MioResources.EntidadePorDefeito, ck.EntidadePorDefeito, DataTypes.objEntidade, false, false, MioResources.EntidadeAQueOPostoSeLiga);
                Add(ParamGroups.Geral, "PIN - Algarismos", ck.NumeroAlgarismosPin, DataTypes.Int, true, true, MioResources.Numero_de_algarismos_do_pin);
                Add(ParamGroups.Geral, MioResources.RecalculaPrecoMedio, ck.RecalculaPrecoMedio, DataTypes.Bool, true, true, MioResources.RecalculaPrecoMedioDescricao);
                Add(ParamGroups.Geral, MioResources.IgnoraBloqueioIsentoIva, ck.IgnoraBloqueioIsentoIva, DataTypes.Bool, false, false, "Pemite configurar postos que permitem ventar com IVA, ignorando a configucação da entidade.");
                // Entities hidden at the station are multi-valued objEntidade with both scope
                // flags false, the same reference type as the default entity row above.
                Add(ParamGroups.Geral, MioResources.EscondeEntidadeNoPosto, ck.POSEscondeEntidades, DataTypes.objEntidade, false, false, true, MioResources.EscondeEntidadeNoPosto);

                // This row is added only when the occurrences setting read from the current
                // application parameters is true at build time. Because Lista caches its first
                // build, a later change to that setting does not add this row to, or remove it
                // from, the cached list. An occurrences switch is also registered as a row in the
                // operator-dependent block below.
                if (MioApplication.SIGE.Sistema.Params.UsaOcorrencias)
                {
                    Add(ParamGroups.Geral, MioResources.OperadorGestorOcorrencias, ck.OperadorGestorOcorrencias, DataTypes.objOperador, true, false, MioResources.OperadorGestorOcorrencias);
                }

                // RGPD

                Add(ParamGroups.Geral, "Tempo de retenção dados pessoais Utilizador", ck.RGPD_HistoricoUtilizadores, DataTypes.Int, true, true, "Tempo de retenção dados pessoais Utilizador (meses)");
                // The retention periods are Int counts whose descriptions give the unit as months.
                // The unit lives only in that text.
                Add(ParamGroups.Geral, "Tempo de retenção dados pessoais Cliente", ck.RGPD_HistoricoClientes, DataTypes.Int, true, true, "Tempo de retenção dados pessoais Cliente (meses)");
                Add(ParamGroups.Geral, "Tempo de retenção dados pessoais Pré Inscrições", ck.RGPD_HistoricoPreInscricoes, DataTypes.Int, true, true, "Tempo de retenção dados pessoais Pré Inscrições (meses)");
                Add(ParamGroups.Geral, "Login cartão automático", ck.LoginCartaoAutomatico, DataTypes.Bool, false, false, "Login cartão automático");
                Add(ParamGroups.Geral, MioResources.TipoDeRefeicoes, ck.TipoDeRefeicoes, DataTypes.EnumTipoRefeicoes, true, true, MioResources.TipoDeRefeicoesDescricao);
                // This row only records a Bool switch for forcing TLS 1.2 on outgoing mail. The
                // protocol choice itself is made wherever the key is read.
                Add(ParamGroups.Geral, "Forçar TLS 1.2 no envio de e-mail.", ck.MailTLS12, DataTypes.Bool, true, true, "Forçar protocolo TLS 1.2 no envio de e-mail.");
                // The PIN rule is chosen from EnumPINRegraAtribuicao. Its description notes that
                // no PIN is assigned when the user lacks the configured field.
                Add(ParamGroups.Geral, "PIN - Regra atribuição", ck.PINRegraAtribuicao, DataTypes.EnumPINRegraAtribuicao, true, true, "Regra utilizada na atribuição do PIN na criação do utilizador, caso o utilizador não tenha o campo configurado não será atribuido PIN.");

                // The rows inside this block, covering the Sistema and payment groups, are added
                // only when the current operator's flag is true at the time of the build. Because
                // the built list is cached in _Lista, the operator whose session triggers the
                // first read of Lista decides whether these rows exist for the rest of the
                // process. If they were skipped, SelectByGroup returns an empty list for those
                // groups.
                if (MioApplication.Operador.IsQuabeLor)
                {
                    // Multiple cards is typed objMultiCartaoTipos and the language row
                    // objLanguages. The two connection strings between them are String.
                    Add(ParamGroups.Sistema, MioResources.MultiCartao, ck.MultiCartao, DataTypes.objMultiCartaoTipos, true, true, MioResources.OUtilizadorPodeTerMaisDoQueUmCartao);
                    Add(ParamGroups.Sistema, MioResources.UsaSistemaPontos, ck.UsaSistemaPontos, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Sistema, MioResources.LigacaoBDForGest, ck.ConectForGest, DataTypes.String, true, true, MioResources.ConnectionStringParaBDForGest);
                    Add(ParamGroups.Sistema, MioResources.LigacaoBDSigeExport, ck.ConectSigeExport, DataTypes.String, true, true, MioResources.ConnectionStringParaBDSIGEExport);
                    Add(ParamGroups.Sistema, MioResources.AutoLoginGestor, ck.GestorAutoLogin, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, MioResources.Idioma_do_sistema, ck.IdiomaSistema, DataTypes.objLanguages, true, true, MioResources.Idioma_do_sistema);
                    Add(ParamGroups.Sistema, "Usa requisição de compra / cesto de compras", ck.SisteaUsaRequerAutorizacao, DataTypes.Bool, true, true, "Ativa opção de requerer autorização para compras e o cesto de compras na ficha do utilizador");
                    // The key is the literal text "SYSID" rather than a ConfigParamKeys member, so
                    // a lookup must use exactly this string. The same holds for the literal key on
                    // the PIN row further down.
                    Add(ParamGroups.Sistema, MioResources.SysID, "SYSID", DataTypes.String, true, true, "");
                    Add(ParamGroups.Sistema, "Chave TR2000", ck.TRUChaveCodUti, DataTypes.EnumTr2000Sige, true, true, "Chave para o TR2000");
                    Add(ParamGroups.Sistema, MioResources.UsaChaveLoguti, ck.TRUsaChaveLoguti, DataTypes.EnumTr2000Sige, true, true, "Chave de ligação entre TR2000 e SIGE");
                    Add(ParamGroups.Sistema, MioResources.Usa_ocorrencias, ck.UsaOcorrencias, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Sistema, MioResources.Nao_substitui_serial, ck.NaoSubstituiserial, DataTypes.Bool, true, true, MioResources.Nao_substitui_serials_na_importacao);
                    Add(ParamGroups.Sistema, MioResources.MIOPIN, "MIOPIN", DataTypes.String, true, true, "");
                    // The attendance description is a long literal sentence stored as is, not
                    // drawn from resources.
                    Add(ParamGroups.Sistema, "Assiduidade", ck.ControlaAssiduidade, DataTypes.Bool, true, true, "Se ativo o sistema faz a verificação de pares de acessos de entradas e saídas dos utilizadores. Para clientes que utilizavam o antigo Temp I/O e agora fazem no Unicard");
                    Add(ParamGroups.Sistema, MioResources.Log_SQL, ck.LogSQL, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, "Activa log para tabela vending", ck.LogToDBVending, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, "Activa log para ficheiro", ck.DebugInFile, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, "Documentos em portal multi entidade", ck.DocumentosMultiportal, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, MioResources.Caminho_logs_aplicacao, ck.CaminhoLogs, DataTypes.String, false, false, "");
                    Add(ParamGroups.Sistema, MioResources.Numero_da_certificacao, ck.CertificacaoNumero, DataTypes.String, false, false, "");
                    Add(ParamGroups.Sistema, MioResources.SMS_server, ck.SMSServer, DataTypes.String, false, false, "");
                    Add(ParamGroups.Sistema, MioResources.Usa_sistema_parques, ck.UsaParque, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Sistema, MioResources.Sistema_em_formacao, ck.SistemaEmFormacao, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Sistema, "Acessos Salas - Usa Luzes", ck.UsaSistemaLuzes, DataTypes.Bool, true, true, "Acessos Salas - Usa Luzes");
                    Add(ParamGroups.Sistema, "Acessos Salas - Luzes Tolerância", ck.LuzesTolerancia, DataTypes.Int, true, true, "Acessos Salas - Luzes Tolerância");
                    Add(ParamGroups.Sistema, "Processo unico por establecimento", ck.ProcessoUnicoEstablecimento, DataTypes.Bool, true, true, "Processo unico por establecimento");
                    Add(ParamGroups.Sistema, "Acessos - Verifica", ck.VerificaAcesso, DataTypes.Bool, true, true, "Acessos - Verifica");
                    Add(ParamGroups.Sistema, "Acessos - Sala Tolerância", ck.SalaTolerancia, DataTypes.Int, true, true, "Acessos - Sala Tolerância");
                    Add(ParamGroups.Sistema, "Offline usa Fingerprint", ck.BioUsaFPI, DataTypes.Bool, true, true, "Mostra utilizadores sem biometria na arvore");
                    Add(ParamGroups.Sistema, "Offline Sup -  " + MioResources.Porto_acessos, ck.PortoBioAccess, DataTypes.Int, true, true, "");
                    Add(ParamGroups.Sistema, "Offline Sup -  " + MioResources.Porto_refeitorio, ck.PortoBioRefeitorio, DataTypes.Int, true, true, "");
                    // The offline-support series registers ports, counters and polling intervals
                    // as Int. The polling descriptions append their millisecond unit as literal
                    // text to a resource string.
                    Add(ParamGroups.Sistema, "Offline Sup - Conta Max", ck.ContaMaxBio, DataTypes.Int, true, true, MioResources.Conta_max_bioterminal);
                    Add(ParamGroups.Sistema, "Offline Sup - Pooling Terminal", ck.PoolingBio, DataTypes.Int, true, true, MioResources.Tempo_de_pooling_BioTerminal + " (tempo em milisegundos)");
                    Add(ParamGroups.Sistema, "Offline Sup - Pooling logs", ck.PoolingLog, DataTypes.Int, true, true, MioResources.Tempo_de_pooling_de_logs + " (tempo em milisegundos)");
                    Add(ParamGroups.Sistema, "Offline Sup - Usa Processo", ck.BiometriaUsaProcesso, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Sistema, "Offline Sup - Usa cartões", ck.BiometriaUsaVariosCartoes, DataTypes.Bool, true, true, "Usa vários cartões na biometria");
                    Add(ParamGroups.Sistema, "Offline Sup - Utilizadores", ck.BioNaoActualizaUtilizadores, DataTypes.Bool, true, true, "Não actualiza utilizadores, só cartões");
                    Add(ParamGroups.Sistema, "Offline Sup - TerminaisSincronos", ck.TerminaisSincronos, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Sistema, "Offline Sup - Transfere Acessos", ck.BioTranfereTodosAcessos, DataTypes.Bool, true, true, "Transfere todos os utilizadores quando acessos");
                    Add(ParamGroups.Sistema, "Offline Sup - Dias Tolerância", ck.BioLimpaAcessosDias, DataTypes.Int, true, true, "Dias Tolerância para limpesa de acessos");
                    Add(ParamGroups.Sistema, "Offline Sup - Tipo Cartão", ck.BioTipoCartao, DataTypes.Int, true, true, "Tipo de Cartão");
                    Add(ParamGroups.Sistema, "Offline Sup - Pode recolher FPI do Terminal", ck.RecebeFPITerminal, DataTypes.Bool, true, true, "Pode recolher FPI do Terminal");
                    Add(ParamGroups.Sistema, "Offline Sup - Leitor 125", ck.BiometriaLeitor125, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, "Offline Sup - Atualiza utilizadores no terminal", ck.RefreshUsersTerminal, DataTypes.Bool, false, false, "Atualiza utilizadores no terminal uma vez por dia e quando são atualizados os grupos de acesso no terminal.");
                    // Two separate Int rows hold the per-cycle transfer counts for the two
                    // terminal versions. Nothing here relates their values.
                    Add(ParamGroups.Sistema, "Offline Sup - Trasferências por ciclo V1", ck.TransferenciasCicloV1, DataTypes.Int, true, true, "Número de utilizadores que são enviados para o terminal V1 por cada ciclo.");
                    Add(ParamGroups.Sistema, "Offline Sup - Trasferências por ciclo V2", ck.TransferenciasCicloV2, DataTypes.Int, true, true, "Número de utilizadores que são enviados para o terminal V2 por cada ciclo.");
                    Add(ParamGroups.Sistema, "Pedir serial para cartão", ck.PedeSerialCartao, DataTypes.Bool, false, false, "Pedir serial para cartão");
                    Add(ParamGroups.Sistema, "Porta para cartão legic", ck.PortaLegicCartao, DataTypes.String, false, false, "Porta para cartão legic");
                    Add(ParamGroups.Sistema, "Refeições - Vendas a dinheiro", ck.RefeicoesVendasDinheiro, DataTypes.Bool, true, false, "Permite marcar refeições através de vendas a dinheiro");
                    // The remoting connection and port are String rows, the port included,
                    // followed by a Bool switch, so the port value arrives as text.
                    Add(ParamGroups.Sistema, MioResources.Remoting_connection, ck.RemotingConnection, DataTypes.String, true, true, MioResources.Nome_do_computador_servidor_da_ligacao);
                    Add(ParamGroups.Sistema, MioResources.Remoting_porto, ck.RemotingPorto, DataTypes.String, true, true, MioResources.Porto_para_a_ligacao_remoting);
                    Add(ParamGroups.Sistema, MioResources.Usa_remoting, ck.UsaRemoting, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Sistema, MioResources.Imprimir_ficha_pre_inscricao, ck.ImprimirFicha, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Sistema, "Ativa Log Rede", ck.ActivaLogVending, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Sistema, "Mxreader Chave Segurança", ck.mxChaveSeguranca, DataTypes.String, true, true, "");
                    Add(ParamGroups.Sistema, "Mxreader Pooling reader", ck.PoolingMxReader, DataTypes.Int, true, true, "");
                    Add(ParamGroups.Sistema, "Mxreader Check Transferencias", ck.ContaCheckTransferencias, DataTypes.Int, true, true, "");
                    Add(ParamGroups.Sistema, "Esconde ano lectivo", ck.EscondeAnoLectivo, DataTypes.Bool, true, true, "Esconde ano lectivo da arvore do gestor");
                    Add(ParamGroups.Sistema, "Activa log serviço vending", ck.LogVendingMaquina, DataTypes.Bool, true, true, "Activa log serviço vending");
                    Add(ParamGroups.Sistema, "Pode alterar data na facturação", ck.PodeAlterarDataFacturacao, DataTypes.Bool, true, true, "Pode alterar data na facturação");
                    Add(ParamGroups.Sistema, "Multi-Estabelecimento", ck.MultiEstabelecimentoUnico, DataTypes.Bool, true, true, "Visualizar como se fosse um");
                    Add(ParamGroups.Sistema, "Usa login por LDAP", ck.LDAPUsa, DataTypes.Bool, true, true, "Usa login por LDAP");
                    Add(ParamGroups.Sistema, "Tuning de imagens", ck.UsaTuning, DataTypes.Bool, true, true, "Não usa tuning de imagens");
                    Add(ParamGroups.Sistema, "Consumo de Senhas custom", ck.ConsumoSenhasCustom, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, "Escolha de entidade nas Opções", ck.EscondeEscolhaEntidade, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, "Escolha de entidade no POS", ck.ForcaEscolhaEntidadePOS, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, "Ativa Escolha de Posto", ck.ActivaEscolhaPosto, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, "Mostra botão Serial", ck.MostraBotaoSerial, DataTypes.Bool, false, false, "Mostra botão no painel de login do kiosk");
                    Add(ParamGroups.Sistema, "Ativa Log Schedule", ck.LogSchedule, DataTypes.Bool, false, false, "Activa Log Schedule");
                    Add(ParamGroups.Sistema, "Ativa Importação RISI", ck.UsaImportacaoRISI, DataTypes.Bool, true, true, "Activa Importação RISI");
                    Add(ParamGroups.Sistema, "Anulação de refeições", ck.UsaAnulacaoEmContaUtilizador, DataTypes.Bool, true, true, "Anulação de refeições marcadas por factura retorna para a conta do utilizador");
                    Add(ParamGroups.Sistema, "Saída acompanhada - usa leitor", ck.SaidaAcompanhadaUsaLeitor, DataTypes.Bool, true, true, "Saída acompanhada - usa leitor para dar saida");
                    Add(ParamGroups.Sistema, "Filtro de entidades por utilizador", ck.FiltroEntidadesUtilizador, DataTypes.Bool, false, false, "");
                    Add(ParamGroups.Sistema, "Centro de custo - Usa no POS", ck.UsaCentroCustoPOS, DataTypes.Bool, true, false, "");
                    // This cost-centre row is multi-valued through the eight-argument overload,
                    // typed objCentroCusto, with true, false for the scope flags.
                    Add(ParamGroups.Sistema, "Centro de custo - Esconde página refeições", ck.EscondePaginaRefeicoesNoCentroCusto, DataTypes.objCentroCusto, true, false, true, "");
                    Add(ParamGroups.Sistema, "Registo biométrico complexo", ck.NmaxRegistoBiometrico, DataTypes.Bool, false, false, "Regista apenas um template podendo ir até 4 dedos");
                    Add(ParamGroups.Sistema, MioResources.Avencas + " - " + MioResources.AvencaFaturarAoUtilizador, ck.EmitirAvencaParaOUtilizador, DataTypes.Bool, false, false, MioResources.AvencaFaturarAoUtilizador);
                    // These four web-service password rows are typed Password, each under its own
                    // key. Only their label prefixes tell them apart for display.
                    Add(ParamGroups.Sistema, MioResources.WebService + " - " + MioResources.Password, ck.WebServicePassword, DataTypes.Password, true, true, "");
                    Add(ParamGroups.Sistema, "Webservice edubox - " + MioResources.Password, ck.WebServicePasswordEdubox, DataTypes.Password, true, true, "");
                    Add(ParamGroups.Sistema, "Webservice Inovar - " + MioResources.Password, ck.WebServicePasswordInovar, DataTypes.Password, true, true, "");
                    Add(ParamGroups.Sistema, "Webservice Codevision - " + MioResources.Password, ck.WebServicePasswordCodevision, DataTypes.Password, true, true, "");

                    // The meal entity row and the two single-database rows pass false, false, and
                    // they close the Sistema part of the operator-dependent block.
                    Add(ParamGroups.Sistema, "Entidade Refeições", ck.EntidadeRefeicoes, DataTypes.objEntidade, false, false, "Entidade Refeições");
                    
                    Add(ParamGroups.Sistema, "Entidade - Multi entidade em BD única", ck.MultiEntidadeEmBaseDadosUnica, DataTypes.Bool, false, false, "Entidade - Multi entidade em BD única");
                    Add(ParamGroups.Sistema, "Estabelecimento - Multi estabelecimento em BD única", ck.MultiEstabelecimentoEmBaseDadosUnica, DataTypes.Bool, false, false, "Estabelecimento - Multi estabelecimento em BD única");

                    // The payment group begins inside the same operator-dependent block. The
                    // leading "> " is part of some labels here and is stored as literal text like
                    // any other label.
                    Add(ParamGroups.Multibanco, "> " + MioResources.UsaSistemaMultibanco, ck.UsaSistemaMultibanco, DataTypes.Bool, true, true, "");
                    // The API payment type is enum-backed by EnumAPIPagamentoTipos and, unlike its
                    // neighbours, passes true then false for the scope flags.
                    Add(ParamGroups.Multibanco, "> API carregamento - Tipo", ck.APIPagamentoTipos, DataTypes.EnumAPIPagamentoTipos, true, false, "URL - Redirect API carregamento");
                    Add(ParamGroups.Multibanco, "> Montante máximo", ck.MontanteMaximo, DataTypes.Int, true, true, "");
                    Add(ParamGroups.Multibanco, "> Montante mínimo", ck.MontanteMinimo, DataTypes.Int, true, true, "");
                    Add(ParamGroups.Multibanco, "> Série - Carregamento MB", ck.SerieCarregamentoMB, DataTypes.objTipoCarregamento, true, true, "");
                    Add(ParamGroups.Multibanco, "> Ocultar carregamentos MB no portal", ck.WebMenuCarregamento, DataTypes.objTipoCarregamento, true, true, "");
                    // The file-based rows share a literal prefix. Most hold folder paths as
                    // String; the entity and institution identifiers are Int, and the receipt
                    // series are reference types.
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Entidade MB", ck.Entidade, DataTypes.Int, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - " + MioResources.CaminhoParaPastaTransferenciasEnvio, ck.CaminhoTransferenciasEnvio, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Caminho para pasta de transferências de recepção movimentos", ck.CaminhoTransferenciasRecepcao, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Caminho para pasta de transferências de recepção erros", ck.CaminhoTransferenciasRecepcaoErros, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Caminho para pasta de transferências de recepção rejeição", ck.CaminhoTransferenciasRecepcaoRejeicao, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Caminho para pasta de cópias de ficheiros de transferências", ck.CaminhoCopiasFicheirosTransferencia, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Caminho para pasta de recepção erradas", ck.CaminhoTransferenciasRecepcaoErrada, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - " + MioResources.UsaSistemaManual, ck.UsaSistemaManual, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Referência MB - Tipo de formato", ck.FormatarReferenciaTipo, DataTypes.Int, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - " + MioResources.IdentificacaoInstituicao, ck.IdentificacaoInstituicaoOrigem, DataTypes.Int, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Série - Recibo", ck.SerieReciboMB, DataTypes.objTipoRecibo, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Série - Recibo adiantamento", ck.SerieNotaCreditoMB, DataTypes.objTipoReciboadiantamento, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Referência MB - Usa check", ck.UsaCheckReferencia, DataTypes.Bool, true, true, "");
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Referência MB - Tipo", ck.ReferenciaMBTipo, DataTypes.EnumReferenciaMBTipos, true, true, "");
                    // These two reference rows share one description resource and store their
                    // values as String.
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Referência MB - " + MioResources.Entidade_mb, ck.EntidadeMBReferencias, DataTypes.String, true, true, MioResources.Informacao_da_entidade_para_as_referencias_geradas);
                    Add(ParamGroups.Multibanco, "Ficheiros SIBS - Referência MB - " + MioResources.Header_mb, ck.HeaderMBReferencias, DataTypes.String, true, true, MioResources.Informacao_da_entidade_para_as_referencias_geradas);

                    // The platform type row uses EnumTipoPlataformaPagamentos with both flags
                    // false, while the billing switches after it pass true, true and carry
                    // full-sentence literal descriptions.
                    Add(ParamGroups.Multibanco, "Faturação - Tipo de Plataforma para pagamentos", ck.PlataformaPagamentos, DataTypes.EnumTipoPlataformaPagamentos, false, false, "Tipo de Plataforma para pagamentos");
                    Add(ParamGroups.Multibanco, "Faturação - Gerar referência MB para fatura", ck.MBGeraReferenciaFactura, DataTypes.Bool, true, true, MioResources.GeraReferenciaFactura);
                    Add(ParamGroups.Multibanco, "Faturação - Gerar referência MB sem saldo", ck.MBGeraReferenciaFacturaSemSaldo, DataTypes.Bool, true, true, "Gera referências MB para fatura apenas com o Total do documento, sem ter em conta o saldo da conta corrente.");
                    Add(ParamGroups.Multibanco, "Faturação - Liquidar documentos com saldo", ck.MBLiquidarSaldoReferencia, DataTypes.Bool, true, true, "Ao gerar referências MB a partir do saldo da conta corrente, liquida docuemntos cujo valor esteja a ser descontado ao total da fatura.");
                    Add(ParamGroups.Multibanco, "Pagamento Duplicado - Emissão de Recibo de Adiantamento", ck.MBReciboAdiantamentoFaturaPaga, DataTypes.Bool, true, true, "Ao processar pagamentos de referências MB gerar recibo adiantamento para Faturas pagas.");

                    Add(ParamGroups.Multibanco, "Wallet QuabeLor / ProxyPay - " + MioResources.Servidor_multibanco, ck.ServidorMB, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "Wallet QuabeLor / ProxyPay - " + MioResources.Multibanco_password, ck.MBPassword, DataTypes.String, true, true, MioResources.Password_para_o_sistema_multibanco);
                    // The certificate password is typed Password, while the certificate path,
                    // per-channel point-of-sale ids, endpoint and timeout are String, the timeout
                    // included.
                    Add(ParamGroups.Multibanco, MioResources.MBWayCERTIFICATE_PATH, ck.MBWayCERTIFICATE_PATH, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, MioResources.MBWayCERTIFICATE_PASS, ck.MBWayCERTIFICATE_PASS, DataTypes.Password, true, true, "");
                    Add(ParamGroups.Multibanco, MioResources.MBWayMERCHANT_POSID + " - Canal O3", ck.MBWayMERCHANT_POSID_Canal03, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, MioResources.MBWayMERCHANT_POSID + " - Canal O5", ck.MBWayMERCHANT_POSID_Canal05, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, MioResources.MBWayASYNC_SERVICE_ENDPOINT, ck.MBWayASYNC_SERVICE_ENDPOINT, DataTypes.String, true, true, MioResources.MBWayASYNC_SERVICE_ENDPOINTDescricao);
                    Add(ParamGroups.Multibanco, MioResources.MBWayMERCHANT_IP, ck.MBWayMERCHANT_IP, DataTypes.String, true, true, MioResources.NormalmenteDeveSerConfiguradoCom255_255_255_255);
                    Add(ParamGroups.Multibanco, MioResources.MBWayTimeoutTransacao, ck.MBWayTimeoutTransacao, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, MioResources.UrlCarregamentoAPI, ck.UrlCarregamentoAPI, DataTypes.String, false, false, MioResources.UrlCarregamentoAPI);

                    // In this gateway series the entity, user, token, decryption key and result
                    // URL are String, the gateway password is Password-typed and the test switch
                    // is Bool.
                    Add(ParamGroups.Multibanco, MioResources.SIBSGatewayEntidadeID, ck.SIBSGatewayEntityId, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, MioResources.GatewayCaixa + " - " + MioResources.Password, ck.SIBSGatewayPassword, DataTypes.Password, true, true, "");
                    Add(ParamGroups.Multibanco, MioResources.SIBSGatewayUserID, ck.SIBSGatewayUserId, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, MioResources.SIBSGatewayAuthorizationToken, ck.SIBSGatewayAuthorizationToken, DataTypes.String, true, true, "Adicionar Bearer Token no Header do pedido");
                    Add(ParamGroups.Multibanco, MioResources.SIBSDecryptionKey, ck.SIBSDecryptionKey, DataTypes.String, true, true, "Chave para de Desencriptar pedido da SIBS");
                    Add(ParamGroups.Multibanco, MioResources.SIBShopperResultUrl, ck.SIBShopperResultUrl, DataTypes.String, true, true, "Shopper URL SIBS");
                    Add(ParamGroups.Multibanco, MioResources.SIBS + " - " + MioResources.Entidade, ck.SIBSEntidade, DataTypes.String, true, true, "Entidade DPG");
                    Add(ParamGroups.Multibanco, MioResources.SIBS + " - " + MioResources.Ambiente_Testes, ck.SIBSTeste, DataTypes.Bool, true, true, "Utilizado apenas para ambiente de teste");

                    // The last two payment series store entity, sub-entity, keys and endpoints as
                    // String, with one Bool switch for building the reference from the customer
                    // code.
                    Add(ParamGroups.Multibanco, "IfThen - " + MioResources.Entidade, ck.IFThenEntidade, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "IfThen - " + MioResources.SubEntidade, ck.IFThenSubEntidade, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "IfThen - " + MioResources.Chave, ck.IFThenChavebackoffice, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "IfThen - Referência usa código cliente", ck.IFThenReferenciaUsaCodigoCliente, DataTypes.Bool, true, true, "Usa Código de Cliente para gerar a referência MB.");
                    Add(ParamGroups.Multibanco, "PTPay - " + MioResources.Endereco, ck.WalletBaseUrl, DataTypes.String, true, true, "");
                    Add(ParamGroups.Multibanco, "PTPay - " + MioResources.TokenDeAutenticacao, ck.WalletApiKey, DataTypes.String, true, true, "");
                }

                // The companion-call rows come after the operator-dependent block, so they are
                // registered whatever the operator. The first uses the eight-argument overload.
                Add(ParamGroups.ChamadaAcompanhantes, "> " + MioResources.Acompanhantes_com_Chamada, ck.AcompanhantesComChamada, DataTypes.Bool, true, false, true, MioResources.Acompanhantes_com_ChamadaDescricao);
                Add(ParamGroups.ChamadaAcompanhantes, "Chamada Acompanhantes - " + MioResources.Chamada_em_modo_Visualizacao, ck.ChamadaEmModoVisualizacao, DataTypes.Bool, false, false, "Quando ativo o modo visualização não é possível registar saídas diretamente na aplicação");
                Add(ParamGroups.ChamadaAcompanhantes, "Chamada Acompanhantes - " + MioResources.Nome_para_chamada_por_voz, ck.ChamadaPorVoz, DataTypes.String, false, false, MioResources.Nome_para_chamada_por_vozDescricao);
                // The two call durations are Int minute counts, with the unit stated in the label
                // text. Both pass true, false.
                Add(ParamGroups.ChamadaAcompanhantes, "Chamada Acompanhantes - Duração 1ª chamada (minutos)", ck.DuracaoPrimeiraChamada, DataTypes.Int, true, false, "Duração 1ª chamada");
                Add(ParamGroups.ChamadaAcompanhantes, "Chamada Acompanhantes - Duração 2ª chamada (minutos)", ck.DuracaoSegundaChamada, DataTypes.Int, true, false, "Duração 2ª chamada");

                // This row goes back to the five-argument overload, so its scope and multi-value
                // flags are stored as false, unlike the explicit flags on the rows around it.
                Add(ParamGroups.ChamadaAcompanhantes, "Porteiro - " + MioResources.ChamaTodosAcompanhadosAutomaticamente, ck.ChamaTodosAcompanhadosAutomaticamente, DataTypes.Bool, "Quando ativo, todos os acompanhados do acompanhante que está a chamar são automaticamente chamados caso o seu último acesso não seja uma saída acompanhada");
                Add(ParamGroups.ChamadaAcompanhantes, "Porteiro - " + MioResources.Timeout_acessos_acompanhados, ck.TimeoutAcessosAcompanhados, DataTypes.Bool, true, true, MioResources.Permite_ativar_limite_tempo_visualizacao_passagem_cartao);
                Add(ParamGroups.ChamadaAcompanhantes, "Porteiro - " + MioResources.ActivarBufferIdentificacao, ck.PorteiroBufferIdentificacao, DataTypes.Bool, true, false, MioResources.ActivaLeituraSucessivaIdentificacoes);

                #endregion
            }

            /// <summary>
            /// Full-form registration. It maps the group-first argument order used throughout
            /// SelectAll onto ParamRow's constructor, which takes the label, key and type first and
            /// the group fourth. Every argument is forwarded.
            /// </summary>
            private void Add(ParamGroups grupo, string nome, string chave, DataTypes tipo, bool aplicacoesGeral, bool postosGeral, bool multiplosvalores, string descricao)
            {
                // These overloads have different parameter lists from the base method, so this
                // call resolves to the inherited List<ParamRow>.Add, which appends one row at the
                // end of the list.
                Add(new ParamRow(nome, chave, tipo, grupo, aplicacoesGeral, postosGeral, multiplosvalores, descricao));
            }

            /// <summary>
            /// Seven-argument form: it forwards both scope flags and fixes the multi-value flag to
            /// false. A call such as Add(g, n, k, t, true, true, d) therefore becomes ParamRow(n,
            /// k, t, g, true, true, false, d).
            /// </summary>
            private void Add(ParamGroups grupo, string nome, string chave, DataTypes tipo, bool aplicacoesGeral, bool postosGeral, string descricao)
            {
                Add(new ParamRow(nome, chave, tipo, grupo, aplicacoesGeral, postosGeral, false, descricao));
            }

            /// <summary>
            /// Five-argument form used by most simple rows: all three flags become false. So Add(g,
            /// n, k, Bool, "") yields ParamRow(n, k, Bool, g, false, false, false, "").
            /// </summary>
            private void Add(ParamGroups grupo, string nome, string chave, DataTypes tipo, string descricao)
            {
                Add(new ParamRow(nome, chave, tipo, grupo, false, false, false, descricao));
            }

            /// <summary>
            /// Returns a new ParamList holding the catalogue rows whose Grupo equals the requested
            /// group. Reading Lista here triggers the build on first use. A group with no
            /// registered rows, including groups whose rows were skipped by a build-time condition,
            /// gives an empty list.
            /// </summary>
            public static ParamList SelectByGroup(ParamGroups group)
            {
                // The result is a fresh list, so adding rows to it or removing rows from it leaves
                // the cached catalogue's membership untouched.
                ParamList lista = new ParamList();

          int i;

          // The loop walks from the last index down to zero, so matches are appended in reverse
          // registration order. Example: if Lista held five rows and those at indices 1 and 3 were
          // in the requested group, the loop visits 4, 3, 2, 1, 0 and the result is [row 3, row
          // 1]. An empty Lista gives a start index of -1, so the loop body never runs.
          for (i = Lista.Count - 1; i >= 0; --i)
          {
            // Lista is read again on each pass. After the first build the getter only returns the
            // cached instance, so each access costs a null check.
            if (Lista[i].Grupo == group)
              lista.Add(Lista[i]);
          }

          return lista;
            }

        }
}
