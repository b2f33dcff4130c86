/*
 * Drives Multibanco file processing. Processar checks that four reception folders exist, then runs
 * movement files, then optionally the client export, then error files and rejection files, and it
 * stops at the first step whose result is not OK. Each folder step lists its files, orders them
 * with MBformats.OrderByDataSerie, copies each one to the backup folder through CopiarFicheiros
 * and records one MBProcessamento row per file. Only the movement step wraps each file in a
 * database transaction and aborts on the first bad file; error and rejection files that fail to
 * parse are logged and skipped. The client export builds a single processing record with a header,
 * one MBCliente per pending reference and a trailer, and reports progress through OnProgress.
 */
using System;
using System.IO;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Applications;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Multibanco.Enums;
using QuabeLor.Sige3.Business;
using QuabeLor.Business;

namespace QuabeLor.Business.Multibanco
{
	public class AgendaProcessamentoMB
	{
		/// <summary>
		/// Receives the number of items handled so far and the total for the current client export.
		/// </summary>
		public delegate void ProgressDelegate(int actual, int total);

		private ProgressDelegate _OnProgress;
		public event ProgressDelegate OnProgress
		{
			add { _OnProgress += value; }
			remove { _OnProgress -= value; }
		}
		/// <summary>
		/// Does nothing when no handler is attached, so processing works the same without
		/// subscribers.
		/// </summary>
		private void RaiseOnProgress(int actual, int total)
		{
			if (_OnProgress != null)
				_OnProgress(actual, total);
		}

		/// <summary>
		/// Static entry point that creates its own instance, so handlers attached to another
		/// instance's OnProgress are not called from here. The fourth folder check returns
		/// CaminhoTransferenciasRecepcaoErradaNull. That folder is not read anywhere else in this
		/// class.
		/// </summary>
		public static MBProcessamentoResults Processar(bool clientes = false)
		{
			if (!Directory.Exists(MioApplication.SIGE.Params.Multibanco.CaminhoTransferenciasRecepcaoMovimentos))
				return new MBProcessamentoResults(MBResults.CaminhoTransferenciasRecepcaoNull);

			if (!Directory.Exists(MioApplication.SIGE.Params.Multibanco.CaminhoTransferenciasRecepcaoRejeicao))
				return new MBProcessamentoResults(MBResults.CaminhoTransferenciasRecepcaoNull);

			if (!Directory.Exists(MioApplication.SIGE.Params.Multibanco.CaminhoTransferenciasRecepcaoErros))
				return new MBProcessamentoResults(MBResults.CaminhoTransferenciasRecepcaoNull);

			if (!Directory.Exists(MioApplication.SIGE.Params.Multibanco.CaminhoTransferenciasRecepcaoErrada))
				return new MBProcessamentoResults(MBResults.CaminhoTransferenciasRecepcaoErradaNull);

			AgendaProcessamentoMB ag = new AgendaProcessamentoMB();


			MBProcessamentoResults r;
			r = ag.MovimentosMB();
			if (!r.IsOK)
				return r;

			if (clientes)
			{
				// CheckNovosClientes always returns OK, and ClientesMB's result replaces it
				// straight away.
				r = ag.CheckNovosClientes();
				MioApplicationBase.Log("A exportar clientes");
				r = ag.ClientesMB();
				MioApplicationBase.Log("A exportar clientes r: " + r.MensagemErro);
				if (!r.IsOK)
					return r;
			}
			r = ag.ErrosMB();
			if (!r.IsOK)
				return r;

			r = ag.RejeicoesMB();
			if (!r.IsOK)
				return r;

			return new MBProcessamentoResults(MBResults.OK);
		}

		/// <summary>
		/// Calls UpdateReferencia on each user returned by UtilizadorList.GetNewToMB. Nothing is
		/// checked, so the result is always OK.
		/// </summary>
		MBProcessamentoResults CheckNovosClientes()
		{
			UtilizadorList ul = UtilizadorList.GetNewToMB();
			for (int i = 0; i < ul.Count; i++)
			{
				ul[i].UpdateReferencia();
			}
			return new MBProcessamentoResults(Multibanco.Enums.MBResults.OK);
		}




