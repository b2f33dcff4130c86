namespace SecurityNS
{
	using QuabeLor.Business.ProfileActions;
	using System.ComponentModel;

	public static partial class Securities
	{
		#region Relatorios
		/// <summary>
		///		Relatórios
		/// </summary>
		public static partial class Relatorios
		{
			#region Relatorio_Acessos
			/// <summary>
			///		Grupo Acessos
			/// </summary>
			public static partial class Relatorio_Acessos
			{
				/// <summary>
				///		Utilizadores após hora
				/// </summary>
				[Description("Utilizadores após hora")]
				public static ProfileAction Relatorio_1210 { get; private set; }
				
				/// <summary>
				///		Eventos por ponto de acesso Movimento
				/// </summary>
				[Description("Eventos por ponto de acesso Movimento")]
				public static ProfileAction Relatorio_1214 { get; private set; }
				
				/// <summary>
				///		Eventos por ponto de acesso
				/// </summary>
				[Description("Eventos por ponto de acesso")]
				public static ProfileAction Relatorio_1213 { get; private set; }
				
				/// <summary>
				///		Restrições de acesso por turma
				/// </summary>
				[Description("Restrições de acesso por turma")]
				public static ProfileAction Relatorio_1212 { get; private set; }
				
				/// <summary>
				///		Assiduidade mensal
				/// </summary>
				[Description("Assiduidade mensal")]
				public static ProfileAction Relatorio_1202 { get; private set; }
				
				/// <summary>
				///		Registos de assiduidade
				/// </summary>
				[Description("Registos de assiduidade")]
				public static ProfileAction Relatorio_1201 { get; private set; }
			}
			#endregion
			
			#region Relatorio_Movimentos
			/// <summary>
			///		Grupo Movimentos
			/// </summary>
			[Description("Grupo Movimentos")]
			public static class Relatorio_Movimentos
			{
				/// <summary>
				/// Runs once, before the first read of any property here, so callers never see the
				/// entries before they are loaded. If GetValue throws during this first load, the
				/// runtime raises TypeInitializationException, and every later use of this class
				/// fails the same way.
				/// </summary>
				static Relatorio_Movimentos()
				{
					// Refresh holds the only list of key-to-property assignments, so the
					// constructor and any later reload fill the group identically.
					Refresh();
				}
				
				/// <summary>
				/// Reassigns every entry in this group from the stored security settings. It can be
				/// called again after those settings change. The entries are set one at a time, so
				/// code reading them during a call may see some new values mixed with some old
				/// ones.
				/// </summary>
				internal static void Refresh()
				{
					// Each key string is the property name written out by hand. If a property is
					// renamed, its key must be changed to match, or the property will be read from
					// a different stored entry. The assignments are independent of each other, so
					// their order does not matter.
					Relatorio_1121 = Securities.GetValue("Relatorio_1121");
					Relatorio_1120 = Securities.GetValue("Relatorio_1120");
					Relatorio_1119 = Securities.GetValue("Relatorio_1119");
					Relatorio_1118 = Securities.GetValue("Relatorio_1118");
					Relatorio_1117 = Securities.GetValue("Relatorio_1117");
					Relatorio_1122 = Securities.GetValue("Relatorio_1122");
					Relatorio_1116 = Securities.GetValue("Relatorio_1116");
					Relatorio_1115 = Securities.GetValue("Relatorio_1115");
					Relatorio_1114 = Securities.GetValue("Relatorio_1114");
					Relatorio_1113 = Securities.GetValue("Relatorio_1113");
					Relatorio_1112 = Securities.GetValue("Relatorio_1112");
					Relatorio_1111 = Securities.GetValue("Relatorio_1111");
					Relatorio_1110 = Securities.GetValue("Relatorio_1110");
					Relatorio_1109 = Securities.GetValue("Relatorio_1109");
					Relatorio_1108 = Securities.GetValue("Relatorio_1108");
					Relatorio_1107 = Securities.GetValue("Relatorio_1107");
					Relatorio_1104 = Securities.GetValue("Relatorio_1104");
					Relatorio_1103 = Securities.GetValue("Relatorio_1103");
					Relatorio_1102 = Securities.GetValue("Relatorio_1102");
					Relatorio_1101 = Securities.GetValue("Relatorio_1101");
					Relatorio_1106 = Securities.GetValue("Relatorio_1106");
					Relatorio_1105 = Securities.GetValue("Relatorio_1105");
					Relatorio_1124 = Securities.GetValue("Relatorio_1124");
					Relatorio_1123 = Securities.GetValue("Relatorio_1123");
					Relatorio_1130 = Securities.GetValue("Relatorio_1130");
					Relatorio_1131 = Securities.GetValue("Relatorio_1131");
					Relatorio_1136 = Securities.GetValue("Relatorio_1136");
					Relatorio_1135 = Securities.GetValue("Relatorio_1135");
					// The 4000-series keys are loaded together with the 1100-series ones because
					// they belong to the same group. The key's number does not decide which group
					// reads it.
					Relatorio_4005 = Securities.GetValue("Relatorio_4005");
					Relatorio_4004 = Securities.GetValue("Relatorio_4004");
					Relatorio_4003 = Securities.GetValue("Relatorio_4003");
					Relatorio_4002 = Securities.GetValue("Relatorio_4002");
					Relatorio_4001 = Securities.GetValue("Relatorio_4001");
					Relatorio_1134 = Securities.GetValue("Relatorio_1134");
					Relatorio_1133 = Securities.GetValue("Relatorio_1133");
					Relatorio_1132 = Securities.GetValue("Relatorio_1132");
				}
				
				/// <summary>
				///		Saldo utilizadores
				/// </summary>
				[Description("Saldo utilizadores")]
				public static ProfileAction Relatorio_1121 { get; private set; }
				
				/// <summary>
				///		Vendas por perfil financeiro (detalhe)
				/// </summary>
				[Description("Vendas por perfil financeiro (detalhe)")]
				public static ProfileAction Relatorio_1120 { get; private set; }
				
				/// <summary>
				///		Listagem de movimentos de carregamento de cartões
				/// </summary>
				[Description("Listagem de movimentos de carregamento de cartões")]
				public static ProfileAction Relatorio_1119 { get; private set; }
				
				/// <summary>
				///		Resumo vendas subsidiada por ciclo
				/// </summary>
				[Description("Resumo vendas subsidiada por ciclo")]
				public static ProfileAction Relatorio_1118 { get; private set; }
				
				/// <summary>
				///		Resumo vendas manuais escolares por ciclo
				/// </summary>
				[Description("Resumo vendas manuais escolares por ciclo")]
				public static ProfileAction Relatorio_1117 { get; private set; }
				
				/// <summary>
				///		Movimentos por família
				/// </summary>
				[Description("Movimentos por família")]
				public static ProfileAction Relatorio_1122 { get; private set; }
				
				/// <summary>
				///		Vendas por conta de vendas
				/// </summary>
				[Description("Vendas por conta de vendas")]
				public static ProfileAction Relatorio_1116 { get; private set; }
				
				/// <summary>
				///		Movimento produtos por posto
				/// </summary>
				[Description("Movimento produtos por posto")]
				public static ProfileAction Relatorio_1115 { get; private set; }
				
				/// <summary>
				///		Movimento produtos por conta
				/// </summary>
				[Description("Movimento produtos por conta")]
				public static ProfileAction Relatorio_1114 { get; private set; }
				
				/// <summary>
				///		Resumo vendas manuais escolares por ano
				/// </summary>
				[Description("Resumo vendas manuais escolares por ano")]
				public static ProfileAction Relatorio_1113 { get; private set; }
				
				/// <summary>
				///		Resumo vendas manuais escolares por escalão
				/// </summary>
				[Description("Resumo vendas manuais escolares por escalão")]
				public static ProfileAction Relatorio_1112 { get; private set; }
				
				/// <summary>
				///		Resumo vendas subsidiadas por ano
				/// </summary>
				[Description("Resumo vendas subsidiadas por ano")]
				public static ProfileAction Relatorio_1111 { get; private set; }
				
				/// <summary>
				///		Resumo vendas subsidiadas por escalão
				/// </summary>
				[Description("Resumo vendas subsidiadas por escalão")]
				public static ProfileAction Relatorio_1110 { get; private set; }
				
				/// <summary>
				///		Listagem documentos conta artigos de apoio (detalhe)
				/// </summary>
				[Description("Listagem documentos conta artigos de apoio (detalhe)")]
				public static ProfileAction Relatorio_1109 { get; private set; }
				
				/// <summary>
				///		Listagem documentos conta manuais escolares (detalhe)
				/// </summary>
				[Description("Listagem documentos conta manuais escolares (detalhe)")]
				public static ProfileAction Relatorio_1108 { get; private set; }
				
				/// <summary>
				///		Listagem documentos conta subsidiada (detalhe)
				/// </summary>
				[Description("Listagem documentos conta subsidiada (detalhe)")]
				public static ProfileAction Relatorio_1107 { get; private set; }
				
				/// <summary>
				///		Conta corrente
				/// </summary>
				[Description("Conta corrente")]
				public static ProfileAction Relatorio_1104 { get; private set; }
				
				/// <summary>
				///		Listagem documentos conta subsidiada
				/// </summary>
				[Description("Listagem documentos conta subsidiada")]
				public static ProfileAction Relatorio_1103 { get; private set; }
				
				/// <summary>
				///		Listagem documentos conta normal (detalhe)
				/// </summary>
				[Description("Listagem documentos conta normal (detalhe)")]
				public static ProfileAction Relatorio_1102 { get; private set; }
				
				/// <summary>
				///		Listagem documentos conta normal
				/// </summary>
				[Description("Listagem documentos conta normal")]
				public static ProfileAction Relatorio_1101 { get; private set; }
				
				/// <summary>
				///		Listagem documentos conta manuais escolares
				/// </summary>
				[Description("Listagem documentos conta manuais escolares")]
				public static ProfileAction Relatorio_1106 { get; private set; }
				
				/// <summary>
				///		Listagem documentos conta artigos apoio
				/// </summary>
				[Description("Listagem documentos conta artigos apoio")]
				public static ProfileAction Relatorio_1105 { get; private set; }
				
				/// <summary>
				///		Artigos de apoio (resumo)
				/// </summary>
				[Description("Artigos de apoio (resumo)")]
				public static ProfileAction Relatorio_1124 { get; private set; }
				
				/// <summary>
				///		Movimentos por famíla (resumo)
				/// </summary>
				[Description("Movimentos por famíla (resumo)")]
				public static ProfileAction Relatorio_1123 { get; private set; }
				
				/// <summary>
				///		Artigos de apoio - Custo por turma
				/// </summary>
				[Description("Artigos de apoio - Custo por turma")]
				public static ProfileAction Relatorio_1130 { get; private set; }
				
				/// <summary>
				///		Resumo conta subsidiada
				/// </summary>
				[Description("Resumo conta subsidiada")]
				public static ProfileAction Relatorio_1131 { get; private set; }
				
				/// <summary>
				///		Modos de pagamento - por posto
				/// </summary>
				[Description("Modos de pagamento - por posto")]
				public static ProfileAction Relatorio_1136 { get; private set; }
				
				/// <summary>
				///		Modos de pagamento - por conta
				/// </summary>
				[Description("Modos de pagamento - por conta")]
				public static ProfileAction Relatorio_1135 { get; private set; }
				
				/// <summary>
				///		Consumos internos
				/// </summary>
				[Description("Consumos internos")]
				public static ProfileAction Relatorio_4005 { get; private set; }
				
				/// <summary>
				///		Vendas / Consumos Senhas de Produtos
				/// </summary>
				[Description("Vendas / Consumos Senhas de Produtos")]
				public static ProfileAction Relatorio_4004 { get; private set; }
				
				/// <summary>
				///		Vendas Senhas de Produtos
				/// </summary>
				[Description("Vendas Senhas de Produtos")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_4003 { get; private set; }
				
				/// <summary>
				///		Comsumo de Senhas de Produtos
				/// </summary>
				[Description("Comsumo de Senhas de Produtos")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_4002 { get; private set; }
				
				/// <summary>
				///		Parque -  Horas em divida
				/// </summary>
				[Description("Parque -  Horas em divida")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_4001 { get; private set; }
				
				/// <summary>
				///		Cesto de compras - Resumo
				/// </summary>
				[Description("Cesto de compras - Resumo")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_1134 { get; private set; }
				
				/// <summary>
				///		Cesto de compras
				/// </summary>
				[Description("Cesto de compras")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_1133 { get; private set; }
				
				/// <summary>
				///		Resumo de caixa
				/// </summary>
				[Description("Resumo de caixa")]
				public static ProfileAction Relatorio_1132 { get; private set; }
			}
			#endregion
			
			#region Relatorio_Produtos
			/// <summary>
			///		Grupo Produtos
			/// </summary>
			[Description("Grupo Produtos")]
			public static class Relatorio_Produtos
			{
				/// <summary>
				/// Loads the product report entries on first use of this class, the same way as the
				/// other groups.
				/// </summary>
				static Relatorio_Produtos()
				{
					Refresh();
				}
				
				/// <summary>
				/// Reassigns every product report entry from the stored settings. Every property
				/// declared in this class must have a line here, or it keeps its last value, which
				/// is null if it was never loaded.
				/// </summary>
				internal static void Refresh()
				{
					Relatorio_1304 = Securities.GetValue("Relatorio_1304");
					Relatorio_1303 = Securities.GetValue("Relatorio_1303");
					Relatorio_1302 = Securities.GetValue("Relatorio_1302");
					Relatorio_1301 = Securities.GetValue("Relatorio_1301");
					Relatorio_1312 = Securities.GetValue("Relatorio_1312");
					Relatorio_1311 = Securities.GetValue("Relatorio_1311");
					Relatorio_1310 = Securities.GetValue("Relatorio_1310");
					Relatorio_1307 = Securities.GetValue("Relatorio_1307");
					Relatorio_1306 = Securities.GetValue("Relatorio_1306");
					Relatorio_1305 = Securities.GetValue("Relatorio_1305");
					Relatorio_1309 = Securities.GetValue("Relatorio_1309");
					Relatorio_1308 = Securities.GetValue("Relatorio_1308");
				}
				
				/// <summary>
				///		Produtos vendidos por utilizador
				/// </summary>
				[Description("Produtos vendidos por utilizador")]
				public static ProfileAction Relatorio_1304 { get; private set; }
				
				/// <summary>
				///		Produtos subsidiados por aluno
				/// </summary>
				[Description("Produtos subsidiados por aluno")]
				public static ProfileAction Relatorio_1303 { get; private set; }
				
				/// <summary>
				///		Listagem de produtos por perfil financeiro
				/// </summary>
				[Description("Listagem de produtos por perfil financeiro")]
				public static ProfileAction Relatorio_1302 { get; private set; }
				
				/// <summary>
				///		Encomendas
				/// </summary>
				[Description("Encomendas")]
				public static ProfileAction Relatorio_1301 { get; private set; }
				
				/// <summary>
				///		Listagem de produtos
				/// </summary>
				[Description("Listagem de produtos")]
				public static ProfileAction Relatorio_1312 { get; private set; }
				
				/// <summary>
				///		Tabela de preço
				/// </summary>
				[Description("Tabela de preço")]
				public static ProfileAction Relatorio_1311 { get; private set; }
				
				/// <summary>
				///		Páginas por POS
				/// </summary>
				[Description("Páginas por POS")]
				public static ProfileAction Relatorio_1310 { get; private set; }
				
				/// <summary>
				///		Vendas de Produtos
				/// </summary>
				[Description("Vendas de Produtos")]
				public static ProfileAction Relatorio_1307 { get; private set; }
				
				/// <summary>
				///		Entrada e saída de produtos
				/// </summary>
				[Description("Entrada e saída de produtos")]
				public static ProfileAction Relatorio_1306 { get; private set; }
				
				/// <summary>
				///		Inventário de produtos
				/// </summary>
				[Description("Inventário de produtos")]
				public static ProfileAction Relatorio_1305 { get; private set; }
				
				/// <summary>
				///		Lista de prolongamentos
				/// </summary>
				[Description("Lista de prolongamentos")]
				public static ProfileAction Relatorio_1309 { get; private set; }
				
				/// <summary>
				///		Resumo vendas por grupo
				/// </summary>
				[Description("Resumo vendas por grupo")]
				public static ProfileAction Relatorio_1308 { get; private set; }
			}
			#endregion
			
			#region Relatorio_Utilizadores
			/// <summary>
			///		Grupo Utilizadores
			/// </summary>
			[Description("Grupo Utilizadores")]
			public static class Relatorio_Utilizadores
			{
				/// <summary>
				/// Loads the user and student report entries on first use of this class.
				/// </summary>
				static Relatorio_Utilizadores()
				{
					Refresh();
				}
				
				/// <summary>
				/// Reassigns every user and student report entry. Each key must stay identical to
				/// the name of the property it fills.
				/// </summary>
				internal static void Refresh()
				{
					Relatorio_1406 = Securities.GetValue("Relatorio_1406");
					Relatorio_1405 = Securities.GetValue("Relatorio_1405");
					Relatorio_1404 = Securities.GetValue("Relatorio_1404");
					Relatorio_1403 = Securities.GetValue("Relatorio_1403");
					Relatorio_1402 = Securities.GetValue("Relatorio_1402");
					Relatorio_1401 = Securities.GetValue("Relatorio_1401");
					Relatorio_1411 = Securities.GetValue("Relatorio_1411");
					Relatorio_1410 = Securities.GetValue("Relatorio_1410");
					Relatorio_1408 = Securities.GetValue("Relatorio_1408");
					Relatorio_1407 = Securities.GetValue("Relatorio_1407");
					Relatorio_1409 = Securities.GetValue("Relatorio_1409");
					Relatorio_1415 = Securities.GetValue("Relatorio_1415");
					Relatorio_1414 = Securities.GetValue("Relatorio_1414");
					Relatorio_1413 = Securities.GetValue("Relatorio_1413");
					Relatorio_1412 = Securities.GetValue("Relatorio_1412");
				}
				
				/// <summary>
				///		Listagem de utilizadores com crédito
				/// </summary>
				[Description("Listagem de utilizadores com crédito")]
				public static ProfileAction Relatorio_1406 { get; private set; }
				
				/// <summary>
				///		Listagem de utilizadores com limite diário ao consumo
				/// </summary>
				[Description("Listagem de utilizadores com limite diário ao consumo")]
				public static ProfileAction Relatorio_1405 { get; private set; }
				
				/// <summary>
				///		Listagem de turmas
				/// </summary>
				[Description("Listagem de turmas")]
				public static ProfileAction Relatorio_1404 { get; private set; }
				
				/// <summary>
				///		Saldo conta normal
				/// </summary>
				[Description("Saldo conta normal")]
				public static ProfileAction Relatorio_1403 { get; private set; }
				
				/// <summary>
				///		Saldo conta subsidiada
				/// </summary>
				[Description("Saldo conta subsidiada")]
				public static ProfileAction Relatorio_1402 { get; private set; }
				
				/// <summary>
				///		Saldo conta manuais escolares
				/// </summary>
				[Description("Saldo conta manuais escolares")]
				public static ProfileAction Relatorio_1401 { get; private set; }
				
				/// <summary>
				///		Lista de Utilizadores sem cartão
				/// </summary>
				[Description("Lista de Utilizadores sem cartão")]
				public static ProfileAction Relatorio_1411 { get; private set; }
				
				/// <summary>
				///		Lista de Utilizadores por grupo
				/// </summary>
				[Description("Lista de Utilizadores por grupo")]
				public static ProfileAction Relatorio_1410 { get; private set; }
				
				/// <summary>
				///		Listagem de refeições
				/// </summary>
				[Description("Listagem de refeições")]
				public static ProfileAction Relatorio_1408 { get; private set; }
				
				/// <summary>
				///		Listagem de alunos subsidiados
				/// </summary>
				[Description("Listagem de alunos subsidiados")]
				public static ProfileAction Relatorio_1407 { get; private set; }
				
				/// <summary>
				///		Listagem de alunos por escalão
				/// </summary>
				[Description("Listagem de alunos por escalão")]
				public static ProfileAction Relatorio_1409 { get; private set; }
				
				/// <summary>
				///		Listagem de utilizadores com saldo negativo
				/// </summary>
				[Description("Listagem de utilizadores com saldo negativo")]
				public static ProfileAction Relatorio_1415 { get; private set; }
				
				/// <summary>
				///		Alunos - contacto
				/// </summary>
				[Description("Alunos - contacto")]
				public static ProfileAction Relatorio_1414 { get; private set; }
				
				/// <summary>
				///		Alunos - email
				/// </summary>
				[Description("Alunos - email")]
				public static ProfileAction Relatorio_1413 { get; private set; }
				
				/// <summary>
				///		Alunos
				/// </summary>
				[Description("Alunos")]
				public static ProfileAction Relatorio_1412 { get; private set; }
			}
			#endregion
			
			#region Relatório Cartão
			/// <summary>
			///		Grupo Cartões
			/// </summary>
			[Description("Grupo Cartões")]
			public static class Relatorio_Cartões
			{
				/// <summary>
				/// Loads the card report entries on first use. The class name contains an accented
				/// letter, and callers must spell it exactly that way.
				/// </summary>
				static Relatorio_Cartões()
				{
					Refresh();
				}
				
				/// <summary>
				/// Only two entries belong to this group. Adding a card report means declaring its
				/// property and adding a matching line here.
				/// </summary>
				internal static void Refresh()
				{
					Relatorio_1502 = Securities.GetValue("Relatorio_1502");
					Relatorio_1501 = Securities.GetValue("Relatorio_1501");
				}
				
				/// <summary>
				///		Cartões substituição atribuídos
				/// </summary>
				[Description("Cartões substituição atribuídos")]
				public static ProfileAction Relatorio_1502 { get; private set; }
				
				/// <summary>
				///		Cartões livres
				/// </summary>
				[Description("Cartões livres")]
				public static ProfileAction Relatorio_1501 { get; private set; }
			}
			#endregion
			
			#region Relatorio_Refeições
			/// <summary>
			///		Grupo Refeições
			/// </summary>
			[Description("Grupo Refeições")]
			public static class Relatorio_Refeições
			{
				/// <summary>
				/// Loads the meal report entries on first use of this class.
				/// </summary>
				static Relatorio_Refeições()
				{
					Refresh();
				}
				
				/// <summary>
				/// Reassigns every meal report entry from the stored settings. Some reports share a
				/// description, such as 1619 and 1604, so only the key tells them apart.
				/// </summary>
				internal static void Refresh()
				{
					// Relatorio_1619 and Relatorio_1604 show the same description text but are
					// read from different keys. Access to one does not imply access to the other.
					Relatorio_1619 = Securities.GetValue("Relatorio_1619");
					Relatorio_1618 = Securities.GetValue("Relatorio_1618");
					Relatorio_1617 = Securities.GetValue("Relatorio_1617");
					Relatorio_1613 = Securities.GetValue("Relatorio_1613");
					Relatorio_1612 = Securities.GetValue("Relatorio_1612");
					Relatorio_1611 = Securities.GetValue("Relatorio_1611");
					Relatorio_1614 = Securities.GetValue("Relatorio_1614");
					Relatorio_1615 = Securities.GetValue("Relatorio_1615");
					Relatorio_1610 = Securities.GetValue("Relatorio_1610");
					Relatorio_1608 = Securities.GetValue("Relatorio_1608");
					Relatorio_1609 = Securities.GetValue("Relatorio_1609");
					Relatorio_1616 = Securities.GetValue("Relatorio_1616");
					Relatorio_1603 = Securities.GetValue("Relatorio_1603");
					Relatorio_1605 = Securities.GetValue("Relatorio_1605");
					// See Relatorio_1619: this key has the same description text but is stored as
					// a separate entry.
					Relatorio_1604 = Securities.GetValue("Relatorio_1604");
					Relatorio_1607 = Securities.GetValue("Relatorio_1607");
					Relatorio_1606 = Securities.GetValue("Relatorio_1606");
					Relatorio_1601 = Securities.GetValue("Relatorio_1601");
					Relatorio_1602 = Securities.GetValue("Relatorio_1602");
				}
				
				/// <summary>
				///		Agendamento e consumo por ciclo
				/// </summary>
				[Description("Agendamento e consumo por ciclo")]
				public static ProfileAction Relatorio_1619 { get; private set; }
				
				/// <summary>
				///		Custo refeição
				/// </summary>
				[Description("Custo refeição")]
				public static ProfileAction Relatorio_1618 { get; private set; }
				
				/// <summary>
				///		Refeições consumidas por turma
				/// </summary>
				[Description("Refeições consumidas por turma")]
				public static ProfileAction Relatorio_1617 { get; private set; }
				
				/// <summary>
				///		Mapa de agendamento por ciclo 
				/// </summary>
				[Description("Mapa de agendamento por ciclo")]
				public static ProfileAction Relatorio_1613 { get; private set; }
				
				/// <summary>
				///		Conta corrente refeições
				/// </summary>
				[Description("Conta corrente refeições")]
				public static ProfileAction Relatorio_1612 { get; private set; }
				
				/// <summary>
				///		Mapa de marcação de refeições
				/// </summary>
				[Description("Mapa de marcação de refeições")]
				public static ProfileAction Relatorio_1611 { get; private set; }
				
				/// <summary>
				///		Refeições agendadas e consumidas por aluno 
				/// </summary>
				[Description("Refeições agendadas e consumidas por aluno ")]
				public static ProfileAction Relatorio_1614 { get; private set; }
				
				/// <summary>
				///		Acesso ao refeitório
				/// </summary>
				[Description("Acesso ao refeitório")]
				public static ProfileAction Relatorio_1615 { get; private set; }
				
				/// <summary>
				///		Relação de refeições consumidas
				/// </summary>
				[Description("Relação de refeições consumidas")]
				public static ProfileAction Relatorio_1610 { get; private set; }
				
				/// <summary>
				///		Refeições Semanal 
				/// </summary>
				[Description("Refeições Semanal")]
				public static ProfileAction Relatorio_1608 { get; private set; }
				
				/// <summary>
				///		Refeições Aluno POCH
				/// </summary>
				[Description("Refeições Aluno POCH")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_1609 { get; private set; }
				
				/// <summary>
				///		Receitas de refeitório por subsídio
				/// </summary>
				[Description("Receitas de refeitório por subsídio")]
				public static ProfileAction Relatorio_1616 { get; private set; }
				
				/// <summary>
				///		Refeições agendadas e consumidas por aluno (Dia)
				/// </summary>
				[Description("Refeições agendadas e consumidas por aluno (Dia)")]
				public static ProfileAction Relatorio_1603 { get; private set; }
				
				/// <summary>
				///		Agendamento e consumo por subsídio
				/// </summary>
				[Description("Agendamento e consumo por subsídio")]
				public static ProfileAction Relatorio_1605 { get; private set; }
				
				/// <summary>
				///		Agendamento e consumo por ciclo
				/// </summary>
				[Description("Agendamento e consumo por ciclo")]
				public static ProfileAction Relatorio_1604 { get; private set; }
				
				/// <summary>
				///		Listagem refeições servidas por grupos
				/// </summary>
				[Description("Listagem refeições servidas por grupos")]
				public static ProfileAction Relatorio_1607 { get; private set; }
				
				/// <summary>
				///		Listagem refeições servidas
				/// </summary>
				[Description("Listagem refeições servidas")]
				public static ProfileAction Relatorio_1606 { get; private set; }
				
				/// <summary>
				///		Refeições não servidas
				/// </summary>
				[Description("Refeições não servidas")]
				public static ProfileAction Relatorio_1601 { get; private set; }
				
				/// <summary>
				///		Refeições não servidas turmas
				/// </summary>
				[Description("Refeições não servidas turmas")]
				public static ProfileAction Relatorio_1602 { get; private set; }
			}
			#endregion
			
			#region Relatorio_Financeiro
			/// <summary>
			///		Grupo Financeiro
			/// </summary>
			[Description("Grupo Financeiro")]
			public static partial class Relatorio_Financeiro
			{
				/// <summary>
				/// Loads the finance report entries on first use of this class.
				/// </summary>
				static Relatorio_Financeiro()
				{
					Refresh();
				}
				
				/// <summary>
				/// Reassigns every finance entry by key. Some keys assigned here have no property
				/// declared in this class body, and they resolve to members of the same partial
				/// class. Each one must still exist under exactly that name.
				/// </summary>
				internal static void Refresh()
				{
					// Relatorio_1724 and Relatorio_1703 carry the same description but separate
					// keys, so they are granted separately.
					Relatorio_1724 = Securities.GetValue("Relatorio_1724");
					Relatorio_1726 = Securities.GetValue("Relatorio_1726");
					Relatorio_1725 = Securities.GetValue("Relatorio_1725");
					// Relatorio_1727 has the same description as Relatorio_1132 in the Movimentos
					// group. They are distinct entries, and granting one leaves the other
					// unchanged.
					Relatorio_1727 = Securities.GetValue("Relatorio_1727");
					Relatorio_1706 = Securities.GetValue("Relatorio_1706");
					Relatorio_1705 = Securities.GetValue("Relatorio_1705");
					Relatorio_1704 = Securities.GetValue("Relatorio_1704");
					Relatorio_1702 = Securities.GetValue("Relatorio_1702");
					Relatorio_1701 = Securities.GetValue("Relatorio_1701");
					Relatorio_1703 = Securities.GetValue("Relatorio_1703");
					Relatorio_1723 = Securities.GetValue("Relatorio_1723");
					Relatorio_1722 = Securities.GetValue("Relatorio_1722");
					Relatorio_1712 = Securities.GetValue("Relatorio_1712");
					Relatorio_1713 = Securities.GetValue("Relatorio_1713");
					Relatorio_1719 = Securities.GetValue("Relatorio_1719");
					Relatorio_1721 = Securities.GetValue("Relatorio_1721");
					Relatorio_1720 = Securities.GetValue("Relatorio_1720");
					Relatorio_1715 = Securities.GetValue("Relatorio_1715");
					Relatorio_1714 = Securities.GetValue("Relatorio_1714");
					Relatorio_1718 = Securities.GetValue("Relatorio_1718");
					Relatorio_1717 = Securities.GetValue("Relatorio_1717");
					Relatorio_1716 = Securities.GetValue("Relatorio_1716");
					// The keys from here to the end of this method have no property declared in
					// this class body. Each key still has to equal its property name, like every
					// other line.
					Relatorio_1711 = Securities.GetValue("Relatorio_1711");
					Relatorio_1710 = Securities.GetValue("Relatorio_1710");
					Relatorio_1709 = Securities.GetValue("Relatorio_1709");
					Relatorio_1708 = Securities.GetValue("Relatorio_1708");
					Relatorio_1707 = Securities.GetValue("Relatorio_1707");
				}
				
				/// <summary>
				///		Lista de fecho de caixa
				/// </summary>
				[Description("Lista de fecho de caixa")]
				public static ProfileAction Relatorio_1724 { get; private set; }
				
				/// <summary>
				///		Análise centro de custo (Detalhe de produto)
				/// </summary>
				[Description("Análise centro de custo (Detalhe de produto)")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_1726 { get; private set; }
				
				/// <summary>
				///		Análise centro de custos
				/// </summary>
				[Description("Análise centro de custos")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_1725 { get; private set; }
				
				/// <summary>
				///		Resumo de caixa
				/// </summary>
				[Description("Resumo de caixa")]
				public static ProfileAction Relatorio_1727 { get; private set; }
				
				/// <summary>
				///		Fecho de caixa 
				/// </summary>
				[Description("Fecho de caixa")]
				public static ProfileAction Relatorio_1706 { get; private set; }
				
				/// <summary>
				///		Resumo de contas razão
				/// </summary>
				[Description("Resumo de contas razão")]
				public static ProfileAction Relatorio_1705 { get; private set; }
				
				/// <summary>
				///		Resumo de contas
				/// </summary>
				[Description("Resumo de contas")]
				public static ProfileAction Relatorio_1704 { get; private set; }
				
				/// <summary>
				///		Balancete analítico 
				/// </summary>
				[Description("Balancete analítico")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_1702 { get; private set; }
				
				/// <summary>
				///		Extrato de conta
				/// </summary>
				[Description("Extrato de conta")]
				public static ProfileAction Relatorio_1701 { get; private set; }
				
				/// <summary>
				///		Lista de fecho de caixa
				/// </summary>
				[Description("Lista de fecho de caixa")]
				public static ProfileAction Relatorio_1703 { get; private set; }
				
				/// <summary>
				///		Mapa de IVA (Detalhado)
				/// </summary>
				[Description("Mapa de IVA (Detalhado)")]
				public static ProfileAction Relatorio_1723 { get; private set; }
				
				/// <summary>
				///		Mapa de Iva
				/// </summary>
				[Description("Mapa de Iva")]
				public static ProfileAction Relatorio_1722 { get; private set; }
				
				/// <summary>
				///		Tabela de conversão POC para SNC
				/// </summary>
				[Description("Tabela de conversão POC para SNC")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_1712 { get; private set; }
				
				/// <summary>
				///		Documentos em aberto
				/// </summary>
				[Description("Documentos em aberto")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_1713 { get; private set; }
				
				/// <summary>
				///		Listagem de documento (Detalhe)
				/// </summary>
				[Description("Listagem de documento (Detalhe)")]
				public static ProfileAction Relatorio_1719 { get; private set; }
				
				/// <summary>
				///		Ivas por dia com cartão
				/// </summary>
				[Description("Ivas por dia com cartão")]
				public static ProfileAction Relatorio_1721 { get; private set; }
				
				/// <summary>
				///		Ivas por dia
				/// </summary>
				[Description("Ivas por dia")]
				public static ProfileAction Relatorio_1720 { get; private set; }
				
				/// <summary>
				///		Listagem de documentos
				/// </summary>
				[Description("Listagem de documentos")]
				public static ProfileAction Relatorio_1715 { get; private set; }
				
				/// <summary>
				///		Documentos em aberto por modo de pagamento
				/// </summary>
				[Description("Documentos em aberto por modo de pagamento")]
				[DefaultValue(false)]
				public static ProfileAction Relatorio_1714 { get; private set; }
				
				/// <summary>
				///		Resumo de conta por turma
				/// </summary>
				[Description("Resumo de conta por turma")]
				public static ProfileAction Relatorio_1718 { get; private set; }
			}
			#endregion
		}
		#endregion
	}
}
