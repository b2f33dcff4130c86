/*
 * Keeps one Multibanco processing record and moves its fixed-layout text files between disk and
 * the database. Saving an AEPS record first writes the client header, client lines and trailer to
 * the configured send folder, then calls the base Update; MEPS, AEPE and AEPR save without a file,
 * and any other type is not saved. GetMovimentos, GetErros and GetRegeicaos decide from the last
 * stored header and the file identifier whether an incoming file is new. They parse it line by
 * line, by first character, into rows tied to this record's ID, then delete the file, or move a
 * refused file to the wrong-reception folder. ProcessaMovimentos then matches each imported
 * movement's payment reference and either loads a user's account or issues receipts and credit
 * notes for a third party, inside one transaction. The header, list and trailer properties load
 * lazily by ID and are also set while parsing, and that shared cache links importing to
 * processing.
 */
using System;
using QuabeLor.Sige3;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Multibanco.Enums;
using System.IO;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Terceiros;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Multibanco
{
    public class MBProcessamento : tblMBProcessamento
    {
        #region Campos Privados

        /// <summary>
        /// Cached children of this record, one header/list/trailer set per file kind. Each field
        /// stays null until its property is first read or set, and is then reused rather than
        /// reloaded.
        /// </summary>
        private MBClienteHeader _ClienteHeader = null;
        private MBClienteList _Cliente = null;
        private MBClienteTrailer _ClienteTrailer = null;

        private MBMovimentoHeader _MovimentoHeader = null;
        private MBMovimentoList _Movimento = null;
        private MBMovimentoTrailer _MovimentoTrailer = null;

        private MBErroHeader _ErroHeader = null;
        private MBErroList _Erro = null;
        private MBErroTrailer _ErroTrailer = null;

        private MBRejeicaoHeader _RejeicaoHeader = null;
        private MBRejeicaoList _Rejeicao = null;
        private MBRejeicaoTrailer _RejeicaoTrailer = null;

        #endregion

        #region Precriação

        /// <summary>
        /// Sets defaults for a new record: not deleted, update time now, user and PC both zero.
        /// Nothing is read here; GetByID loads a stored record through Select.
        /// </summary>
        public MBProcessamento(Sige3Database db) : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Enum view of the stored type. It and TipoProcessamentoAsInt read and write the same base
        /// integer, so a value with no TipoFicheirosMB member still comes back cast, and
        /// GenerateFile then treats it as unknown.
        /// </summary>
        public TipoFicheirosMB TipoProcessamento
        {
            get { return (TipoFicheirosMB)base.TipoProcessamento; }

            set { base.TipoProcessamento = (int)value; }
        }

        public int TipoProcessamentoAsInt
        {
            get { return base.TipoProcessamento; }

            set { base.TipoProcessamento = value; }
        }

        /// <summary>
        /// Every lazy getter below looks up its rows by this value, so it must be set before any of
        /// them is first read.
        /// </summary>
        public long ID { get { return base.ID; } set { base.ID = value; } }

        /// <summary>
        /// Loaded by this record's ID on first read. If the lookup returns null, nothing is cached
        /// and the lookup runs again on the next read; the setter replaces the cached value.
        /// </summary>
        public MBClienteHeader MBClienteHeader
        {
            get
            {
                if (null == _ClienteHeader)
                    _ClienteHeader = MBClienteHeader.GetByProcessamentoID(this.Database, this.ID);

                return _ClienteHeader;
            }
            set { _ClienteHeader = value; }
        }

        /// <summary>
        /// Client lines for this record, loaded once by ID. With no setter, the list can only be
        /// changed through the instance returned here.
        /// </summary>
        public MBClienteList MBClientes
        {
            get
            {
                if (null == _Cliente)
                    _Cliente = MBClienteList.GetByProcessamentoID(this.Database, this.ID);

                return _Cliente;
            }
        }

        public MBClienteTrailer MBClienteTrailer
        {
            get
            {
                if (null == _ClienteTrailer)
                    _ClienteTrailer = MBClienteTrailer.GetByProcessamentoID(this.Database, this.ID);

                return _ClienteTrailer;
            }
            set { _ClienteTrailer = value; }
        }

        public MBMovimentoHeader MBMovimentoHeader
        {
            get
            {
                if (null == _MovimentoHeader)
                    _MovimentoHeader = MBMovimentoHeader.GetByProcessamentoID(this.Database, this.ID);

                return _MovimentoHeader;
            }
            set { _MovimentoHeader = value; }
        }


        /// <summary>
        /// On first read this loads the movements already stored for this ID. Movements parsed by
        /// GetFileMovimentos are appended after those, so the trailer count check there counts
        /// both.
        /// </summary>
        public MBMovimentoList MBMovimentos
        {
            get
            {
                if (null == _Movimento)
                {
                    _Movimento = MBMovimentoList.GetByProcessamentoID(this.Database, this.ID);
                }
                return _Movimento;
            }
            set { _Movimento = value; }
        }

        public MBMovimentoTrailer MBMovimentoTrailer
        {
            get
            {
                if (null == _MovimentoTrailer)
                    _MovimentoTrailer = MBMovimentoTrailer.GetByProcessamentoID(this.Database, this.ID);

                return _MovimentoTrailer;
            }
            set { _MovimentoTrailer = value; }
        }

        public MBErroHeader MBErroHeader
        {
            get
            {
                if (null == _ErroHeader)
                    _ErroHeader = MBErroHeader.GetByProcessamentoID(this.Database, this.ID);

                return _ErroHeader;
            }
            set { _ErroHeader = value; }
        }


        /// <summary>
        /// Same lazy pattern as MBMovimentos: parsed error lines are appended to any rows already
        /// stored under this ID.
        /// </summary>
        public MBErroList MBErros
        {
            get
            {
                if (null == _Erro)
                {
                    _Erro = MBErroList.GetByProcessamentoID(this.Database, this.ID);
                }
                return _Erro;
            }
            set { _Erro = value; }
        }

        public MBErroTrailer MBErroTrailer
        {
            get
            {
                if (null == _ErroTrailer)
                    _ErroTrailer = MBErroTrailer.GetByProcessamentoID(this.Database, this.ID);

                return _ErroTrailer;
            }
            set { _ErroTrailer = value; }
        }

        public MBRejeicaoHeader MBRejeicaoHeader
        {
            get
            {
                if (null == _RejeicaoHeader)
                    _RejeicaoHeader = MBRejeicaoHeader.GetByProcessamentoID(this.Database, this.ID);

                return _RejeicaoHeader;
            }
            set { _RejeicaoHeader = value; }
        }


        /// <summary>
        /// Same lazy pattern for rejection lines: stored rows first, parsed ones appended.
        /// </summary>
        public MBRejeicaoList MBRejeicaos
        {
            get
            {
                if (null == _Rejeicao)
                {
                    _Rejeicao = MBRejeicaoList.GetByProcessamentoID(this.Database, this.ID);
                }
                return _Rejeicao;
            }
            set { _Rejeicao = value; }
        }

        public MBRejeicaoTrailer MBRejeicaoTrailer
        {
            get
            {
                if (null == _RejeicaoTrailer)
                    _RejeicaoTrailer = MBRejeicaoTrailer.GetByProcessamentoID(this.Database, this.ID);

                return _RejeicaoTrailer;
            }
            set { _RejeicaoTrailer = value; }
        }

        #endregion

        #region Error

        /// <summary>
        /// Only none is defined, so Error never holds another value, ErrorMsg yields an empty
        /// string and NoError stays true.
        /// </summary>
        public enum Errors : int
        {
            none = 0
        }

        public Errors Error = Errors.none;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Shallow copy via MemberwiseClone. The clone shares the cached header, list and trailer
        /// objects with the original, so changes made to a list through either one show in both.
        /// </summary>
        public MBProcessamento Clone()
        {
            return (MBProcessamento)this.MemberwiseClone();
        }

        /// <summary>
        /// Identity is the ID alone; null gives false, and no other field is compared.
        /// </summary>
        public bool Equals(MBProcessamento item)
        {
            if (null == item)
                return false;
            return item.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return this.ErrorMsg(Error);
        }
        /// <summary>
        /// Both the none case and the default case return an empty string, so every Errors value
        /// maps to an empty message.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            Errors err = error;
            string srt = "";
            switch (err)
            {
                case Errors.none:
                    srt = "";
                    break;
                default:
                    srt = "";
                    break;
            }
            return srt;
        }

        public override bool NoError
        {
            get { return (this.Error == Errors.none); }
        }

        /// <summary>
        /// Resets Error and returns NoError, so with only none defined this returns true; CanDelete
        /// below behaves the same way.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            return this.NoError;
        }

        public override bool CanDelete()
        {
            this.Error = Errors.none;

            return this.NoError;
        }

        /// <summary>
        /// The file is written before the row is saved. When GenerateFile returns false, for an
        /// unknown type or a failed AEPS write, base.Update is skipped and false is returned. A
        /// file that has already been written stays on disk if base.Update then fails.
        /// </summary>
        public override bool Update()
        {
            if (this.GenerateFile())
                return base.Update();
            else
                return false;
        }

        /// <summary>
        /// Returns null when Select finds no row for ID; otherwise returns the loaded record.
        /// </summary>
        public static MBProcessamento GetByID(Sige3Database db, long ID)
        {
            MBProcessamento item = new MBProcessamento(db);
            if (!item.Select(ID))
                return null;
            return item;
        }
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Only AEPS produces a file. The three other listed types return true so that Update
        /// proceeds, and any other value returns false and blocks the save.
        /// </summary>
        private bool GenerateFile()
        {
            switch (this.TipoProcessamento)
            {
                case TipoFicheirosMB.MEPS:
                    return true;
                case TipoFicheirosMB.AEPS:
                    return this.GeraFileCliente();
                case TipoFicheirosMB.AEPE:
                    return true;
                case TipoFicheirosMB.AEPR:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds the whole file in memory: one CRLF-terminated line for the header, one for each
        /// client in list order, and one for the trailer. These reads trigger the lazy loads, so
        /// the header, clients and trailer must be stored under this ID or set beforehand. A null
        /// header or trailer throws here, before the try, and the exception reaches the caller.
        /// </summary>
        private bool GeraFileCliente()
        {
            string texto = "";

            texto = this.MBClienteHeader.ToTextLine() + "\r\n";

            for (int i = 0; i < this.MBClientes.Count; i++)
            {
                texto += this.MBClientes[i].ToTextLine() + "\r\n";
            }

            texto += this.MBClienteTrailer.ToTextLine() + "\r\n";

            try
            {
                // A path without a trailing backslash gets one so that the file name can be
                // appended. An empty configured path makes Substring throw, and the catch turns
                // that into false.
                string caminho = MioApplication.SIGE.Params.Multibanco.CaminhoTransferenciasEnvio;

                if (caminho.Substring(caminho.Length - 1, 1) != @"\")
                    caminho += @"\";

                // The file is named with the header's IDFicheiroStr, a dot and its TipoFicheiro.
                // WriteAllText replaces an existing file of that name. The copy step is in the
                // same try, so an exception from it also yields false even though the file has
                // been written.
                File.WriteAllText(caminho + this.MBClienteHeader.IDFicheiroStr +"."+ this.MBClienteHeader.TipoFicheiro, texto);
                this.CopiarFicheiros(caminho + this.MBClienteHeader.IDFicheiroStr + "." + this.MBClienteHeader.TipoFicheiro);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Puts a second copy of the written file in the copies folder when that folder exists. The
        /// trailing-backslash check runs outside this method's try, so an empty configured path
        /// throws out to GeraFileCliente. File.Copy does not overwrite, so a name already present
        /// in the copies folder is skipped silently.
        /// </summary>
        private void CopiarFicheiros(string ficheiro)
        {
            string caminho = MioApplication.SIGE.Params.Multibanco.CaminhoCopiasFicheirosTransferencia;

            if (caminho.Substring(caminho.Length - 1, 1) != @"\")
                caminho += @"\";

            if (Directory.Exists(MioApplication.SIGE.Params.Multibanco.CaminhoCopiasFicheirosTransferencia))
            {
                try
                {
                    File.Copy(ficheiro, caminho + GetFicheiro(ficheiro));
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Returns the text after the last backslash; for example "dir\sub\name.ext" gives
        /// "name.ext". A path that ends in a backslash, or has none at all, gives an empty string.
        /// </summary>
        private string GetFicheiro(string ficheiro)
        {
            for (int i = ficheiro.Length - 1; i >= 0; i--)
            {
                if (ficheiro.Substring(i, 1) == @"\")
                {
                    if ((i + 1) < ficheiro.Length)
                        return ficheiro.Substring(i + 1);
                    else
                        return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Turns the outcome of File.Delete into a result: OK, or ErroApagarFicheiro on any
        /// exception. The import methods return this as their final result, so a file that was
        /// parsed and saved can still report failure here.
        /// </summary>
        private MBProcessamentoResults DeleteFile(string caminho)
        {
            try
            {
                File.Delete(caminho);
                return new MBProcessamentoResults(MBResults.OK);
            }
            catch
            {
                return new MBProcessamentoResults(MBResults.ErroApagarFicheiro);
            }
        }

        /// <summary>
        /// Copies a refused file into the wrong-reception folder under its own name. Returns false
        /// on any exception, including a file of that name already being there, since File.Copy
        /// does not overwrite. Callers delete the original only on true.
        /// </summary>
        private bool CopyFile(string caminho)
        {
            try
            {
                string destino = MioApplication.SIGE.Params.Multibanco.CaminhoTransferenciasRecepcaoErrada;

                if (destino.Substring(destino.Length - 1, 1) != @"\")
                    destino += @"\";

                File.Copy(caminho, destino + GetFicheiro(caminho));
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region Movimentos

        /// <summary>
        /// Imports a movements file only when it continues the sequence of the last stored header.
        /// With no stored header, the file is imported unconditionally. After a successful import
        /// the source file is deleted, and the result of that delete is what gets returned.
        /// </summary>
        public MBProcessamentoResults GetMovimentos(string caminho)
        {
            string fileBD = "";
            string fileNew = "";

            // SelectLastReceived is given the current time, and only the first header in its
            // result is used.
            MBMovimentoHeaderList headList = new MBMovimentoHeaderList(Sige3AppBase.Database);
            headList.SelectLastReceived(Sige3AppBase.Now);

            // The key is the header date as yyyyMMdd followed by its sequence digit. A stored
            // sequence of 2 gives the eight date digits then "2". The tests below split this back
            // into date (all but the last character) and sequence (the last character).
            if (headList.Count > 0)
                fileBD = headList[0].FicheiroData.ToString("yyyyMMdd") + headList[0].FicheiroSequencia.ToString("0");

            if (fileBD == "")
            {
                MBProcessamentoResults mbResult = this.GetFileMovimentos(caminho);

                if (mbResult.IsOK)
                {
                    return DeleteFile(caminho);
                }
                else
                    return mbResult;
            }
            else
            {
                fileNew = MBformats.GetDate(caminho);

                // Same-day continuation: the file ID must be unknown, the file date must equal the
                // stored date and the serial must exceed the stored one. With a stored sequence of
                // 2, serial 3 and above pass; serials 1 and 2 fail the next test too, because the
                // dates are equal, so the file is moved aside.
                if (VerificaFicheiroMovimentos(caminho) && fileNew == fileBD.Substring(0, fileBD.Length - 1) && MBformats.GetSerial(caminho) > MioConv.ToInt(fileBD.Substring(fileBD.Length - 1, 1)))
                {
                    MBProcessamentoResults mbResult = this.GetFileMovimentos(caminho);

                    if (mbResult.IsOK)
                    {
                        return DeleteFile(caminho);
                    }
                    else
                        return mbResult;
                }
                else if (VerificaFicheiroMovimentos(caminho) && fileNew.Length == 8 && new DateTime(MioConv.ToInt(fileNew.Substring(0, 4)), MioConv.ToInt(fileNew.Substring(4, 2)), MioConv.ToInt(fileNew.Substring(6, 2))) > new DateTime(MioConv.ToInt(fileBD.Substring(0, 4)), MioConv.ToInt(fileBD.Substring(4, 2)), MioConv.ToInt(fileBD.Substring(6, 2))))
                {
                    // Reached when the file ID is unknown and its eight-character date is later
                    // than the stored date. Only serial 1 is imported. Any other serial skips this
                    // block and reaches the generic error below, with the file neither copied nor
                    // deleted.
                    if (MBformats.GetSerial(caminho) == 1)
                    {
                        MBProcessamentoResults mbResult = this.GetFileMovimentos(caminho);

                        if (mbResult.IsOK)
                        {
                            return DeleteFile(caminho);
                        }
                        else
                            return mbResult;
                    }
                }
                else
                {
                    // Every other case is moved aside: an already imported file ID, an earlier
                    // date, or a serial that does not increase. The file is copied to the
                    // wrong-reception folder, deleted only if the copy worked, and reported as an
                    // invalid sequence.
                    if (this.CopyFile(caminho))
                    {
                        this.DeleteFile(caminho);
                    }
                    return MBProcessamentoResults.Erro("Erro do ficheiro de movimentos: sequencia inválida");
                }
            }
            // Reached only from the new-day branch, when the serial is not 1.
            return MBProcessamentoResults.Erro("Erro genérico do ficheiro de movimentos");
        }

        /// <summary>
        /// Reads until the first empty line or end of file, so anything after a blank line is
        /// ignored. The first character picks the kind: '0' header, '1' or '2' movement, '9'
        /// trailer; other lines are skipped. Header and trailer rows are saved as soon as they
        /// parse, while movements are only collected. Any exception becomes an error result
        /// carrying its message, including a trailer that neither the file nor the database
        /// supplies.
        /// </summary>
        private MBProcessamentoResults GetFileMovimentos(string f)
        {
            string line = "";

            try
            {
                using (TextReader file = new StreamReader(f))
                {
                    do
                    {
                        line = file.ReadLine();

                        if (!string.IsNullOrEmpty(line))
                        {
                            if (line[0] == '0')
                            {
                                // A second '0' line replaces the cached header, although
                                // SetMovimentoHeader has already saved both parsed rows.
                                this.MBMovimentoHeader = this.SetMovimentoHeader(line);
                                if (null == this.MBMovimentoHeader)
                                    return MBProcessamentoResults.Erro("Erro do ficheiro de movimentos : Header ");
                            }
                            else if (line[0] == '1' || line[0] == '2')
                            {
                                MBMovimento mov;

                                mov = this.SetMovimento(line);
                                if (null == mov)
                                    return MBProcessamentoResults.Erro("Erro do ficheiro de movimentos : Movimento ");
                                MBMovimentos.Add(mov);
                            }
                            else if (line[0] == '9')
                            {
                                this.MBMovimentoTrailer = this.SetMovimentoTrailer(line);
                                if (null == this.MBMovimentoTrailer)
                                    return MBProcessamentoResults.Erro("Erro do ficheiro de movimentos : Trailer ");
                            }
                        }

                    } while (!string.IsNullOrEmpty(line));
                }

                // The trailer's record count must equal the number of movements held, stored ones
                // included. Update is called on the movements only after this check passes.
                if (this.MBMovimentoTrailer.NumeroRegistos != this.MBMovimentos.Count)
                    return MBProcessamentoResults.Erro("Erro do ficheiro de movimentos: Numero de registos inválido");

                for (int i = 0; i < this.MBMovimentos.Count; i++)
                {
                    this.MBMovimentos[i].Update();
                }

                return new MBProcessamentoResults(MBResults.OK);
            }
            catch (Exception ex)
            {
                return MBProcessamentoResults.Erro("Erro do ficheiro de movimentos: " + ex.Message);
            }
        }

        /// <summary>
        /// Creates the row with InsertTemp and keeps it marked deleted while FromTextLine parses
        /// the line; only a successful parse sets it back to not deleted. The row is not written
        /// here: GetFileMovimentos calls Update once the counts match. A parse failure returns
        /// null, and the caller then abandons the whole file.
        /// </summary>
        private MBMovimento SetMovimento(string linha)
        {
            MBMovimento item = new MBMovimento(Sige3AppBase.Database);

            item.InsertTemp();
            item.deleted = Deleteds.Deleted;
            item.refMBProcessamento = this.ID;
            if (item.FromTextLine(linha))
            {
                item.deleted = Deleteds.NotDeleted;
                return item;
            }
            else
                return null;
        }

        /// <summary>
        /// Unlike a movement line, the trailer is marked not deleted at once and saved by Update as
        /// soon as it parses, before the record count is checked. SetMovimentoHeader below does the
        /// same for the header.
        /// </summary>
        private MBMovimentoTrailer SetMovimentoTrailer(string linha)
        {
            MBMovimentoTrailer item = new MBMovimentoTrailer(Sige3AppBase.Database);

            item.InsertTemp();
            item.deleted = Deleteds.NotDeleted;
            item.refMBProcessamento = this.ID;
            if (item.FromTextLine(linha))
            {
                item.Update();
                return item;
            }
            else
                return null;
        }

        private MBMovimentoHeader SetMovimentoHeader(string linha)
        {
            MBMovimentoHeader item = new MBMovimentoHeader(Sige3AppBase.Database);

            item.InsertTemp();
            item.deleted = Deleteds.NotDeleted;
            item.refMBProcessamento = this.ID;
            if (item.FromTextLine(linha))
            {
                item.Update();
                return item;
            }
            else
                return null;
        }

        #endregion

        #region Verifica nova Sequencia

        /// <summary>
        /// True when no stored movement header carries this file's identifier, meaning the file has
        /// not been imported before.
        /// </summary>
        private bool VerificaFicheiroMovimentos(string caminho)
        {
            MBMovimentoHeaderList headList = new MBMovimentoHeaderList(Sige3AppBase.Database);
            headList.SelectByIDFicheiro(MBformats.GetIDFicheiro(caminho));

            if (headList.Count == 0)
                return true;
            else
                return false;
        }

        #endregion

        #region Erros

        /// <summary>
        /// Imports an error file when no header exists yet or when its file identifier is new; date
        /// and serial are not compared. A refused file is moved to the wrong-reception folder. A
        /// parse error, a count mismatch and a refused file all return FicheiroErrosComErros, while
        /// success returns the result of deleting the source file.
        /// </summary>
        public MBProcessamentoResults GetErros(string caminho)
        {
            string fileBD = "";
            string fileNew = "";

            MBErroHeaderList headList = new MBErroHeaderList(Sige3AppBase.Database);
            headList.SelectLastReceived(Sige3AppBase.Now);

            if(headList.Count > 0)
                fileBD = headList[0].FicheiroData.ToString("yyyyMMdd") + headList[0].FicheiroSequencia.ToString("0");
            

            if (fileBD == "")
            {
                if (this.GetFileErros(caminho))
                {
                    return this.DeleteFile(caminho);
                }
            }
            else
            {
                fileNew = MBformats.GetDate(caminho);

                if (VerificaFicheiroErros(caminho))
                {
                    if (this.GetFileErros(caminho))
                    {
                        return this.DeleteFile(caminho);
                    }
                }
                else
                {
                    if (this.CopyFile(caminho))
                    {
                        this.DeleteFile(caminho);
                    }
                    return new MBProcessamentoResults(MBResults.FicheiroErrosComErros);
                }
            }
            return new MBProcessamentoResults(MBResults.FicheiroErrosComErros);
        }

        /// <summary>
        /// True when no stored error header carries this file's identifier.
        /// </summary>
        private bool VerificaFicheiroErros(string caminho)
        {
            MBErroHeaderList auxHeadList = new MBErroHeaderList(Sige3AppBase.Database);
            auxHeadList.SelectByIDFicheiro(MBformats.GetIDFicheiro(caminho));

            if (auxHeadList.Count == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same reading loop as GetFileMovimentos, but every failure returns false with no message,
        /// and exceptions are swallowed. Header and trailer are saved as they parse; error lines
        /// are updated only after the trailer count matches MBErros, stored rows included.
        /// </summary>
        private bool GetFileErros(string f)
        {
            string line = "";

            try
            {
                using (TextReader file = new StreamReader(f))
                {
                    do
                    {
                        line = file.ReadLine();

                        if (!string.IsNullOrEmpty(line))
                        {
                            if (line[0] == '0')
                            {
                                this.MBErroHeader = this.SetErroHeader(line);
                                if (null == this.MBErroHeader)
                                    return false;
                            }
                            else if (line[0] == '1' || line[0] == '2')
                            {
                                MBErro err;

                                err = this.SetErro(line);
                                if (null == err)
                                    return false;
                                this.MBErros.Add(err);
                            }
                            else if (line[0] == '9')
                            {
                                this.MBErroTrailer = this.SetErroTrailer(line);
                                if (null == this.MBErroTrailer)
                                    return false;
                            }
                        }

                    } while (!string.IsNullOrEmpty(line));
                }

                // A count that does not match leaves no header behind, so the file's identifier is
                // not taken as imported and the corrected file is read on a later run.
                if (this.MBErroTrailer.NumeroRegistos != this.MBErros.Count)
                {
                    this.MBErroHeader.DeleteRow();
                    return false;
                }

                for (int i = 0; i < this.MBErros.Count; i++)
                {
                    this.MBErros[i].Update();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same temporary-row pattern as SetMovimento: marked deleted during FromTextLine, restored
        /// on success, and written later by GetFileErros after the count check.
        /// </summary>
        private MBErro SetErro(string linha)
        {
            MBErro item = new MBErro(Sige3AppBase.Database);

            item.InsertTemp();
            item.deleted = Deleteds.Deleted;
            item.refMBProcessamento = this.ID;
            if (item.FromTextLine(linha))
            {
                item.deleted = Deleteds.NotDeleted;
                return item;
            }
            else
                return null;
        }

        /// <summary>
        /// Saved immediately on a successful parse, before the count check. SetErroHeader follows
        /// the same pattern, and its row is the one removed when the counts differ.
        /// </summary>
        private MBErroTrailer SetErroTrailer(string linha)
        {
            MBErroTrailer item = new MBErroTrailer(Sige3AppBase.Database);

            item.InsertTemp();
            item.deleted = Deleteds.NotDeleted;
            item.refMBProcessamento = this.ID;
            if (item.FromTextLine(linha))
            {
                item.Update();
                return item;
            }
            else
                return null;
        }

        private MBErroHeader SetErroHeader(string linha)
        {
            MBErroHeader item = new MBErroHeader(Sige3AppBase.Database);

            item.InsertTemp();
            item.deleted = Deleteds.NotDeleted;
            item.refMBProcessamento = this.ID;
            if (item.FromTextLine(linha))
            {
                item.Update();
                return item;
            }
            else
                return null;
        }

        #endregion

        #region Rejeições

        /// <summary>
        /// Same flow as GetErros, for rejection files. It returns FicheiroRejeicaoComErros on any
        /// failure or refusal, and the delete result on success.
        /// </summary>
        public MBProcessamentoResults GetRegeicaos(string caminho)
        {
            string fileBD = "";
            string fileNew = "";

            MBRejeicaoHeaderList headList = new MBRejeicaoHeaderList(Sige3AppBase.Database);
            headList.SelectLastReceived(Sige3AppBase.Now);

            if(headList.Count > 0)
                fileBD = headList[0].FicheiroData.ToString("yyyyMMdd") + headList[0].FicheiroSequencia.ToString("0");
            

            if (fileBD == "")
            {
                if (this.GetFileRejeicaos(caminho))
                {
                    return this.DeleteFile(caminho);
                }
            }
            else
            {
                fileNew = MBformats.GetDate(caminho);

                if (VerificaFicheiroRejeicaos(caminho))
                {
                    if (this.GetFileRejeicaos(caminho))
                    {
                        return this.DeleteFile(caminho);
                    }
                }
                else
                {
                    if (this.CopyFile(caminho))
                    {
                        this.DeleteFile(caminho);
                    }
                    return new MBProcessamentoResults(MBResults.FicheiroRejeicaoComErros);
                }
            }
            return new MBProcessamentoResults(MBResults.FicheiroRejeicaoComErros);
        }

        /// <summary>
        /// True when no stored rejection header carries this file's identifier.
        /// </summary>
        private bool VerificaFicheiroRejeicaos(string caminho)
        {
            MBRejeicaoHeaderList auxHeadList = new MBRejeicaoHeaderList(Sige3AppBase.Database);
            auxHeadList.SelectByIDFicheiro(MBformats.GetIDFicheiro(caminho));

            if (auxHeadList.Count == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same loop as GetFileErros, for rejection lines, stopping at the first empty line.
        /// Returns false on a parse failure, a count mismatch or an exception.
        /// </summary>
        private bool GetFileRejeicaos(string f)
        {
            string line = "";

            try
            {
                using (TextReader file = new StreamReader(f))
                {
                    do
                    {
                        line = file.ReadLine();

                        if (!string.IsNullOrEmpty(line))
                        {
                            if (line[0] == '0')
                            {
                                this.MBRejeicaoHeader = this.SetRejeicaoHeader(line);
                                if (null == this.MBRejeicaoHeader)
                                    return false;
                            }
                            else if (line[0] == '1' || line[0] == '2')
                            {
                                MBRejeicao err;

                                err = this.SetRejeicao(line);
                                if (null == err)
                                    return false;
                                this.MBRejeicaos.Add(err);
                            }
                            else if (line[0] == '9')
                            {
                                this.MBRejeicaoTrailer = this.SetRejeicaoTrailer(line);
                                if (null == this.MBRejeicaoTrailer)
                                    return false;
                            }
                        }

                    } while (!string.IsNullOrEmpty(line));
                }

                // A count that does not match leaves no header behind, so the file's identifier is
                // not taken as imported and the corrected file is read on a later run.
                if (this.MBRejeicaoTrailer.NumeroRegistos != this.MBRejeicaos.Count)
                {
                    this.MBRejeicaoHeader.DeleteRow();
                    return false;
                }

                for (int i = 0; i < this.MBRejeicaos.Count; i++)
                {
                    this.MBRejeicaos[i].Update();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Temporary row marked deleted until FromTextLine succeeds; GetFileRejeicaos writes it
        /// after the count check.
        /// </summary>
        private MBRejeicao SetRejeicao(string linha)
        {
            MBRejeicao item = new MBRejeicao(Sige3AppBase.Database);

            item.InsertTemp();
            item.deleted = Deleteds.Deleted;
            item.refMBProcessamento = this.ID;
            if (item.FromTextLine(linha))
            {
                item.deleted = Deleteds.NotDeleted;
                return item;
            }
            else
                return null;
        }

        /// <summary>
        /// The trailer here and the header below are written at once on a successful parse.
        /// </summary>
        private MBRejeicaoTrailer SetRejeicaoTrailer(string linha)
        {
            MBRejeicaoTrailer item = new MBRejeicaoTrailer(Sige3AppBase.Database);

            item.InsertTemp();
            item.deleted = Deleteds.NotDeleted;
            item.refMBProcessamento = this.ID;
            if (item.FromTextLine(linha))
            {
                item.Update();
                return item;
            }
            else
                return null;
        }

        private MBRejeicaoHeader SetRejeicaoHeader(string linha)
        {
            MBRejeicaoHeader item = new MBRejeicaoHeader(Sige3AppBase.Database);

            item.InsertTemp();
            item.deleted = Deleteds.NotDeleted;
            item.refMBProcessamento = this.ID;
            if (item.FromTextLine(linha))
            {
                item.Update();
                return item;
            }
            else
                return null;
        }

        #endregion

        #region Processar

        /// <summary>
        /// Posts every movement in MBMovimentos, loading them by this ID if they have not been read
        /// yet. TransStart goes to the start, commit and rollback calls, while the helpers receive
        /// false. A reference without exactly one match, or a match with neither a user nor a third
        /// party, is logged as an MBMovimentoErro row, and processing continues with the next
        /// movement.
        /// </summary>
        public MBProcessamentoResults ProcessaMovimentos(bool TransStart)
        {
            MBMovimentoErro erro;
            MBMovimentoHeaderList headerList = new MBMovimentoHeaderList(Sige3AppBase.Database);
            MBReferenciaList refs;

            try
            {
                Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);

                foreach (MBMovimento mov in this.MBMovimentos)
                {
                    if (headerList == null)
                    {
                        if (mov.Header != null)
                            headerList.Add(mov.Header);
                    }
                    else if (headerList.IndexOfProcessamento(mov.refMBProcessamento) == -1)
                    {
                        if (mov.Header != null)
                            headerList.Add(mov.Header);
                    }

                    // headerList gains each processing record's header once, from the first
                    // movement that points to it and has one. A false result here rolls back
                    // everything done so far in this run and stops.
                    if (headerList.VerificaDestino(mov.refMBProcessamento))
                    {
                        refs = new MBReferenciaList(Sige3AppBase.Database);
                        refs.SelectByReferencia(mov.ReferenciaPagamento);

                        // Zero or several matches both lead to the error row below, which holds
                        // the reference and the SemReferenciaParaUtilizadorCliente text.
                        if (refs.Count == 1)
                        {
                            // A user takes priority over a third party. A user without a Conta is
                            // passed over with no error row and no document.
                            if (refs[0].Utilizador != null)
                            {
                                if (refs[0].Utilizador.Conta != null)
                                {
                                    this.CarregaConta(false, refs[0].Utilizador, mov);
                                    refs[0].Utilizador.UpdateReferencia();
                                }
                            }
                            else if (refs[0].Terceiro != null)
                            {
                                this.EmiteRecibo(false, refs[0].Terceiro, mov);
                            }
                            else
                            {
                                erro = new MBMovimentoErro(Sige3AppBase.Database);
                                erro.InsertTemp();
                                erro.refMBMovimentoID = mov.ID;
                                erro.deleted = Deleteds.NotDeleted;
                                erro.Obs = mov.ReferenciaPagamento + " " + Strings.MioResources.SemReferenciaParaUtilizadorCliente;
                                erro.Update();
                            }
                        }
                        else
                        {
                            erro = new MBMovimentoErro(Sige3AppBase.Database);
                            erro.InsertTemp();
                            erro.refMBMovimentoID = mov.ID;
                            erro.deleted = Deleteds.NotDeleted;
                            erro.Obs = mov.ReferenciaPagamento + " " + Strings.MioResources.SemReferenciaParaUtilizadorCliente;
                            erro.Update();
                        }
                    }
                    else
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return MBProcessamentoResults.Erro("Processar Movimentos: " + Strings.MioResources.AInstituicaoDestinoNaoConfigurada);
                    }
                }

                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return new MBProcessamentoResults(MBResults.OK);
            }
            catch(Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return MBProcessamentoResults.Erro("Processar Movimentos: " + ex.ToString());
            }
        }

        /// <summary>
        /// Settles a third party's payment. The receipt and credit-note series must both be
        /// configured; otherwise only an error row is written. With no open documents, a positive
        /// amount becomes a single credit note. Otherwise one receipt applies the amount to the
        /// open documents in list order, and any amount left after that becomes a credit note.
        /// </summary>
        private void EmiteRecibo(bool TransStart, Terceiro t, MBMovimento m)
        {
            bool flgExisteRecibo = false;
            decimal porPagar;
            decimal valorCredito = m.MontantePago;
            Documento recibo;

            TipoDocumentoSerie serieRecibo = MioApplication.SIGE.Params.Multibanco.SerieReciboMB;
            TipoDocumentoSerie serieNotaCredito = MioApplication.SIGE.Params.Multibanco.SerieNotaCreditoMB;

            if (serieRecibo == null || serieNotaCredito == null)
            {
                MBMovimentoErro erro = new MBMovimentoErro(Sige3AppBase.Database);
                erro.InsertTemp();
                erro.refMBMovimentoID = m.ID;
                erro.deleted = Deleteds.NotDeleted;
                erro.Obs = Strings.MioResources.NaoExistemSeriesDocumentosConfiguradas;
                erro.Update();
            }
            else
            {
                DocumentoList documentos = new DocumentoList(Sige3AppBase.Database);
                documentos.SelectAbertosByTerceiro(t);


                if (documentos.Count == 0)
                {
                    if (valorCredito > 0)
                    {
                        recibo = new Documento(Sige3AppBase.Database);
                        recibo.FillTerceiro(serieNotaCredito, Sige3AppBase.Now, t);

                        recibo.Linhas.AddValor(Strings.MioResources.PagamentoMB + " - " + m.IdentificacaoTransaccao.ToString(), valorCredito);
                        recibo.InsertAndIntegrate(TransStart);

                    }
                }
                else
                {
                    recibo = new Documento(Sige3AppBase.Database);
                    recibo.FillTerceiro(serieRecibo, Sige3AppBase.Now, t);

                    for (int i = 0; i < documentos.Count; i++)
                    {
                        if (valorCredito <= 0)
                        {
                            break;
                        }
                        // Worked example: paying 100 against documents owing 60 and 70 gives
                        // receipt lines of 60 and 40, and the credit goes from 40 to -30, so no
                        // credit note follows. Paying 100 against one document owing 30 gives a
                        // line of 30, and the remaining 70 becomes a credit note.
                        porPagar = documentos[i].GetPorPagar();

                        // Documents with nothing owed add no line, so a receipt that meets only
                        // such documents is not integrated.
                        if (porPagar != 0.0m)
                        {
                            flgExisteRecibo = true;

                            if (porPagar <= valorCredito)
                                recibo.Linhas.AddRecibo(documentos[i], porPagar);
                            else
                                recibo.Linhas.AddRecibo(documentos[i], valorCredito);

                            // The full owed amount is subtracted even when only part of it was
                            // paid, so the credit can go negative; that ends the loop and rules
                            // out a credit note.
                            valorCredito -= porPagar;
                        }
                    }

                    if (flgExisteRecibo)
                    {
                        recibo.InsertAndIntegrate(TransStart);
                    }

                    if (valorCredito > 0)
                    {
                        recibo = new Documento(Sige3AppBase.Database);
                        recibo.FillTerceiro(serieNotaCredito, Sige3AppBase.Now, t);

                        recibo.Linhas.AddValor(Strings.MioResources.PagamentoMB + " - " + m.IdentificacaoTransaccao.ToString(), valorCredito);
                        recibo.InsertAndIntegrate(TransStart);

                        // Only this credit note is linked back to the movement. The receipt, and
                        // the credit note issued when no documents are open, are not recorded on
                        // it.
                        m.refDocumento = recibo.ID;
                        m.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Loads a user's account with the movement amount. A zero or negative amount returns
        /// without a document or an error row. A missing SerieCarregamentoMB, or a null from
        /// CarregamentoMB, writes an MBMovimentoErro row instead. On success the movement is linked
        /// to the new document's DocumentoID and saved.
        /// </summary>
        private void CarregaConta(bool TransStart,Utilizador ut, MBMovimento m)
        {
            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Multibanco.SerieCarregamentoMB;
            decimal valor = m.MontantePago;
            Documento doc;

            if (valor == 0)
                return;
            if (valor < 0)
                return;

            if(serie == null)
            {
                MBMovimentoErro erro = new MBMovimentoErro(Sige3AppBase.Database);
                erro.InsertTemp();
                erro.refMBMovimentoID = m.ID;
                erro.deleted = Deleteds.NotDeleted;
                erro.Obs = Strings.MioResources.NaoFoiPossivelCarregarContaUtilizador + " " + Strings.MioResources.Serie_de_carregamento_nao_disponivel;
                erro.Update();
            }
            else
            {
                doc = ut.Conta.CarregamentoMB(TransStart, valor, Sige3AppBase.Now, serie, "");

                if (doc == null)
                {
                    MBMovimentoErro erro = new MBMovimentoErro(Sige3AppBase.Database);
                    erro.InsertTemp();
                    erro.refMBMovimentoID = m.ID;
                    erro.deleted = Deleteds.NotDeleted;
                    erro.Obs = Strings.MioResources.NaoFoiPossivelCarregarContaUtilizador;
                    erro.Update();
                }
                else
                {
                    m.refDocumento = doc.DocumentoID;
                    m.Update();
                }
            }
        }

        #endregion

        #endregion

        #region IDbEntityList

        public override IDBEntityListBase GetListInstance()
        {
            return new MBProcessamentoList(this.Database);
        }

        #region Display Name Member

        /// <summary>
        /// Always empty for this entity.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        #endregion

        #endregion
    }
}