		/// <summary>
		/// If a copy fails, the whole step ends with ErroRejeicao and later files stay unprocessed.
		/// A parse failure is only logged, and that file's row from InsertTemp is never updated.
		/// Any exception returns ErroRejeicao without logging.
		/// </summary>
		MBProcessamentoResults RejeicoesMB()
		{
			try {
				string diretorio;
				MBProcessamento mbproc;
				diretorio = MioApplication.SIGE.Params.Multibanco.CaminhoTransferenciasRecepcaoRejeicao;
				if (diretorio.Length == 0)
					return new MBProcessamentoResults(MBResults.CaminhoTransferenciasRecepcaoNull);

				if (diretorio.Substring(diretorio.Length - 1, 1) != "\\")
					diretorio = diretorio + "\\";

				string[] files = Directory.GetFiles(diretorio);
				// Files are handled in the order MBformats.OrderByDataSerie returns, not the order
				// Directory.GetFiles gives.
				string[] ordered = MBformats.OrderByDataSerie(files);

				for (int f = 0; f < ordered.Length; f++)
				{
					if (!CopiarFicheiros(ordered[f]))
						return new MBProcessamentoResults(MBResults.ErroRejeicao);

					mbproc = new MBProcessamento(Sige3AppBase.Database);
					mbproc.InsertTemp();
					mbproc.DataInicio = Sige3AppBase.Now;
					// The file's data is stored as AEPR with start and end times only when
					// GetRegeicaos reports OK.
					MBProcessamentoResults r = mbproc.GetRegeicaos(ordered[f]);
					if (r.IsOK)
					{
						mbproc.deleted = Deleteds.NotDeleted;
						mbproc.TipoProcessamento = TipoFicheirosMB.AEPR;
						mbproc.DataFim = Sige3AppBase.Now;
						mbproc.NomeFicheiro = MBformats.GetNomeFicheiro(ordered[f]);
						mbproc.Update();
					}
					else
					{
						MioApplicationBase.Log("Erro rejeição " + r.MensagemErro, System.Diagnostics.EventLogEntryType.Error);
					}
				}

				return new MBProcessamentoResults(MBResults.OK);
			}
			catch
			{
				return new MBProcessamentoResults(MBResults.ErroRejeicao);
			}
		}


		/// <summary>
		/// Same flow as RejeicoesMB, but it reads the error folder, records AEPE and returns
		/// MBResults.Erro on a copy failure or an exception.
		/// </summary>
		MBProcessamentoResults ErrosMB()
		{
			try
			{
				string diretorio;
				MBProcessamento mbproc;
				diretorio = MioApplication.SIGE.Params.Multibanco.CaminhoTransferenciasRecepcaoErros;
				if (diretorio.Length == 0)
					return new MBProcessamentoResults(MBResults.CaminhoTransferenciasRecepcaoNull);

				if (diretorio.Substring(diretorio.Length - 1, 1) != "\\")
					diretorio = diretorio + "\\";

				string[] files = Directory.GetFiles(diretorio);
				string[] ordered = MBformats.OrderByDataSerie(files);

				for (int f = 0; f < ordered.Length; f++)
				{
					if (!CopiarFicheiros(ordered[f]))
						return new MBProcessamentoResults(MBResults.Erro);

					mbproc = new MBProcessamento(Sige3AppBase.Database);
					mbproc.InsertTemp();
					mbproc.DataInicio = Sige3AppBase.Now;
					MBProcessamentoResults r = mbproc.GetErros(ordered[f]);
					if (r.IsOK)
					{
						mbproc.deleted = Deleteds.NotDeleted;
						mbproc.TipoProcessamento = TipoFicheirosMB.AEPE;
						mbproc.DataFim = Sige3AppBase.Now;
						mbproc.NomeFicheiro = MBformats.GetNomeFicheiro(ordered[f]);
						mbproc.Update();
					}
					else
					{
						MioApplicationBase.Log("Erro erros " + r.MensagemErro, System.Diagnostics.EventLogEntryType.Error);
					}
				}

				return new MBProcessamentoResults(MBResults.OK);
			}
			catch
			{
				return new MBProcessamentoResults(MBResults.Erro);
			}
		}

