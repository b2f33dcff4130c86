/*
 * Creates and exports direct-debit runs. Processar picks clients by run type, inserts a
 * processamento row, a header, one pedido per client with a positive GetSaldo and a footer with
 * count and total, then writes them as text lines; ProcessarSEPA inserts the row and hands the
 * clients to SEPA.GerarFile instead. Both work inside a transaction: every failing step or caught
 * exception rolls back and returns a Result error, and commit comes only after the file is
 * written. HeaderFile, Pedidos and FooterFile load lazily by ID unless set first.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Strings;
using QuabeLor.Business.SEPAS;
using QuabeLor.Types;
using QuabeLor.Applications;

namespace QuabeLor.DebitosDirectos.Data
{
    public class DDProcessamento : tblDebitosDirectosMovimentoProcessamento
    {
        private DDMovimentoPedidoHeader _headerFile = null;
        private DDMovimentoPedidoList _pedidolist = null;
        private DDMovimentoPedidoFooter _footerFile = null;

        /// <summary>
        /// New rows start not deleted, stamped with the current time, and with USR and PC at zero.
        /// </summary>
        public DDProcessamento(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Casts the stored byte to DDBusiness.TipoProcessamento; a value outside that enum prints
        /// as its number.
        /// </summary>
        public string TipoAsStr
        {
            get { return ((DDBusiness.TipoProcessamento)Tipo).ToString(); }
        }

        /// <summary>
        /// Loaded on first get from Sige3AppBase.Database by this row's ID, not from the instance's
        /// own database; a null result is not cached, so each get retries the lookup. Setting it
        /// skips the lookup.
        /// </summary>
        public DDMovimentoPedidoHeader HeaderFile
        {
            get
            {
                if (_headerFile != null)
                    return _headerFile;
                
                _headerFile = DDMovimentoPedidoHeader.GetByProcessamentoID(Sige3AppBase.Database, ID);
                return _headerFile;
            }
            set { _headerFile = value; }
        }

        /// <summary>
        /// Same lazy load as HeaderFile; Processar sets it to the list it just built, so the file
        /// is written from those objects.
        /// </summary>
        public DDMovimentoPedidoList Pedidos
        {
            get
            {
                if (_pedidolist != null) return _pedidolist;

                _pedidolist = DDMovimentoPedidoList.GetByProcessamentoID(Sige3AppBase.Database, ID);
                return _pedidolist;
            }
            set { _pedidolist = value; }
        }

        public DDMovimentoPedidoFooter FooterFile
        {
            get
            {
                if (_footerFile != null) return _footerFile;
                
                _footerFile = DDMovimentoPedidoFooter.GetByProcessamentoID(Sige3AppBase.Database, ID);
                return _footerFile;
            }
            set { _footerFile = value; }
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the cached header, pedido list and footer
        /// with this object.
        /// </summary>
        public DDProcessamento Clone()
        {
            return (DDProcessamento)this.MemberwiseClone();
        }

        #region igual

        /// <summary>
        /// Equality is by ID only; null gives false.
        /// </summary>
        public bool Equals(DDProcessamento exemplo)
        {
            if (exemplo == null)
                return false;

            return (exemplo.ID == ID);
        }

        #endregion igual

        #region Errors

        public enum Errors
        {
            none
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Errors has only none, so every value falls through to the empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch(error)
            {
            }

            return "";
        }

        #endregion Errors

        #region validity

        public Errors Error;

        public override bool NoError { get { return Error == Errors.none; } }
        /// <summary>
        /// Both checks reset Error to none and so always allow the update or delete.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }
        #endregion validity

        #region DBTableBase

        /// <summary>
        /// Returns null when Select finds no row with this ID.
        /// </summary>
        public static DDProcessamento GetByID(Sige3Database db, long ID)
        {
            DDProcessamento x = new DDProcessamento(db);
            if (!x.Select(ID))
                return null;

            return x;
        }

        /// <summary>
        /// Returns Result.NewOk only after the file at caminho is written and the transaction
        /// committed; every other exit rolls back first and returns an error.
        /// </summary>
        public static Result Processar(DDBusiness.TipoProcessamentoCleinte tipo, string caminho)
        {
            DDMovimentoPedido mp;
            DDProcessamento processamento = new DDProcessamento(Sige3AppBase.Database);
            DocumentoList faturas = new DocumentoList(Sige3AppBase.Database);
            DDUtilizadorList clientes = new DDUtilizadorList(Sige3AppBase.Database);

            // Each run type maps to the argument passed to SelectRowByProcessamentoTipo; a tipo
            // outside these three cases selects nothing, and the count check below then returns an
            // error.
            switch (tipo)
            {
                case DDBusiness.TipoProcessamentoCleinte.Ambos:
                    clientes.SelectRowByProcessamentoTipo(0);
                    break;
                case DDBusiness.TipoProcessamentoCleinte.Mensal:
                    clientes.SelectRowByProcessamentoTipo(5);
                    break;
                case DDBusiness.TipoProcessamentoCleinte.Trimestral:
                    clientes.SelectRowByProcessamentoTipo(6);
                    break;
            }

            if (clientes.Count == 0)
                return Result.Error(QuabeLor.Strings.MioResources.NaoExistemClientesProcessar);

            // The transaction opens only after the client check, so the empty-client error above
            // needs no rollback.
            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            try
            {
                processamento.Data = Sige3AppBase.Now;
                processamento.Nome = (MioConv.MonthToStr(Sige3AppBase.Now.Month) + " - " + tipo.ToString());
                processamento.Tipo = (byte)DDBusiness.TipoProcessamento.Envio;
                // The processamento row goes in first because its ID feeds the header reference
                // and links every pedido and the footer.
                if (processamento.Insert() <= 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirProcessamento);
                }

                QuabeLor.Business.DebitosDirectos.ConfigDebitoDirecto config = QuabeLor.Business.DebitosDirectos.ConfigDebitoDirecto.GetDefault();
                if (config == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.Enecessario_configurar_as_defenicoes_de_debito_directo_da_entidade);
                }

                DDMovimentoPedidoHeader headerFile = new DDMovimentoPedidoHeader(Sige3AppBase.Database);
                headerFile.TipoOpe = config.TipoOperacao.ToString("00");
                headerFile.SitCnt = "00";
                headerFile.SitReg = "0";
                headerFile.NIBOrd = config.NIB;
                headerFile.Moeda = DDBusiness.MoedaCodigos.EUR.ToString();
                headerFile.DatPro = Sige3AppBase.Now.ToString("yyyyMMdd");
                // ID 42 becomes "00000000000000000042", twenty characters.
                headerFile.RefOrd = processamento.ID.ToString().PadLeft(20, '0');
                headerFile.refDebitoDirectoProcessamento = processamento.ID;
                if (headerFile.Insert() <= 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirCabecalhoFicheiro);
                }

                DDMovimentoPedidoList pedidoList = new DDMovimentoPedidoList(Sige3AppBase.Database);

                for (int i = 0; i < clientes.Count; i++)
                {
                    QuabeLor.Business.Terceiros.Terceiro tc = QuabeLor.Business.Terceiros.Terceiro.GetByID(clientes[i].refterceiro);
                    // GetSaldo is negated, so only a client whose GetSaldo is above zero passes:
                    // GetSaldo 50 gives saldo -50 and Importancia 50, while 0 or -10 is skipped.
                    // Any exception in this loop lands in the catch below and rolls back.
                    decimal saldo = -tc.GetSaldo();

                    if (saldo >= 0)
                        continue;

                    mp = new DDMovimentoPedido(Sige3AppBase.Database);
                    // The row is inserted by InsertTemp before its fields are set, then written
                    // with Update; RefTransferencia is built from mp.ID after that insert, padded
                    // to 15 digits.
                    mp.InsertTemp();
                    mp.refTerceiro = clientes[i].refterceiro;
                    mp.refDebitoDirectoProcessamento = processamento.ID;
                    mp.TipoOperacao = config.TipoOperacao.ToString("00");
                    mp.SituacaoConta = "00";
                    mp.SituacaoRegisto = "0";
                    mp.NIBDevedor = clientes[i].NIB;
                    mp.Importancia = MioConv.Arredondamento(-saldo, 2);
                    // ADC " 123 " trims to "123", pads to "00000000123" and gains nine zeros,
                    // twenty characters in all when the trimmed ADC is at most eleven long.
                    mp.RefEmpresa = clientes[i].ADC.Trim().PadLeft(11, '0') + "".PadLeft(9, '0');
                    mp.RefTransferencia = mp.ID.ToString().PadLeft(15, '0');
                    mp.deleted = Deleteds.NotDeleted;

                    if (mp.Update() == false)
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirLinhaovimento);
                    }

                    pedidoList.Add(mp);
                }

                // Total in cents: a total of 123.45 gives 12345, so Montan below becomes
                // "0000000012345".
                decimal totalCentimos = MioConv.Arredondamento(pedidoList.GetTotal(), 2) * 100;

                DDMovimentoPedidoFooter footerFile = new DDMovimentoPedidoFooter(Sige3AppBase.Database);
                footerFile.TipoOpe = config.TipoOperacao.ToString("00");
                footerFile.SitReg = "0";
                // TotReg is the plain pedido count, without padding.
                footerFile.TotReg = pedidoList.Count.ToString();
                footerFile.Montan = ((int)totalCentimos).ToString().PadLeft(13, '0');
                footerFile.refDebitoDirectoProcessamento = processamento.ID;
                if (footerFile.Insert() <= 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirTerminacaoFicheiro);
                }

                // Setting the cached parts makes GerarFicheiroMovimentos read these objects
                // instead of querying.
                processamento.HeaderFile = headerFile;
                processamento.FooterFile = footerFile;
                processamento.Pedidos = pedidoList;

                // If no client had a positive balance, pedidoList is empty,
                // GerarFicheiroMovimentos returns false and the whole run rolls back with this
                // error.
                if (processamento.GerarFicheiroMovimentos(caminho) == false)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelGerarFicheiroMovimentos);
                }

                // Commit follows the file write, so a failed write is rolled back together with
                // the rows.
                Sige3AppBase.Database.CommitIfStartedByMe(true);
                return Result.NewOk();

            }
            catch
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return Result.Error(QuabeLor.Strings.MioResources.OcorreuUmErroProcessarDebitoDirecto);
            }
        }

        /// <summary>
        /// Unlike Processar, config is checked and clients are filtered by ClearComSaldo before any
        /// insert, and SEPA.GerarFile builds and writes the file from processamento.ID,
        /// dataprocessamento, config and the filtered clients.
        /// </summary>
        public static Result ProcessarSEPA(DDBusiness.TipoProcessamentoCleinte tipo, string caminho, DateTime dataprocessamento)
        {
            DDProcessamento processamento;
            DocumentoList faturas = new DocumentoList(Sige3AppBase.Database);
            DDUtilizadorList clientes = new DDUtilizadorList(Sige3AppBase.Database);

            switch (tipo)
            {
                case DDBusiness.TipoProcessamentoCleinte.Ambos:
                    clientes.SelectRowByProcessamentoTipo(0);
                    break;
                case DDBusiness.TipoProcessamentoCleinte.Mensal:
                    clientes.SelectRowByProcessamentoTipo(5);
                    break;
                case DDBusiness.TipoProcessamentoCleinte.Trimestral:
                    clientes.SelectRowByProcessamentoTipo(6);
                    break;
            }

            if (clientes.Count == 0)
                return Result.Error(QuabeLor.Strings.MioResources.NaoExistemClientesProcessar);

            MioApplicationBase.Log("clientes: " + clientes.Count);

            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            try
            {
                
                QuabeLor.Business.DebitosDirectos.ConfigDebitoDirecto config = QuabeLor.Business.DebitosDirectos.ConfigDebitoDirecto.GetDefault();
                if (config == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.Enecessario_configurar_as_defenicoes_de_debito_directo_da_entidade);
                }

                // Runs inside the transaction; an empty list after it rolls back with
                // NaoExistemClientesParaProcessar rather than the earlier
                // NaoExistemClientesProcessar.
                clientes.ClearComSaldo();
                if (clientes.Count == 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoExistemClientesParaProcessar);
                }

                processamento = new DDProcessamento(Sige3AppBase.Database);
                processamento.Data = Sige3AppBase.Now;
                // Same name pattern as Processar, but the month text first goes through
                // MioConv.RemoveCaracteres.
                processamento.Nome = (MioConv.RemoveCaracteres(MioConv.MonthToStr(Sige3AppBase.Now.Month)) + " - " + tipo.ToString());
                processamento.Tipo = (byte)DDBusiness.TipoProcessamento.Envio;
                if (processamento.Insert() <= 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelInserirProcessamento);
                }

                MioApplicationBase.Log("clientes com pagamentos: " + clientes.Count);

                SEPA sepa = new SEPA();
                if (!sepa.GerarFile(processamento.ID, dataprocessamento, caminho, config, clientes, processamento.Nome, false))
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result.Error(QuabeLor.Strings.MioResources.NaoFoiPossivelGerarFicheiroMovimentos);
                }
                
                Sige3AppBase.Database.CommitIfStartedByMe(true);
                return Result.NewOk();

            }
            catch
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return Result.Error(QuabeLor.Strings.MioResources.OcorreuUmErroProcessarDebitoDirecto);
            }
        }

        /// <summary>
        /// Splits clientes by presence in usadosDD: novos true keeps those whose refterceiro is
        /// absent from it, false keeps those present. Items are added by reference, not copied.
        /// </summary>
        static DDUtilizadorList GetUtilizadores(bool novos, DDUtilizadorList clientes, QuabeLor.Business.Terceiros.TerceiroList usadosDD)
        {
            DDUtilizadorList result = new DDUtilizadorList(Sige3AppBase.Database);

            foreach (DDUtilizador tc in clientes)
            {
                if (novos)
                {
                    if (usadosDD.IndexOfID(tc.refterceiro) == -1)
                        result.Add(tc);
                }
                else
                {
                    if (usadosDD.IndexOfID(tc.refterceiro) != -1)
                        result.Add(tc);
                }
            }

            return result;
        }

        #endregion DBTableBase

        #region ficheirop

        /// <summary>
        /// Fails without writing when the header or footer is null or there are no pedidos; these
        /// getters query the database unless set first.
        /// </summary>
        public bool GerarFicheiroMovimentos(string caminho)
        {
            if (HeaderFile == null)
                return false;

            if (Pedidos.Count == 0)
                return false;

            if (FooterFile == null)
                return false;

            // Lines run header, each pedido in list order, then footer, each ended with CRLF.
            string data = "";

            data = HeaderFile.ToTextLine() + "\r\n";

            for (int i = 0; i < Pedidos.Count; i++)
            {
                data += Pedidos[i].ToTextLine() + "\r\n";
            }

            data += FooterFile.ToTextLine() + "\r\n";

            try
            {
                // WriteAllText creates or overwrites caminho; any exception it throws becomes
                // false.
                System.IO.File.WriteAllText(caminho, data);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion ficheiro

        /// <summary>
        /// Returns a list bound to this row's database.
        /// </summary>
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new DDMovimentoProcessamentoList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
