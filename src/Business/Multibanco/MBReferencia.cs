using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Multibanco.Enums;
using QuabeLor.Data;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Class para a criaÃÂÃÂ§ÃÂÃÂ£o de um obejto da tabela de Referencias
    /// hrend o que ter na tabela.
    /// 
    /// Esta class tem todas as funÃÂÃÂ§ÃÂÃÂµes necessÃÂÃÂ¡rias para operaÃÂÃÂ§ÃÂÃÂµes com objetos desta tabela.
    /// </summary>
    public class MBReferencia : tblMBReferencia
    {
        #region variaveis

        /// <summary>
        /// These three fields are lazy caches; the ref setters clear them so a changed link is
        /// loaded again on the next read.
        /// </summary>
        private QuabeLor.Business.Utilizadores.Utilizador _Utilizador;
        private QuabeLor.Business.Terceiros.Terceiro _Terceiro;
        private MBReferenciaDocumentoList _Documentos;
        /// <summary>
        /// CanUpdate and CanDelete set this field, and ErrorMsg and NoError read it, so it holds
        /// the result of the most recent check.
        /// </summary>
        public MBReferencia.Errors Error;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor por default
        /// Necessário existir para poder serializar esta classe
        /// </summary>
        public MBReferencia(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            // A new reference starts active, with no user and no workstation, and is stamped with
            // the current time.
            deleted = 0;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;

            // The default validity starts tomorrow and ends in one year. The empty Referencia must
            // be generated or set before CanUpdate, which requires nine characters.
            DataInicio = DateTime.Now.AddDays(1);
            DataLimite = DateTime.Now.AddYears(1);
            Referencia = "";
            Nome = "";
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Propriedade necessÃÂÃÂ¡ria para implementar a interface <see cref="IDBEntity"/>.
        /// </summary>
        public long ID { get { return base.ID; } set { base.ID = value; } }

        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get
            {
                // If the lookup finds nothing, the cache stays null and the lookup runs again on
                // every read.
                if (_Utilizador == null)
                    _Utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByID(base.Database, this.refUtilizador);
                return _Utilizador;
            }
            set
            {
                // Assigning null stores 0 as the link. The setter only changes the id; the
                // refUtilizador override is what clears the cached object.
                if (value == null)
                    refUtilizador = 0;
                else
                    refUtilizador = value.UtilizadorID;
            }
        }

        /// <summary>
        /// Propriedade com o nome da variavel referente na tabela.
        /// Retorna "" caso nÃÂÃÂ£o encontre o produto referente.
        /// </summary>
        public string UtilizadorNome
        {
            // This never returns null, so a missing user shows as an empty name.
            get { return this.Utilizador != null ? this.Utilizador.Nome : ""; }
        }

        /// <summary>
        /// Propriedade <see cref="tblMBReferencia.refUtilizador"/> para limpar a variavel
        /// <see cref="_Utilizador"/>
        /// </summary>
        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                // The cache is cleared after the id changes, so the next read of Utilizador loads
                // the new user.
                base.refUtilizador = value;
                _Utilizador = null;
            }
        }



        public QuabeLor.Business.Terceiros.Terceiro Terceiro
        {
            get
            {
                // Same lazy load as Utilizador, but for the client link; a failed lookup is
                // retried on every read.
                if (_Terceiro == null)
                    _Terceiro = QuabeLor.Business.Terceiros.Terceiro.GetByID(this.Database, refTerceiro);
                return _Terceiro;
            }
            set
            {
                if (value == null)
                    refTerceiro = 0;
                else
                    refTerceiro = value.TerceiroID;
            }
        }

        /// <summary>
        /// Propriedade com o nome da variavel referente na tabela.
        /// Retorna "" caso nÃÂÃÂ£o encontre o produto referente.
        /// </summary>
        public string TerceiroNome
        {
            get { return this.Terceiro != null ? this.Terceiro.Nome : ""; }
        }

        /// <summary>
        /// Propriedade <see cref="tblMBReferencia.refTerceiro"/> para limpar a variavel
        /// <see cref="_Terceiro"/>
        /// </summary>
        public override long refTerceiro
        {
            get
            {
                return base.refTerceiro;
            }
            set
            {
                // Clearing the cache keeps Terceiro in step with the new id.
                base.refTerceiro = value;
                _Terceiro = null;
            }
        }

        public MBReferenciaDocumentoList Documentos
        {
            get
            {
                // Documents are loaded once by this reference's ID. After that, inserts or deletes
                // made elsewhere are not seen until a new object is created.
                if (_Documentos == null)
                    _Documentos = MBReferenciaDocumentoList.SelectbyReferencia(base.Database, this.ID);
                return _Documentos;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Cria uma cÃÂÃÂ³pia (clone) deste objecto.
        /// </summary>
        /// <returns>Retorna a cÃÂÃÂ³pia (clone) deste objecto.</returns>
        public MBReferencia Clone()
        {
            // This is a shallow copy, so the clone shares the cached Utilizador, Terceiro and
            // Documentos objects with the original.
            return (MBReferencia)this.MemberwiseClone();
        }

        /// <summary>
        /// Verifica se a referÃÂÃÂªncia de determinado objecto 
        /// do tipo MBReferencia ÃÂÃÂ© igual a este.
        /// </summary>
        /// <param name="item">Objecto do tipo MBReferencia a comparar.</param>
        /// <returns>Retorna <c>true</c> caso sejam iguais.</returns>
        public bool Equals(MBReferencia item)
        {
            // Equality is by ID only, so two unsaved objects that share the same ID count as
            // equal.
            if (item == null)
                return false;
            else
                return (item.ID == this.ID);
        }

        /// <summary>
        /// Limpa todos os pointers criados.
        /// </summary>
        private void ClearPointers()
        {
        }

        /// <summary>
        /// Selecciona (carrega) determinada Referencia da base de dados através do seu ID.
        /// </summary>
        /// <param name="ID">ID da Referencia a seleccionar (carregar).</param>
        /// <returns><c>true</c> caso a Referencia tenha sido seleccionada (carregada) com sucesso.</returns>
        public bool Select(long ID)
        {
            // Cached pointers are cleared before loading so that they cannot refer to the row held
            // before Select.
            this.ClearPointers();
            return base.Select(ID);
        }
        /// <summary>
        /// Insere referência na base
        /// </summary>
        /// <returns></returns>
        public override long Insert()
        {
            long ret = 0;
            // Validation runs first; when it fails, Error holds the reason and 0 is returned
            // without touching the database.
            if (!this.CanUpdate())
                return 0;
            ret = base.Insert();
            // The processing queue is only updated after a successful insert, so ID is already set
            // when it is copied into the queue row.
            if (ret != 0)
                ActualizaProcessamento(this);
            return ret;
        }
        /// <summary>
        /// Actualiza na tabela de processamento caso necessário
        /// </summary>
        /// <param name="mBReferencia"></param>
        private void ActualizaProcessamento(MBReferencia mBReferencia)
        {
            if (mBReferencia == null)
                return;
            // An existing unprocessed queue entry for the same reference text is reused, so each
            // reference has at most one pending entry.
            MBReferenciaProcessamento mBReferenciaProcessamento = GetReferenciaProcessamento(mBReferencia);
            if (mBReferenciaProcessamento == null)
            {
                // The queue row uses the application-wide database, not this object's Database.
                mBReferenciaProcessamento = new MBReferenciaProcessamento(Sige3.Business.Sige3AppBase.Database);
                mBReferenciaProcessamento.InsertTemp();
                // InsertTemp creates the row first, and deleted is then reset so that the
                // following Update saves it as active.
                mBReferenciaProcessamento.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            }
            // The queue type follows this reference's deleted flag: an active reference is queued
            // for insertion, any other state for deletion.
            if (deleted == QuabeLor.Data.Deleteds.NotDeleted)
                mBReferenciaProcessamento.Tipo = Enums.ReferenciaProcessamentoTipos.Inserir;
            else
            {
                mBReferenciaProcessamento.Tipo = Enums.ReferenciaProcessamentoTipos.Apagar;
            }
            // The last pending operation wins: an insert that is still pending becomes a delete if
            // the reference is deleted before processing.
            mBReferenciaProcessamento.refMBReferencia = ID;
            mBReferenciaProcessamento.Update();
            // Linked documents are marked deleted only when the reference itself is deleted.
            if (deleted == QuabeLor.Data.Deleteds.Deleted)
                ActualizaDocumentos();
        }
        /// <summary>
        /// Anula os documentos associados
        /// </summary>
        private void ActualizaDocumentos()
        {
            // Documentos is read on each pass, but after the first read it is the cached list, so
            // the count stays fixed.
            for (int i = 0; i < Documentos.Count; i++)
            {
                Documentos[i].deleted = QuabeLor.Data.Deleteds.Deleted;
                Documentos[i].Update();
            }
        }
        /// <summary>
        /// Verifica se existe um processamento por processar com a referência dada
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        private MBReferenciaProcessamento GetReferenciaProcessamento(MBReferencia r)
        {
            MBReferenciaProcessamentoList lMBReferenciaProcessamento = new MBReferenciaProcessamentoList(Sige3.Business.Sige3AppBase.Database);
            // The lookup is by the Referencia text, not by ID.
            lMBReferenciaProcessamento.SelectByNaoProcessadosReferencia(r.Referencia);
            // No pending entry returns null, and the caller then creates one.
            if (!(lMBReferenciaProcessamento.Count > 0))
                return null;
            return lMBReferenciaProcessamento[0];
        }
        /// <summary>
        /// Actualiza referência na base
        /// </summary>
        /// <returns></returns>
        public override bool Update()
        {
            bool ret = false;
            // This follows the same order as Insert: validate first, then save, then queue only if
            // the save succeeded.
            if (!CanUpdate())
                return false;
            // This calls UpdateRow and not base.Update, so the check above is not repeated in the
            // base class.
            ret = base.UpdateRow();
            if (ret)
                ActualizaProcessamento(this);
            return ret;
        }
        /// <summary>
        /// Retorna as mensagens de erro relativas ao objeto
        /// caso não haja retorna vazio
        /// </summary>
        /// <returns>string com mensagem</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Retorna a mensagem de erro relativa a um Errors
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string ErrorMsg(MBReferencia.Errors error)
        {
            // Errors.DataInicio maps to a message, but CanUpdate shown here never sets it.
            switch (error)
            {
                case Errors.DataLimite:
                    return QuabeLor.Strings.MioResources.A_data_Limite_tem_de_ser_maior_que_a_data_de_inicio;
                case Errors.DataInicio:
                    return QuabeLor.Strings.MioResources.A_data_de_inicio_tem_de_ser_maior_que_a_data_de_hoje_em_pelo_menos_2_dias;
                case Errors.MontanteMaximoErrado:
                    return QuabeLor.Strings.MioResources.O_montante_máximo_tem_de_ser_maior_que_0;
                case Errors.Referencia:
                    return QuabeLor.Strings.MioResources.A_referência_é_inválida;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Retorna true caso não tenha erro
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == MBReferencia.Errors.none);
            }
        }
        /// <summary>
        /// Verifica se pode actualizar
        /// </summary>
        /// <returns></returns>
        public override bool CanUpdate()
        {
            // Error is reset on each call; each later check runs only while no earlier error is
            // set, so only the first failure is kept.
            Error = MBReferencia.Errors.none;

            // Only exactly zero is rejected here.
            if (NoError && MontanteMaximo == 0)
                Error = MBReferencia.Errors.MontanteMaximoErrado;

            // The order of the dates depends on how MioCompare.Dates compares them; a negative
            // result is reported as a limit-date error.
            if (NoError && QuabeLor.MioCompare.Dates(DataInicio, DataLimite) < 0)
                Error = MBReferencia.Errors.DataLimite;

            // The reference check is last because it queries the database for duplicates.
            if (NoError && !VerificaReferencia())
                Error = MBReferencia.Errors.Referencia;
            return NoError;
        }
        /// <summary>
        /// Verifica se a referência tem o tamanho correcto e se é repetida
        /// </summary>
        /// <returns></returns>
        private bool VerificaReferencia()
        {
            // The stored reference must be exactly nine characters: seven generated digits plus
            // two check digits, or nine generated digits.
            if (Referencia.Length != 9)
                return false;
            // Another row with the same text makes the reference invalid, but this object's own
            // saved row does not.
            if (VerificaReferenciaRepetida())
                return false;
            return true;
        }
        /// <summary>
        /// Verifica se pode apagar
        /// </summary>
        /// <returns></returns>
        public override bool CanDelete()
        {
            // Deletion is never blocked; Error is only reset.
            Error = Errors.none;
            return NoError;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Selecciona Referencia da base de dados através do seu ID.
        /// </summary>
        /// <param name="ID">ID da Referencia a seleccionar (carregar).</param>
        /// <returns>Referencia seleccionada.</returns>
        public static MBReferencia GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            MBReferencia ret = new MBReferencia(db);
            // Returns null instead of a half-loaded object when the ID is not found.
            if (!ret.Select(ID))
                return null;
            return ret;
        }

        /// <summary>
        /// Appends two check digits computed modulo 97 over the current Referencia, so calling it
        /// twice adds four digits.
        /// </summary>
        public void CalculaCheckSum()
        {
            string ref1;
            double cent;
            long somaAponderada = 0;
            ref1 = Referencia.ToString();
            for (int i = 0; i < ref1.Length; i++)
            {
                // Each digit's weight is a power of ten mod 97, and the exponent falls from
                // length+1 down to 2. For seven digits the first weight is 10^8 mod 97 = 81 and
                // the last is 10^2 mod 97 = 3.
                cent = Math.Pow(10, ref1.Length - i + 2 - 1);
                cent %= 97;
                somaAponderada += (long)cent * QuabeLor.MioConv.ToInt(ref1[i]);
            }
            // 98 minus (sum mod 97) is always in 1..98, so the "00" format always yields exactly
            // two digits. Example: sum mod 97 = 5 gives check "93".
            somaAponderada %= 97;
            somaAponderada = 98 - QuabeLor.MioConv.ToInt(somaAponderada.ToString("00"));
            Referencia = ref1 + somaAponderada.ToString("00");
        }

        /// <summary>
        /// Método para gerar a referência da MB
        /// </summary>
        public bool GeraReferencia(bool UsaChecksum)
        {
            // With a checksum, seven digits are generated and two check digits are added, so both
            // branches end with nine characters.
            if (UsaChecksum)
            {
                do
                {
                    Referencia = GeraReferencia(7);
                    // An empty result means no generation rule applied, such as a process or code
                    // mode with no valid user value, so the method stops rather than looping
                    // forever.
                    if (String.IsNullOrEmpty(Referencia))
                        return false;
                    CalculaCheckSum();
                } while (VerificaReferenciaRepetida());
            }
            else
            {
                do
                {
                    Referencia = GeraReferencia(9);
                    if (String.IsNullOrEmpty(Referencia))
                        return false;
                } while (VerificaReferenciaRepetida());
            }
            return true;
        }
        /// <summary>
        /// Verifica se esta MBReferencia constam na base de dados
        /// </summary>
        /// <returns></returns>
        private bool VerificaReferenciaRepetida()
        {
            // The duplicate check uses the application-wide database, not this object's Database.
            MBReferenciaList lMBReferencia = new MBReferenciaList(Sige3.Business.Sige3AppBase.Database);
            lMBReferencia.SelectByReferencia(Referencia);
            if (lMBReferencia.Count == 0)
                return false;
            // More than one match always counts as a duplicate, even if one of the matches is this
            // row.
            if (lMBReferencia.Count > 1)
                return true;
            // A single match that is this row itself is not a duplicate, so re-saving an existing
            // reference passes the check.
            if (lMBReferencia.Count == 1 && lMBReferencia[0].ID == ID)
                return false;
            return true;
        }
        /// <summary>
        /// Função auxiliar à geração da referência, faz a parte base da geração da mesma
        /// </summary>
        /// <param name="tamanho"></param>
        /// <returns></returns>
        private string GeraReferencia(int tamanho)
        {
            // The mode and the prefix width come from the application parameters; the width is
            // capped at the total length.
            QuabeLor.Business.Multibanco.Enums.ReferenciaTipos rt = MioApplication.SIGE.Params.Multibanco.ReferenciaMBTipo;
            int formatacao = MioApplication.SIGE.Params.Multibanco.FormatarReferenciaTipo;
            if (formatacao > tamanho)
                formatacao = tamanho;
            Random rnd = new Random();
            double max = 0;
            double percentagem = 0;
            long res = 0;
            string ret = "";
            string formato = "000000000";


            if (rt == Enums.ReferenciaTipos.Processo && Utilizador != null && Utilizador.Processo > 0)
            {
                // The process number is formatted with formatacao zeros. Example: width 3 and
                // process 42 give "042". If the prefix fills the whole length, its first digit is
                // dropped to leave room for at least one random digit.
                string us = Utilizador.Processo.ToString(formato.Substring(0, formatacao));
                if (us.Length >= tamanho)
                    us = us.Substring(1, tamanho - 1);

                // Random part below 10^(remaining digits). Example: length 7 with prefix "042"
                // gives max 10^4, so res is 0..9999.
                max = Math.Pow(10, tamanho - us.Length);
                percentagem = rnd.NextDouble();
                res = (long)(percentagem * max);
                // The random part is zero-padded to its own width, so the prefix stays in front.
                ret = us + res.ToString().PadLeft(tamanho - us.Length, '0');
                ret = ret.PadLeft(tamanho, '0');

                return ret;
            }
            else if (rt == Enums.ReferenciaTipos.Código && Utilizador != null && 
                MioConv.ToInt(Utilizador.Codigo) >0)
            {
                string us = Utilizador.Codigo;
                // A longer code is cut to formatacao characters and a shorter one is zero-padded.
                // Example: width 4 and code "12" give "0012".
                if(us.Length > formatacao)
                    us = us.Substring(0,formatacao);
                else
                    us = us.PadLeft(formatacao, '0');
                if (us.Length >= tamanho)
                    us = us.Substring(1, tamanho - 1);

                max = Math.Pow(10, tamanho - us.Length);
                percentagem = rnd.NextDouble();
                res = (long)(percentagem * max);
                ret = us + res.ToString().PadLeft(tamanho - us.Length, '0');
                ret = ret.PadLeft(tamanho, '0');

                return ret;
            }
            else if (rt == Enums.ReferenciaTipos.Geral)
            {
                // General mode is fully random: 0 up to 10^tamanho - 1, zero-padded to tamanho.
                max = Math.Pow(10, tamanho);
                percentagem = rnd.NextDouble();
                res = (long)(percentagem * max);
                ret = res.ToString();
                ret = ret.PadLeft(tamanho, '0');

                return ret;
            }
            // An empty string tells the caller that no mode applied.
            return "";
        }
        #endregion



        public override Data.IDBEntityListBase GetListInstance()
        {
            return new MBReferenciaList(this.Database);
        }


        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// The enum order matters: none must stay 0 so that a cleared Error means no error.
        /// </summary>
        public enum Errors
        {
            none = 0,
            MontanteMaximoErrado,
            DataInicio,
            DataLimite,
            Referencia
        }
    }
}