		/// <summary>
		/// Each file runs in its own transaction. The first failure rolls that file back and
		/// returns ErroMovimentos: a failed copy, a failed GetMovimentos or ProcessaMovimentos, or
		/// an exception. Later files wait for the next run, and files already committed stay
		/// committed.
		/// </summary>
		MBProcessamentoResults MovimentosMB()
		{
			try
			{
				string diretorio;
				MBProcessamento mbproc;
				diretorio = MioApplication.SIGE.Params.Multibanco.CaminhoTransferenciasRecepcaoMovimentos;
				if (diretorio.Length == 0)
					return new MBProcessamentoResults(MBResults.CaminhoTransferenciasRecepcaoNull);

				if (diretorio.Substring(diretorio.Length - 1, 1) != "\\")
					diretorio = diretorio + "\\";

				string[] files = Directory.GetFiles(diretorio);
				string[] ordered = MBformats.OrderByDataSerie(files);

				for (int f = 0; f < ordered.Length; f++)
				{
					MioApplicationBase.Log("A processar ficheiro de movimentos: " + ordered[f]);
					if (CopiarFicheiros(ordered[f]))
					{
						// The transaction opens only after the backup copy succeeds, so a copy
						// failure needs no rollback.
						Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
						try
						{
							mbproc = new MBProcessamento(Sige3AppBase.Database);
							mbproc.InsertTemp();
							mbproc.DataInicio = Sige3AppBase.Now;
							MBProcessamentoResults r = mbproc.GetMovimentos(ordered[f]);
							if (r.IsOK)
							{
								mbproc.deleted = Deleteds.NotDeleted;
								mbproc.TipoProcessamento = TipoFicheirosMB.MEPS;
								// Runs before DataFim, NomeFicheiro and Update, so a failure here
								// rolls back everything done in this file's transaction, including
								// the temporary row.
								MBProcessamentoResults resProc = mbproc.ProcessaMovimentos(false);
								if (!resProc.IsOK)
								{
									Sige3AppBase.Database.RollbackIfStartedByMe(true);
									MioApplicationBase.Log("Erro Movimentos " + resProc.MensagemErro, System.Diagnostics.EventLogEntryType.Error);
									return new MBProcessamentoResults(MBResults.ErroMovimentos);
								}
								mbproc.DataFim = Sige3AppBase.Now;
								mbproc.NomeFicheiro = MBformats.GetNomeFicheiro(ordered[f]);
								mbproc.Update();
							}
							else
							{
								Sige3AppBase.Database.RollbackIfStartedByMe(true);
								MioApplicationBase.Log("Erro Movimentos " + r.MensagemErro, System.Diagnostics.EventLogEntryType.Error);
								return new MBProcessamentoResults(MBResults.ErroMovimentos);
							}
							// Commits only after Update, so the processing record and the file's
							// data are stored together.
							Sige3AppBase.Database.CommitIfStartedByMe(true);
						}
						catch (Exception ex)
						{
							MioApplicationBase.Log("Erro Movimentos " + ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
							Sige3AppBase.Database.RollbackIfStartedByMe(true);
							return new MBProcessamentoResults(MBResults.ErroMovimentos);
						}

					}
					else
					{
						return new MBProcessamentoResults(MBResults.ErroMovimentos);
					}
				}

				return new MBProcessamentoResults(MBResults.OK);
			}
			catch (Exception cEx)
			{
				MioApplicationBase.Log("Erro geral Movimentos " + cEx.ToString(), System.Diagnostics.EventLogEntryType.Error);
				return new MBProcessamentoResults(MBResults.ErroMovimentos);
			}
		}

		/// <summary>
		/// Returns OK with no records created when there are no unprocessed references. A null
		/// header means SetDatasProcessamento failed, which happens when the day's sequence would
		/// go past 9, and the step returns ErroFicheiroClientes. Nothing runs in a transaction, so
		/// rows written before an exception remain.
		/// </summary>
		MBProcessamentoResults ClientesMB()
		{
			int actual = 0;
			try
			{
				MBReferenciaProcessamentoList lista = new MBReferenciaProcessamentoList(Sige3AppBase.Database);
				lista.SelectNaoProcessados();

				RaiseOnProgress(0, lista.Count);

				if (lista.Count == 0)
					return new MBProcessamentoResults(MBResults.OK);

				MBProcessamento proc = new MBProcessamento(Sige3AppBase.Database);
				proc.InsertTemp();
				proc.deleted = Deleteds.NotDeleted;
				proc.DataInicio = Sige3AppBase.Now;

				proc.MBClienteHeader = SetClienteHeader(proc.ID);
				if (proc.MBClienteHeader == null)
					return new MBProcessamentoResults(MBResults.ErroFicheiroClientes);

				MBCliente mc;
				// A reference whose MBReferencia is null gets no MBCliente and is not linked to
				// this processing, but it still counts toward progress. For example, with 3
				// references and one null, progress reports 1/3, 2/3 and 3/3.
				foreach (MBReferenciaProcessamento item in lista)
				{
					actual++;
					mc = SetCliente(item, proc.ID);
					if (mc != null)
					{
						item.refMBProcessamento = proc.ID;
						item.Update();
					}
					RaiseOnProgress(actual, lista.Count);
				}

				// The trailer's record count comes from processamento.MBClientes, or 0 when that
				// is null.
				proc.MBClienteTrailer = SetClienteTrailer(proc);
				if (proc.MBClienteTrailer == null)
					return new MBProcessamentoResults(MBResults.ErroClientes);

				proc.TipoProcessamento = TipoFicheirosMB.AEPS;
				proc.DataFim = Sige3AppBase.Now;
				// The file name is the header's yyyyMMdd date plus its one-digit sequence,
				// followed by ".AEPS". The second file on a day ends in "2.AEPS".
				proc.NomeFicheiro = proc.MBClienteHeader.IDFicheiroStr + "." + TipoFicheirosMB.AEPS.ToString();
				proc.Update();

				return new MBProcessamentoResults(MBResults.OK);
			}
			catch
			{
				return new MBProcessamentoResults(MBResults.ErroClientes);
			}
		}

		/// <summary>
		/// Returns null without writing anything when the reference has no MBReferencia. An Apagar
		/// reference becomes AnulacaoClientes, and any other type becomes InsercaoClientes. Dates
		/// and amounts are copied from MBReferencia.
		/// </summary>
		MBCliente SetCliente(MBReferenciaProcessamento r, long ID)
		{
			if (r.MBReferencia == null) return null;
			MBCliente mc = new MBCliente(Sige3AppBase.Database);
			mc.InsertTemp();
			mc.deleted = Deleteds.NotDeleted;
			if (r.Tipo == ReferenciaProcessamentoTipos.Apagar)
				mc.CodigoProcessamento = CodigoProcessamentosMB.AnulacaoClientes;
			else mc.CodigoProcessamento = CodigoProcessamentosMB.InsercaoClientes;

			mc.Referencia = r.MBReferencia.Referencia;


			mc.DataInicio = r.MBReferencia.DataInicio;
			mc.DataLimite = r.MBReferencia.DataLimite;
			mc.MontanteMinimo = r.MBReferencia.MontanteMinimo;
			mc.MontanteMaximo = r.MBReferencia.MontanteMaximo;
			mc.refMBProcessamento = ID;
			mc.Update();

			return mc;
		}

		MBClienteTrailer SetClienteTrailer(MBProcessamento processamento)
		{
			MBClienteTrailer trailer = new MBClienteTrailer(Sige3AppBase.Database);
			trailer.InsertTemp();
			trailer.deleted = Deleteds.NotDeleted;
			trailer.refMBProcessamento = processamento.ID;
			if (processamento.MBClientes == null)
				trailer.NumeroRegistos = 0;
			else
				trailer.NumeroRegistos = processamento.MBClientes.Count;
			trailer.Update();
			return trailer;
		}

		/// <summary>
		/// Takes the origin institution and entity from the Multibanco parameters. The header is
		/// updated and returned only if SetDatasProcessamento succeeds; otherwise the temporary row
		/// stays as inserted and null is returned.
		/// </summary>
		MBClienteHeader SetClienteHeader(long refprocessamentoid)
		{
			MBClienteHeader header = new MBClienteHeader(Sige3AppBase.Database);
			header.InsertTemp();
			header.deleted = Deleteds.NotDeleted;
			header.refMBProcessamento = refprocessamentoid;

			header.IDInstituicaoOrigem = MioApplication.SIGE.Params.Multibanco.IdentificacaoInstituicaoOrigem;
			header.Entidade = MioApplication.SIGE.Params.Multibanco.Entidade;

			if (header.SetDatasProcessamento())
			{
				header.Update();
				return header;
			}
			else
				return null;
		}

		/// <summary>
		/// Instance entry point. Unlike Processar, it checks no folders and skips both
		/// CheckNovosClientes and movements. OnProgress handlers attached to this instance do
		/// receive the export progress.
		/// </summary>
		public MBProcessamentoResults ProcessarClientes()
		{
			MBProcessamentoResults r;
			r = ClientesMB();
			if (!r.IsOK)
				return r;

			r = ErrosMB();
			if (!r.IsOK)
				return r;

			r = RejeicoesMB();
			if (!r.IsOK)
				return r;

			return new MBProcessamentoResults(MBResults.OK);
		}


		/// <summary>
		/// Same chain as ProcessarClientes, but it starts with movement files instead of the client
		/// export.
		/// </summary>
		public MBProcessamentoResults ProcessarMovimentos()
		{
			MBProcessamentoResults r;
			r = MovimentosMB();
			if (!r.IsOK)
				return r;

			r = ErrosMB();
			if (!r.IsOK)
				return r;

			r = RejeicoesMB();
			if (!r.IsOK)
				return r;

			return new MBProcessamentoResults(MBResults.OK);
		}




		/// <summary>
		/// Returns false when the backup path is empty or the folder is missing, or when the copy
		/// throws; copy errors are logged. It returns true without copying when a file with the
		/// same name is already there, so a file processed again does not fail here and the earlier
		/// copy is not overwritten.
		/// </summary>
		private bool CopiarFicheiros(string ficheiro)
		{
			string diretorio = MioApplication.SIGE.Params.Multibanco.CaminhoCopiasFicheirosTransferencia;

			if (diretorio.Length == 0)
				return false;
			if (diretorio.Substring(diretorio.Length - 1, 1) != "\\")
				diretorio = diretorio + "\\";


			// Checks the configured value rather than the backslash-suffixed one; both name the
			// same folder.
			if (Directory.Exists(MioApplication.SIGE.Params.Multibanco.CaminhoCopiasFicheirosTransferencia))
			{
				try
				{
					if (File.Exists(diretorio + GetFicheiro(ficheiro)))
						return true;

					File.Copy(ficheiro, diretorio + GetFicheiro(ficheiro));
					return true;
				}
				catch (Exception ex)
				{
					MioApplicationBase.Log("A copiar ficheiro " + ex.Message);
					return false;
				}
			}
			else
				return false;

		}

		/// <summary>
		/// Scans backwards for the last backslash and returns the text after it, so "in\a.txt"
		/// gives "a.txt". A path with no backslash, or one ending in a backslash, gives "".
		/// </summary>
		private string GetFicheiro(string ficheiro)
		{
			for (int i = ficheiro.Length - 1; i >= 0; i--)
			{
				if (ficheiro.Substring(i, 1) == "\\")
				{
					if (i + 1 < ficheiro.Length)
						return ficheiro.Substring(i + 1);
					return "";
				}
			}
			return "";
		}
	}
}
