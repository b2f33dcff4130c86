/*
 * Loads tblUtilizador rows into a list bound to Sige3Database through the inherited LoadFromSP,
 * one method per stored procedure. Each method builds an object array in its own parameter order
 * and sends it with the procedure name, and methods without parameters send an empty array. The
 * four SelectByref methods call plain tblUtilizador_SelectBy procedures, and every other method
 * calls a _clist_ procedure. Because the array is positional, the order and CLR type of each
 * element, such as int versus long or string versus long identifiers, must match what the named
 * procedure expects.
 */
using System;
using QuabeLor;


namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : tblUtilizador
	{
		public tblUtilizadorList(Sige3Database Database) : base(Database) { }
		
		public void SelectByrefImagem(long refImagem)
		{
			base.LoadFromSP("tblUtilizador_SelectByrefImagem", new object[]
			{
				refImagem
			});
		}
		
		public void SelectByrefVector(long refVector)
		{
			base.LoadFromSP("tblUtilizador_SelectByrefVector", new object[]
			{
				refVector
			});
		}
		
		public void SelectByrefTurno(long refTurno)
		{
			base.LoadFromSP("tblUtilizador_SelectByrefTurno", new object[]
			{
				refTurno
			});
		}
		
		public void SelectByrefFeriasPerfil(long refFeriasPerfil)
		{
			base.LoadFromSP("tblUtilizador_SelectByrefFeriasPerfil", new object[]
			{
				refFeriasPerfil
			});
		}
		
		/// <summary>
		/// idFuncionario is a string, not a long, and is sent first, followed by the start and end
		/// dates.
		/// </summary>
		public void AssiduidadeAlunos(string idFuncionario, DateTime inicio, DateTime fim)
		{
			base.LoadFromSP("tblUtilizador_clist_AssiduidadeAlunos", new object[]
			{
				idFuncionario,
				inicio,
				fim
			});
		}
		
		/// <summary>
		/// Same three leading arguments as AssiduidadeAlunos, with IdTurma as a string appended
		/// fourth.
		/// </summary>
		public void AssiduidadeAlunosPorTurma(string idFuncionario, DateTime inicio, DateTime fim, string IdTurma)
		{
			base.LoadFromSP("tblUtilizador_clist_AssiduidadeAlunosPorTurma", new object[]
			{
				idFuncionario,
				inicio,
				fim,
				IdTurma
			});
		}
		
		/// <summary>
		/// data comes before datalimite; swapping them sends each date to the other procedure
		/// parameter.
		/// </summary>
		public void GetUpdatesByDateLimited(DateTime data, DateTime datalimite)
		{
			base.LoadFromSP("tblUtilizador_clist_GetUpdatesByDateLimited", new object[]
			{
				data,
				datalimite
			});
		}
		
		/// <summary>
		/// bioterminal is a long sent ahead of the UPD and datalimite pair that
		/// GetUpdatesComCartao, GetUpdatesComFPI and GetUpdatesComPIN also use.
		/// </summary>
		public void GetUpdatesByElevadorProfile(long bioterminal, DateTime UPD, DateTime datalimite)
		{
			base.LoadFromSP("tblUtilizador_clist_GetUpdatesByElevadorProfile", new object[]
			{
				bioterminal,
				UPD,
				datalimite
			});
		}
		
		/// <summary>
		/// Here the second value is an int Tipo rather than a limit date, so the array holds a
		/// DateTime and an int.
		/// </summary>
		public void GetUpdatesByTipo(DateTime Upd, int Tipo)
		{
			base.LoadFromSP("tblUtilizador_clist_GetUpdatesByTipo", new object[]
			{
				Upd,
				Tipo
			});
		}
		
		/// <summary>
		/// The three Com methods differ only in the procedure they call; each sends UPD before
		/// datalimite.
		/// </summary>
		public void GetUpdatesComCartao(DateTime UPD, DateTime datalimite)
		{
			base.LoadFromSP("tblUtilizador_clist_GetUpdatesComCartao", new object[]
			{
				UPD,
				datalimite
			});
		}
		
		public void GetUpdatesComFPI(DateTime UPD, DateTime datalimite)
		{
			base.LoadFromSP("tblUtilizador_clist_GetUpdatesComFPI", new object[]
			{
				UPD,
				datalimite
			});
		}
		
		public void GetUpdatesComPIN(DateTime UPD, DateTime datalimite)
		{
			base.LoadFromSP("tblUtilizador_clist_GetUpdatesComPIN", new object[]
			{
				UPD,
				datalimite
			});
		}
		
		public void SelectAtribuidosFPI()
		{
			base.LoadFromSP("tblUtilizador_clist_SelectAtribuidosFPI", new object[0]);
		}
		
		public void SelectAutorizadoRefeitorioByPosto(long PostoID)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectAutorizadoRefeitorioByPosto", new object[]
			{
				PostoID
			});
		}
		
		/// <summary>
		/// Ano is passed as a string, while SelectRowByAno takes a long refAno; the two call
		/// different procedures.
		/// </summary>
		public void SelectByAno(string Ano, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectByAno", new object[]
			{
				Ano,
				anolectivo
			});
		}
		
		/// <summary>
		/// Wherever a method takes anolectivo, it is the last array element;
		/// SelectRowByXRefeicoesNaoConsumidas instead puts anoLetivoID first.
		/// </summary>
		public void SelectByCiclo(long CicloID, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectByCiclo", new object[]
			{
				CicloID,
				anolectivo
			});
		}
		
		public void SelectByCodigo(string Codigo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectByCodigo", new object[]
			{
				Codigo
			});
		}
		
		public void SelectByrefAcessoRegraEscolar(long refAcessoRegraEscolar, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectByrefAcessoRegraEscolar", new object[]
			{
				refAcessoRegraEscolar,
				anolectivo
			});
		}
		
		public void SelectByRowAutoConsumo()
		{
			base.LoadFromSP("tblUtilizador_clist_SelectByRowAutoConsumo", new object[0]);
		}
		
		/// <summary>
		/// SelectByRowGrupoTipo and SelectByRowNotGrupoTipo send identical int Tipo, long
		/// anolectivo arrays; only the procedure name differs.
		/// </summary>
		public void SelectByRowGrupoTipo(int Tipo, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectByRowGrupoTipo", new object[]
			{
				Tipo,
				anolectivo
			});
		}
		
		public void SelectByRowNotGrupoTipo(int Tipo, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectByRowNotGrupoTipo", new object[]
			{
				Tipo,
				anolectivo
			});
		}
		
		public void SelectByUID(long uid)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectByUID", new object[]
			{
				uid
			});
		}
		
		/// <summary>
		/// Matches by a string argument sent as given, with no trimming or case change in this
		/// method.
		/// </summary>
		public void SelectByWindowsUserName(string WindowsUserName)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectByWindowsUserName", new object[]
			{
				WindowsUserName
			});
		}
		
		public void SelectDentroByTurmaExternalID(string IdTurma)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectDentroByTurmaExternalID", new object[]
			{
				IdTurma
			});
		}
		
		public void SelectRowAcompanhantes()
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowAcompanhantes", new object[0]);
		}
		
		/// <summary>
		/// SelectRowAll1, SelectRowAllByNome, SelectRowAllByProcesso and SelectRowAllNotOperador
		/// each take only anolectivo; SelectRowAllToNewOperador takes nothing.
		/// </summary>
		public void SelectRowAll1(long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowAll1", new object[]
			{
				anolectivo
			});
		}
		
		public void SelectRowAllByNome(long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowAllByNome", new object[]
			{
				anolectivo
			});
		}
		
		public void SelectRowAllByProcesso(long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowAllByProcesso", new object[]
			{
				anolectivo
			});
		}
		
		public void SelectRowAllNotOperador(long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowAllNotOperador", new object[]
			{
				anolectivo
			});
		}
		
		public void SelectRowAllToNewOperador()
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowAllToNewOperador", new object[0]);
		}
		
		public void SelectRowByAno(long refAno, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByAno", new object[]
			{
				refAno,
				anolectivo
			});
		}
		
		public void SelectRowByBI(string BI)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByBI", new object[]
			{
				BI
			});
		}
		
		public void SelectRowByBioTerminalAssiduidade(long TerminalID)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByBioTerminalAssiduidade", new object[]
			{
				TerminalID
			});
		}
		
		public void SelectRowByBonificacaoToExpirar(DateTime datai, DateTime dataf)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByBonificacaoToExpirar", new object[]
			{
				datai,
				dataf
			});
		}
		
		/// <summary>
		/// Three longs of the same CLR type, so passing them in the wrong order is not caught at
		/// compile time.
		/// </summary>
		public void SelectRowByCicloEscalao(long refCiclo, long refEscalo, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByCicloEscalao", new object[]
			{
				refCiclo,
				refEscalo,
				anolectivo
			});
		}
		
		public void SelectRowByE360ID(string E360ID)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByE360ID", new object[]
			{
				E360ID
			});
		}
		
		/// <summary>
		/// The parameter named ID is sent as the first element, before anolectivo; SelectRowByGrupo
		/// and SelectRowByGrupoSemTurma have the same shape.
		/// </summary>
		public void SelectRowByEscalao(long ID, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByEscalao", new object[]
			{
				ID,
				anolectivo
			});
		}
		
		/// <summary>
		/// SelectRowByExternalID and SelectRowByExternalIDStart send the same single string and
		/// differ only in the procedure they call.
		/// </summary>
		public void SelectRowByExternalID(string ExternalID)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByExternalID", new object[]
			{
				ExternalID
			});
		}
		
		public void SelectRowByExternalIDStart(string ExternalID)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByExternalIDStart", new object[]
			{
				ExternalID
			});
		}
		
		public void SelectRowByGrupo(long ID, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByGrupo", new object[]
			{
				ID,
				anolectivo
			});
		}
		
		public void SelectRowByGrupoSemTurma(long ID, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByGrupoSemTurma", new object[]
			{
				ID,
				anolectivo
			});
		}
		
		/// <summary>
		/// Takes Grupo and Turma together, where SelectRowByGrupo takes only an ID and anolectivo.
		/// </summary>
		public void SelectRowByGrupoTurma(long Grupo, long Turma, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByGrupoTurma", new object[]
			{
				Grupo,
				Turma,
				anolectivo
			});
		}
		
		public void SelectRowByNIF(string NIF)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByNIF", new object[]
			{
				NIF
			});
		}
		
		public void SelectRowByNomeCompleto(string NomeCompleto)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByNomeCompleto", new object[]
			{
				NomeCompleto
			});
		}
		
		/// <summary>
		/// SelectRowByNomes sends only valor; SelectRowByNomesGrupo adds a long grupo, and
		/// SelectRowByNomesTurma adds grupo, turma and anolectivo after valor.
		/// </summary>
		public void SelectRowByNomes(string valor)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByNomes", new object[]
			{
				valor
			});
		}
		
		public void SelectRowByNomesGrupo(string valor, long grupo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByNomesGrupo", new object[]
			{
				valor,
				grupo
			});
		}
		
		public void SelectRowByNomesTurma(string valor, long grupo, long turma, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByNomesTurma", new object[]
			{
				valor,
				grupo,
				turma,
				anolectivo
			});
		}
		
		/// <summary>
		/// Estado here and Tipo in SelectRowByNotTipo are ints, not longs, so the boxed element is
		/// an int.
		/// </summary>
		public void SelectRowByNotEstado(int Estado)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByNotEstado", new object[]
			{
				Estado
			});
		}
		
		public void SelectRowByNotTipo(int Tipo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByNotTipo", new object[]
			{
				Tipo
			});
		}
		
		/// <summary>
		/// valor here is a long, unlike the string valor of SelectRowByNomes.
		/// </summary>
		public void SelectRowByNumeros(long valor)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByNumeros", new object[]
			{
				valor
			});
		}
		
		public void SelectRowByProcesso(long Processo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByProcesso", new object[]
			{
				Processo
			});
		}
		
		/// <summary>
		/// Extends SelectRowByProcesso with an int tipo as the second element.
		/// </summary>
		public void SelectRowByProcessoTipo(long Processo, int tipo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByProcessoTipo", new object[]
			{
				Processo,
				tipo
			});
		}
		
		/// <summary>
		/// The where text goes to the procedure unchanged as its single element.
		/// </summary>
		public void SelectRowByQuery(string where)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByQuery", new object[]
			{
				where
			});
		}
		
		public void SelectRowBySala(long SalaID)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowBySala", new object[]
			{
				SalaID
			});
		}
		
		/// <summary>
		/// SelectRowBySemGrupo takes no argument, while SelectRowBySemTurma needs anolectivo.
		/// </summary>
		public void SelectRowBySemGrupo()
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowBySemGrupo", new object[0]);
		}
		
		public void SelectRowBySemTurma(long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowBySemTurma", new object[]
			{
				anolectivo
			});
		}
		
		public void SelectRowByTerceiro(long TerceiroID)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByTerceiro", new object[]
			{
				TerceiroID
			});
		}
		
		/// <summary>
		/// SelectRowByTerminalV2 and its Assiduidade variant take the same AcessoPontoID long;
		/// SelectRowByBioTerminalAssiduidade takes a TerminalID long instead.
		/// </summary>
		public void SelectRowByTerminalV2(long AcessoPontoID)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByTerminalV2", new object[]
			{
				AcessoPontoID
			});
		}
		
		public void SelectRowByTerminalV2Assiduidade(long AcessoPontoID)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByTerminalV2Assiduidade", new object[]
			{
				AcessoPontoID
			});
		}
		
		/// <summary>
		/// SelectRowByTipo, SelectRowByTipoConta and SelectRowByNotTipo each send one int.
		/// </summary>
		public void SelectRowByTipo(int Tipo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByTipo", new object[]
			{
				Tipo
			});
		}
		
		public void SelectRowByTipoConta(int TipoConta)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByTipoConta", new object[]
			{
				TipoConta
			});
		}
		
		public void SelectRowByTipoTurma(int Tipo, long Turma)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByTipoTurma", new object[]
			{
				Tipo,
				Turma
			});
		}
		
		public void SelectRowByTRPerfil(long perfil)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByTRPerfil", new object[]
			{
				perfil
			});
		}
		
		public void SelectRowByTurma(long Turma)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByTurma", new object[]
			{
				Turma
			});
		}
		
		public void SelectRowByTurno(long Turno, long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByTurno", new object[]
			{
				Turno,
				anolectivo
			});
		}
		
		/// <summary>
		/// Sends only the UPD date with no upper limit, unlike the GetUpdates methods that also
		/// pass datalimite.
		/// </summary>
		public void SelectRowByUPD(DateTime UPD)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByUPD", new object[]
			{
				UPD
			});
		}
		
		/// <summary>
		/// quantidade is an int sent last, after the two long IDs.
		/// </summary>
		public void SelectRowByXRefeicoesNaoConsumidas(long anoLetivoID, long escalaoID, int quantidade)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowByXRefeicoesNaoConsumidas", new object[]
			{
				anoLetivoID,
				escalaoID,
				quantidade
			});
		}
		
		/// <summary>
		/// SelectRowComCartao sends an empty array; SelectRowComCartaoByTipo adds an int Tipo, and
		/// SelectRowSemCartao takes anolectivo.
		/// </summary>
		public void SelectRowComCartao()
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowComCartao", new object[0]);
		}
		
		public void SelectRowComCartaoByTipo(int Tipo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowComCartaoByTipo", new object[]
			{
				Tipo
			});
		}
		
		public void SelectRowComCredito()
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowComCredito", new object[0]);
		}
		
		public void SelectRowDentroByTipo(int Tipo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowDentroByTipo", new object[]
			{
				Tipo
			});
		}
		
		public void SelectRowNewToMB()
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowNewToMB", new object[0]);
		}
		
		public void SelectRowSemCartao(long anolectivo)
		{
			base.LoadFromSP("tblUtilizador_clist_SelectRowSemCartao", new object[]
			{
				anolectivo
			});
		}
		
		public void SelectToPrimavera()
		{
			base.LoadFromSP("tblUtilizador_clist_SelectToPrimavera", new object[0]);
		}
	}
}
