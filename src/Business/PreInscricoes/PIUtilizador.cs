/*
 * Wraps one pre-enrolment row (tblPIUtilizador) with related records, display strings, validation
 * and sibling lookups. The related objects are the lective year, the school year, four kinship
 * records, the created user and two sibling lists. Each is loaded on first read through
 * Sige3AppBase.Database and then cached in a private field. CanUpdate sets Error, which ErrorMsg
 * turns into a resource message, and SetError supplies custom text instead. Sibling links live in
 * PIUtilizadorIrmaos rows. Irmaos and IrmaosPreIncritos split them into already-enrolled and
 * still-pre-enrolled siblings, RefreshInscritos and RefreshLists clear those caches, and Delete
 * removes the links before the row itself.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Parentescos;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.PreInscricoes
{
    /// <summary>
    /// Pre-enrolment entity. The attribute lists, as plain strings, the property names tagged as
    /// personal information for QuabeLor.ActivityLogs, so renaming one of those properties needs
    /// the matching string changed too.
    /// </summary>
    [QuabeLor.ActivityLogs.PersonalInfo(properties: new string[] {"Nome","BI","Naturalidade","Rua","Localidade","CodigoPostal","CodigoPostalExtencao","CodigoPostalDesignacao","Pai","Mae","TelefonePai","TelefoneMae","TelemovelPai","TelemovelMae","LocalidadePai","LocalidadeMae","Freguesia","Concelho","Distrito","MoradaPai","MoradaMae","CodigoPostalPai","CodigoPostalMae","TelTrabalhoPai","TelTrabalhoMae","EmailPai","EmailMae","NomeOutros1","NomeOutros2","NomeOutros3","NomeOutros4","ContactoOutros1","ContactoOutros2","ContactoOutros3","ContactoOutros4","NIF","NIFPai","NIFMae"})]
    public class PIUtilizador: tblPIUtilizador
    {
        // Caches for the lazily loaded related records below. Once filled they are reused for the
        // life of the instance, and nothing in this class clears them when the matching ref value
        // changes.
        AnoLectivo _anolectivo;
        Ano _ano;
        Parentesco _Parentesco1;
        Parentesco _Parentesco2;
        Parentesco _Parentesco3;
        Parentesco _Parentesco4;
        // Validation outcomes set by CanUpdate: none means valid, and Erro means the text last
        // given to SetError.
        public enum Errors
        {
            none,ErroDados,NumeroDeOrdemVazio,AnoLectivoNull,AnoEscolarNull,Erro
        }
        // Custom text that ErrorMsg returns only while Error is Erro.
        string _mensagemerro;
        public Errors Error;
        // Gives a new row its defaults: not deleted, UPD at the current time, and USR and PC at
        // zero.
        public PIUtilizador(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }
        // Exposes the stored integer refEstado as a PIEstados value. The cast is unchecked, so an
        // integer outside the enum still comes back as that number.
        public QuabeLor.SIGE3.Gestor.PreInscricoes2.PIEstados Estado
        {
            get { return (QuabeLor.SIGE3.Gestor.PreInscricoes2.PIEstados)refEstado; }
            set { refEstado = (int)value; }
        }
        public AnoLectivo AnoLectivo
        {
            get
            {
                // Loads once by refAnoLectivo through the application-wide Sige3AppBase.Database,
                // not the database passed to the constructor, and then serves the cached object.
                // AnoEscolaridade below works the same way with refAnoEscolaridade.
                if (_anolectivo != null) return _anolectivo;
                _anolectivo = new AnoLectivo(Sige3AppBase.Database);
                _anolectivo.Select(refAnoLectivo);
                return _anolectivo;
            }
        }
        public string AnoLectivoAsStr
        {
            get
            {
                if (AnoLectivo == null) return "";
                return AnoLectivo.Nome;
            }
        }
        public Ano AnoEscolaridade
        {
            get
            {
                if (_ano != null) return _ano;
                _ano = new Ano(Sige3AppBase.Database);
                _ano.Select(refAnoEscolaridade);
                return _ano;
            }
        }
        public string AnoEscolaridadeAsStr
        {
            get
            {
                if (AnoEscolaridade == null) return "";
                return AnoEscolaridade.Nome;
            }
        }
        public string Idade
        {
            get
            {
                return GetIdade();
            }
        }
        // Computes whole years of age from DataNascimento and Sige3AppBase.Now. It takes one off
        // the year difference unless the birth month has passed, or it is the birth month and the
        // birth day has been reached. Example: year difference 10, birth month 5, day 12. In month
        // 3 it gives 9 and in month 7 it gives 10. In month 5 it gives 9 on day 10 and 10 on day
        // 12.
        string GetIdade()
        {
            int anos = Sige3AppBase.Now.Year - DataNascimento.Year;
            // se estou no mais do que a nascenca -1
            if (Sige3AppBase.Now.Month < DataNascimento.Month) return(anos-1).ToString();
            // se estou no tempo da nascenca outra vez
            if(Sige3AppBase.Now.Month > DataNascimento.Month) return anos.ToString();
            // se fiz anos
            if (Sige3AppBase.Now.Day >= DataNascimento.Day) return anos.ToString();
            // senao nao fiz anos ainda
            return (anos-1).ToString();
        }
        // Same load-once pattern for each of the four kinship slots, keyed by refParentesco1 to
        // refParentesco4.
        public Parentesco Parentesco1
        {
            get
            {
                if (_Parentesco1 != null) return _Parentesco1;
                _Parentesco1 = new Parentesco(Sige3AppBase.Database);
                _Parentesco1.Select(refParentesco1);
                return _Parentesco1;
            }
        }
        public string ParentescoAsStr1
        {
            get
            {
                if (Parentesco1 == null) return "";
                return Parentesco1.Nome;
            }
        }
        public Parentesco Parentesco2
        {
            get
            {
                if (_Parentesco2 != null) return _Parentesco2;
                _Parentesco2 = new Parentesco(Sige3AppBase.Database);
                _Parentesco2.Select(refParentesco2);
                return _Parentesco2;
            }
        }
        public string ParentescoAsStr2
        {
            get
            {
                if (Parentesco2 == null) return "";
                return Parentesco2.Nome;
            }
        }
        public Parentesco Parentesco3
        {
            get
            {
                if (_Parentesco3 != null) return _Parentesco3;
                _Parentesco3 = new Parentesco(Sige3AppBase.Database);
                _Parentesco3.Select(refParentesco3);
                return _Parentesco3;
            }
        }
        public string ParentescoAsStr3
        {
            get
            {
                if (Parentesco3 == null) return "";
                return Parentesco3.Nome;
            }
        }
        public Parentesco Parentesco4
        {
            get
            {
                if (_Parentesco4 != null) return _Parentesco4;
                _Parentesco4 = new Parentesco(Sige3AppBase.Database);
                _Parentesco4.Select(refParentesco4);
                return _Parentesco4;
            }
        }
        public string ParentescoAsStr4
        {
            get
            {
                if (Parentesco4 == null) return "";
                return Parentesco4.Nome;
            }
        }
        // Yes/no text from the localized resources, as also done by FilhoExAlunoAsStr,
        // IrmaoNoColegioAsStr and IrmaoPreInscritoAsStr.
        public string FilhoFuncionarioAsStr
        {
            get
            {
                if (FilhoFuncionario) return QuabeLor.Strings.MioResources.Sim;
                return QuabeLor.Strings.MioResources.Nao;
            }
        }
        // Maps a pre-enrolment state to its localized label. Any value without a case, including
        // integers from refEstado outside the enum, gives an empty string.
        public static string Format(QuabeLor.SIGE3.Gestor.PreInscricoes2.PIEstados estado)
        {
            switch (estado)
            {
                case QuabeLor.SIGE3.Gestor.PreInscricoes2.PIEstados.Selecionar:
                    return QuabeLor.Strings.MioResources.Seleccionar;
                case QuabeLor.SIGE3.Gestor.PreInscricoes2.PIEstados.PreInscrito:
                    return QuabeLor.Strings.MioResources.PreInscrito;
                case QuabeLor.SIGE3.Gestor.PreInscricoes2.PIEstados.Renovacao:
                    return QuabeLor.Strings.MioResources.Renovacao;
                case QuabeLor.SIGE3.Gestor.PreInscricoes2.PIEstados.Desistiu:
                    return QuabeLor.Strings.MioResources.Desistiu;
                case QuabeLor.SIGE3.Gestor.PreInscricoes2.PIEstados.Selecionados:
                    return QuabeLor.Strings.MioResources.Selecionado;
                case QuabeLor.SIGE3.Gestor.PreInscricoes2.PIEstados.Inscrito:
                    return QuabeLor.Strings.MioResources.Inscrito;
                default:
                    return "";
            }
        }
        public string FilhoExAlunoAsStr
        {
            get
            {
                if (FilhoExAluno) return QuabeLor.Strings.MioResources.Sim;
                return QuabeLor.Strings.MioResources.Nao;
            }
        }
        public string IrmaoNoColegioAsStr
        {
            get
            {
                if (IrmaoNoColegio) return QuabeLor.Strings.MioResources.Sim;
                return QuabeLor.Strings.MioResources.Nao;
            }
        }
        public string IrmaoPreInscritoAsStr
        {
            get
            {
                if (IrmaoPreInscrito) return QuabeLor.Strings.MioResources.Sim;
                return QuabeLor.Strings.MioResources.Nao;
            }
        }
        // Shallow copy: the clone shares the cached related objects and sibling lists with this
        // instance.
        public PIUtilizador Clone()
        {
            return (PIUtilizador)MemberwiseClone();
        }
        // Equality by database ID only, so two instances loaded from the same row count as equal.
        // This overload does not override object.Equals.
        public bool Equals(PIUtilizador PIUtilizador)
        {
            if (PIUtilizador == null) return false;
            return PIUtilizador.ID == ID;
        }
        // Two-line postal address: Rua, a line break, then the postal code, " - ", its extension,
        // a space and its designation. Null parts become empty text in the concatenation.
        public string Morada
        {
            get
            {
                return Rua + Environment.NewLine + CodigoPostal + " - " + CodigoPostalExtencao + " " + CodigoPostalDesignacao;
            }
        }
        // Lets callers report a failure with their own text. The next CanUpdate or CanDelete
        // resets Error to none, which hides this message again.
        public void SetError(string mensagem)
        {
            _mensagemerro = mensagem;
            Error = Errors.Erro;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        // Maps each error to its resource message. none, and any value without a case, gives an
        // empty string.
        public string ErrorMsg(Errors error)
        {
           switch (error)
            {
                case Errors.ErroDados:return QuabeLor.Strings.MioResources.Tem_de_preencher_o_nome_bi_e_morada;
                case Errors.NumeroDeOrdemVazio: return QuabeLor.Strings.MioResources.O_numero_de_ordem_nao_pode_ser_vazio;
                case Errors.AnoEscolarNull: return QuabeLor.Strings.MioResources.Tem_de_escolher_o_ano;
                case Errors.AnoLectivoNull: return QuabeLor.Strings.MioResources.Tem_de_escolher_o_ano_letivo;
                case Errors.Erro: return _mensagemerro;                    
            }
            return "";
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }
        // Error is reset first so an earlier result or SetError message does not linger. Each
        // check is guarded by NoError, so only the first failure is kept, in this order: missing
        // name, street or BI; then NumeroOrdem of zero; then no lective year; then no school year.
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if(NoError && (string.IsNullOrEmpty(Nome) || string.IsNullOrEmpty(Rua) || string.IsNullOrEmpty(BI)))
                Error = Errors.ErroDados;
            if (NoError && NumeroOrdem==0)
                Error = Errors.NumeroDeOrdemVazio;
            if (NoError && refAnoLectivo == 0)
                Error = Errors.AnoLectivoNull;
            if (NoError && refAnoEscolaridade == 0)
                Error = Errors.AnoEscolarNull;
            return NoError;
        }
        // Deletion is never blocked here; this only clears any previous error.
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        // Returns null, not an empty object, when Select finds no row with this ID.
        public static PIUtilizador GetByID(QuabeLor.Data.Sige3.Sige3Database db, Int64 ID)
        {
            PIUtilizador Item = new PIUtilizador(db);
            if (!Item.Select(ID)) return null;
            return Item;
        }
        // Copies this pre-enrolment's personal data onto a user record. Nome fills both Nome and
        // NomeCompleto, Processo is reset to 0, the Aluno group is added and the record is marked
        // not deleted. No save is called on ut here.
        public void CopiarPara(Utilizador ut)
        {
            ut.DataNascimento = DataNascimento;
            ut.Morada = Rua;
            ut.BI = BI;
            ut.Processo = 0;
            ut.Nome = Nome;
            ut.NomeCompleto = Nome;
            ut.CodigoPostal = CodigoPostal;
            ut.CodigoPostalDesignacao = CodigoPostalDesignacao;
            ut.CodigoPostalExtencao = CodigoPostalExtencao;
            ut.Grupos.AddGrupo(Business.Utilizadores.Grupos.UtilizadorGrupo.GetGrupoByTipo(Sige3AppBase.Database, QuabeLor.Types.Enums2.UtilizadorGrupoTipos.Aluno));
            ut.Naturalidade = Naturalidade;
            ut.Localidade = Localidade;
            ut.deleted = QuabeLor.Data.Deleteds.NotDeleted;
        }
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new PIUtilizadorList(Database);
        }
        public override string DisplayName
        {
            get { return Nome; }
        }
        // Delegates to PropertiesProvider.NewPINumeroByAnoLectivo for the lective year and casts
        // the result to int. GetNumero does the same through GetPINumeroByAnoLectivo, also passing
        // the order number and row ID.
        public static int NewNumero(long anoLectivo)
        {
            return (int)Sige3AppBase.Database.PropertiesProvider.NewPINumeroByAnoLectivo(anoLectivo);
        }
        public static int GetNumero(long anoLectivo,int numeroOrdem,long piUtilizadorID)
        {
            return (int)Sige3AppBase.Database.PropertiesProvider.GetPINumeroByAnoLectivo(anoLectivo, numeroOrdem,piUtilizadorID);
        }
        // Order number, a dot, then the short enrolment year from AnoInscricaoStr. For NumeroOrdem
        // 15 and AnoInscricao 123 it gives "15.23".
        public string NumeroOrdemAsStr
        {
            get
            {
                string ano = AnoInscricaoStr;
                return NumeroOrdem.ToString() + "."+ ano;                
            }
        }
        // Keeps only the last two digits of AnoInscricao: 123 gives "23", while 7 stays "7" with
        // no zero padding.
        public string AnoInscricaoStr
        {
            get
            {
                var ano = AnoInscricao.ToString();
                if (ano.Length > 2)
                    ano = ano.Substring(ano.Length - 2);
                return ano;
            }
        }
        // Clears only the enrolled-sibling cache, so Irmaos reloads on its next read. RefreshLists
        // clears both sibling caches.
        public void RefreshInscritos() {
            _PIUtilizadorIrmaoss = null;
        }
        public void RefreshLists() {
            _IrmaosPreIncritos = null;
            _PIUtilizadorIrmaoss = null;
        }

        private List<PIUtilizadorIrmaos> _PIUtilizadorIrmaoss;
        /// <summary>
        /// Irmaos inscritos no sige
        /// </summary>
        public List<PIUtilizadorIrmaos> Irmaos {
            get
            {
                if (_PIUtilizadorIrmaoss != null) return _PIUtilizadorIrmaoss;
                PIUtilizadorIrmaosList list = PIUtilizadorIrmaosList.GetByPreInscrito(ID);
                // Keeps link rows whose sibling is an existing user (refUtilizador above zero), or
                // a pre-enrolment that already produced a user (refUtilizadorCriado above zero)
                // which is not deleted. Each pre-enrolment check reloads that row with GetByID.
                // The result stays cached until RefreshInscritos or RefreshLists.
                _PIUtilizadorIrmaoss = list.FindAll(p => p.refUtilizador > 0 || (GetByID(Sige3AppBase.Database, p.refPIUtilizador).refUtilizadorCriado > 0 && Utilizador.GetByID(GetByID(Sige3AppBase.Database, p.refPIUtilizador).refUtilizadorCriado).deleted == QuabeLor.Data.Deleteds.NotDeleted));
                return _PIUtilizadorIrmaoss;               
            }
        }

        private List<PIUtilizadorIrmaos> _IrmaosPreIncritos;
        /// <summary>
        /// Irmaos inscritos no Sige e ainda preincritos
        /// </summary>
        public List<PIUtilizadorIrmaos> IrmaosPreIncritos
        {
            get
            {
                if (_IrmaosPreIncritos != null) return _IrmaosPreIncritos;
                PIUtilizadorIrmaosList list = PIUtilizadorIrmaosList.GetByPreInscrito(ID);
                // Counterpart of Irmaos: keeps link rows pointing at a pre-enrolment that is not
                // deleted and has not produced a user yet (refUtilizadorCriado zero or less). The
                // result stays cached until RefreshLists.
                _IrmaosPreIncritos = list.FindAll(p => p.refPIUtilizador > 0 && GetByID(Sige3AppBase.Database, p.refPIUtilizador).deleted == QuabeLor.Data.Deleteds.NotDeleted && GetByID(Sige3AppBase.Database, p.refPIUtilizador).refUtilizadorCriado <= 0);
                return _IrmaosPreIncritos;
            }
        }
        public bool ContainsIrmao(Utilizador ut)
        {
            // True when an enrolled-sibling link matches the user directly by refUtilizador, or
            // through a linked pre-enrolment whose created user is that user.
            return Irmaos.Exists(p => p.refUtilizador == ut.UtilizadorID || (GetByID(Sige3AppBase.Database, p.refPIUtilizador) !=null && GetByID(Sige3AppBase.Database, p.refPIUtilizador).refUtilizadorCriado == ut.UtilizadorID));
        }

        public bool ContainsIrmao(PIUtilizador pi)
        {
            // Searches only the still-pre-enrolled siblings for a link to pi by ID, and reloads
            // that pre-enrolment to recheck that it has no created user.
            return IrmaosPreIncritos.Exists(p =>  p.refPIUtilizador==pi.ID && GetByID(Sige3AppBase.Database, p.refPIUtilizador).refUtilizadorCriado <= 0);
        }

        Utilizador _UtilizadorCriado;
        public Utilizador UtilizadorCriado
        {
            get
            {
                // Cached after the first lookup by refUtilizadorCriado.
                if(_UtilizadorCriado!=null)return _UtilizadorCriado;
                _UtilizadorCriado = Utilizador.GetByID(this.refUtilizadorCriado);
                return _UtilizadorCriado;
            }
        }

        public override bool Delete()
        {
            // First deletes the link rows that point at this pre-enrolment, then the rows
            // GetByPreInscrito returns for it (the rows its sibling lists are built from), and
            // only then deletes the row itself.
            PIUtilizadorIrmaosList list = PIUtilizadorIrmaosList.GetByrefPIUtilizador(ID);
            foreach (var item in list)
            {
                item.Delete();
            }
            list = PIUtilizadorIrmaosList.GetByPreInscrito(ID);
            foreach (var item in list)
            {
                item.Delete();
            }
            return base.Delete();
        }
    }
}
