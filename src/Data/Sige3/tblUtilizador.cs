/*
 * Maps one user record of the Sige3 database onto a flat set of fields and converts it to and from
 * the position-based lists that DBEntityBase works with. Loading goes through InitFromReader,
 * which copies 105 reader columns by index. Saving goes through FillParametersInsert and
 * FillParametersUpdate, which emit the same 103 values in the same fixed order; the update adds
 * the ID at the end. FillProperties and FillTypes describe those 103 slots by name and by CLR
 * type, so all five lists must stay aligned index by index. The properties are thin virtual
 * wrappers, but persistence reads the backing fields directly, except for deleted and ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.DirectoryServices;
using System.Net.Sockets;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Resources;
using System.Web;
using System.Runtime.CompilerServices;

using QuabeLor;
using QuabeLor.Data;

using System.Data.Odbc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.Net.Http;
using NLog;
using System.Diagnostics.Contracts;
using System.Security;
using QuabeLor.Copyright;
using QuabeLor.Forms;
using System.Web.SessionState;
using System.Security.Principal;
using System.Web.Configuration;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract, so only a derived type can be instantiated. Every field is a primitive, string,
    /// decimal, DateTime, enum or byte array, so the whole state is covered by the Serializable
    /// marking without custom handling.
    /// </summary>
    [Serializable()]
    public abstract class tblUtilizador : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// Holds no logic of its own and passes the database to the base class. The Fill methods
        /// later call GetPC and GetUSR on the inherited Database member, so that member must be
        /// usable by the time an insert or update runs.
        /// </summary>
        public tblUtilizador(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// One field backs both ID and UtilizadorID. It is never sent as an insert value, is
        /// appended as the last update value, and is loaded from reader column 102.
        /// </summary>
        long _ID = 0;
        /// <summary>
        /// A fresh entity starts as NotDeleted. The value is written as its Int32 form at parameter
        /// 18 and rebuilt from GetInt32(18) on load, so the enum's numeric values are what the
        /// column stores.
        /// </summary>
        Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// This and the other bool flags default to false, so a new entity inserts false for every
        /// flag it was never given, including every OLD-prefixed one. All of them are still written
        /// and read like any other column.
        /// </summary>
        bool _UtilizadorRegistadoSIGEPT = false;
        bool _EncarregadoRegistadoSIGEPT = false;
        bool _RefeicoesMultiplas = false;
        bool _OLDHorarioTurma = false;
        /// <summary>
        /// String fields default to the empty string rather than null. An insert therefore sends ""
        /// for any text that was never assigned, and null only reaches the parameter list when a
        /// setter is explicitly given null.
        /// </summary>
        string _ExternalID = "";
        /// <summary>
        /// Both decimal limits start at 0. The persistence lists put LimiteCredito at index 30 and
        /// LimiteDiario at 31, the reverse of their declaration order here; only the list order
        /// matters for the mapping.
        /// </summary>
        decimal _LimiteDiario = 0;
        decimal _LimiteCredito = 0;
        /// <summary>
        /// This and the other long references default to 0. Only refFeriasPerfil, refImagem,
        /// refTurno and refVector are wrapped in SetReference when saved; the rest, including this
        /// one, are sent as the raw number.
        /// </summary>
        long _refRefeitorio = 0;
        long _OLDrefBusZona = 0;
        long _refGestorConta = 0;
        long _OLDrefEscalao2 = 0;
        bool _OLDEscalao2Seg = false;
        bool _OLDEscalao2Ter = false;
        bool _OLDEscalao2Qua = false;
        bool _OLDEscalao2Qui = false;
        bool _OLDEscalao2Sex = false;
        bool _OLDEscalao2Sab = false;
        bool _OLDEscalao2Dom = false;
        string _WindowsUserName = "";
        string _NContribuinte = "";
        string _Observacoes = "";
        bool _OLDBusSemCursoZona = false;
        bool _OLDUsaAcessoEscolar = false;
        long _OLDrefAcessoRegraEscolar = 0;
        bool _SMSActivo = false;
        bool _OLDAcessoIntervalos = false;
        bool _OLDAlmocoSeg = false;
        bool _OLDAlmocoTer = false;
        bool _OLDAlmocoQua = false;
        bool _OLDAlmocoQui = false;
        bool _OLDAlmocoSex = false;
        bool _OLDAlmocoSab = false;
        bool _OLDAlmocoDom = false;
        long _OLDrefEstablecimento = 0;
        long _refLinguagem = 0;
        bool _OLDSaidaAcompanhado = false;
        bool _PodeAutorizarCompra = false;
        bool _RequerAutorizacaoCompra = false;
        bool _CompraParaFactura = false;
        string _NumeroSegurancaSocial = "";
        int _RegistoNIF = 0;
        long _refUtilizadorClasse = 0;
        /// <summary>
        /// The only field whose default is null, so an entity that never receives a fingerprint
        /// sends a null object at insert parameter 28. Its declared type in FillTypes is byte[].
        /// </summary>
        byte[] _FingerPrint = null;
        int _FingerPrintNumber = 0;
        int _Checksum1 = 0;
        int _Checksum2 = 0;
        long _refTerminalRegisto = 0;
        int _Tipo = 0;
        string _EmailUtilizador = "";
        string _SessionToken = "";
        long _refEntidade = 0;
        int _Estado = 0;
        /// <summary>
        /// Password and Salt are opaque strings to this class. Whatever a caller assigns is what
        /// lands at parameter 71 and parameter 92, and what is read back from those columns on
        /// load.
        /// </summary>
        string _Password = "";
        string _Salt = "";
        /// <summary>
        /// Every DateTime field starts at 1 January 1800 instead of DateTime.MinValue. On save,
        /// each of the seven dates in the parameter lists passes through GetValidDateTime rather
        /// than being added directly.
        /// </summary>
        DateTime _DataAlteracaoPassword = new DateTime(1800, 1, 1);
        DateTime _DataAlteracaoPin = new DateTime(1800, 1, 1);
        DateTime _DataAlteracaoPinEncarregado = new DateTime(1800, 1, 1);
        string _Apelidos = "";
        string _NomesProprios = "";
        string _NomeCartao = "";
        string _EENIF = "";
        string _E360ID = "";
        /// <summary>
        /// Loaded from reader column 100 and otherwise only exposed through its property. It
        /// appears in neither parameter list nor in FillProperties, so changing it in memory never
        /// reaches the database through this class.
        /// </summary>
        DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// _USR and _PC are filled from reader columns 101 and 72. On save, their slots take
        /// Database.GetUSR() and Database.GetPC() instead, so the values held here are not the ones
        /// written back.
        /// </summary>
        long _USR = 0;
        long _PC = 0;
        string _Nome = "";
        string _NomeCompleto = "";
        int _Sexo = 0;
        DateTime _DataNascimento = new DateTime(1800, 1, 1);
        string _Naturalidade = "";
        string _Localidade = "";
        string _Morada = "";
        string _CodigoPostal = "";
        string _CodigoPostalExtencao = "";
        string _CodigoPostalDesignacao = "";
        string _Pin = "";
        string _BI = "";
        DateTime _BIDataEmissao = new DateTime(1800, 1, 1);
        DateTime _BIValidade = new DateTime(1800, 1, 1);
        string _BIArquivo = "";
        DateTime _DataIncricao = new DateTime(1800, 1, 1);
        string _Empresa = "";
        string _Nacionalidade = "";
        string _EncEducacao = "";
        string _Email = "";
        string _TelCasa = "";
        string _TelEmprego = "";
        string _Telemovel = "";
        string _AcesoWeb = "";
        long _OLDrefEscalao = 0;
        bool _OLDAcessoLivre = false;
        bool _OLDAcessoAlmoco = false;
        bool _OLDAcessoUltimoTempo = false;
        long _refImagem = 0;
        long _refVector = 0;
        long _Processo = 0;
        long _refTurno = 0;
        string _Codigo = "";
        bool _OLDAcessoFuros = false;
        long _refFeriasPerfil = 0;
        bool _ProlongamentosActive = false;
        bool _ProlongamentoDefault = false;
        long _refProlongamento = 0;



        /// <summary>
        /// ID and UtilizadorID read and write the same _ID field, so setting either one changes the
        /// other. Update parameters read ID through the property, so a derived override of ID
        /// decides the value in the final update slot.
        /// </summary>
        public override long ID { get { return _ID; } set { _ID = value; } }
        public long UtilizadorID { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// The parameter lists read deleted through this overridable property rather than the
        /// field. A derived class that overrides it changes what is saved, while InitFromReader
        /// still assigns _deleted directly.
        /// </summary>
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        /// <summary>
        /// This and the following properties are virtual, but the insert, update and load methods
        /// touch the underscore fields directly. Overriding a getter or setter in a derived class
        /// therefore does not change what is persisted or loaded.
        /// </summary>
        public virtual bool UtilizadorRegistadoSIGEPT { get { return _UtilizadorRegistadoSIGEPT; } set { _UtilizadorRegistadoSIGEPT = value; } }
        public virtual bool EncarregadoRegistadoSIGEPT { get { return _EncarregadoRegistadoSIGEPT; } set { _EncarregadoRegistadoSIGEPT = value; } }
        public virtual bool RefeicoesMultiplas { get { return _RefeicoesMultiplas; } set { _RefeicoesMultiplas = value; } }
        public virtual bool OLDHorarioTurma { get { return _OLDHorarioTurma; } set { _OLDHorarioTurma = value; } }
        public virtual string ExternalID { get { return _ExternalID; } set { _ExternalID = value; } }
        public virtual decimal LimiteDiario { get { return _LimiteDiario; } set { _LimiteDiario = value; } }
        public virtual decimal LimiteCredito { get { return _LimiteCredito; } set { _LimiteCredito = value; } }
        public virtual long refRefeitorio { get { return _refRefeitorio; } set { _refRefeitorio = value; } }
        public virtual long OLDrefBusZona { get { return _OLDrefBusZona; } set { _OLDrefBusZona = value; } }
        public virtual long refGestorConta { get { return _refGestorConta; } set { _refGestorConta = value; } }
        public virtual long OLDrefEscalao2 { get { return _OLDrefEscalao2; } set { _OLDrefEscalao2 = value; } }
        public virtual bool OLDEscalao2Seg { get { return _OLDEscalao2Seg; } set { _OLDEscalao2Seg = value; } }
        public virtual bool OLDEscalao2Ter { get { return _OLDEscalao2Ter; } set { _OLDEscalao2Ter = value; } }
        public virtual bool OLDEscalao2Qua { get { return _OLDEscalao2Qua; } set { _OLDEscalao2Qua = value; } }
        public virtual bool OLDEscalao2Qui { get { return _OLDEscalao2Qui; } set { _OLDEscalao2Qui = value; } }
        public virtual bool OLDEscalao2Sex { get { return _OLDEscalao2Sex; } set { _OLDEscalao2Sex = value; } }
        public virtual bool OLDEscalao2Sab { get { return _OLDEscalao2Sab; } set { _OLDEscalao2Sab = value; } }
        public virtual bool OLDEscalao2Dom { get { return _OLDEscalao2Dom; } set { _OLDEscalao2Dom = value; } }
        public virtual string WindowsUserName { get { return _WindowsUserName; } set { _WindowsUserName = value; } }
        public virtual string NContribuinte { get { return _NContribuinte; } set { _NContribuinte = value; } }
        public virtual string Observacoes { get { return _Observacoes; } set { _Observacoes = value; } }
        public virtual bool OLDBusSemCursoZona { get { return _OLDBusSemCursoZona; } set { _OLDBusSemCursoZona = value; } }
        public virtual bool OLDUsaAcessoEscolar { get { return _OLDUsaAcessoEscolar; } set { _OLDUsaAcessoEscolar = value; } }
        public virtual long OLDrefAcessoRegraEscolar { get { return _OLDrefAcessoRegraEscolar; } set { _OLDrefAcessoRegraEscolar = value; } }
        public virtual bool SMSActivo { get { return _SMSActivo; } set { _SMSActivo = value; } }
        public virtual bool OLDAcessoIntervalos { get { return _OLDAcessoIntervalos; } set { _OLDAcessoIntervalos = value; } }
        public virtual bool OLDAlmocoSeg { get { return _OLDAlmocoSeg; } set { _OLDAlmocoSeg = value; } }
        public virtual bool OLDAlmocoTer { get { return _OLDAlmocoTer; } set { _OLDAlmocoTer = value; } }
        public virtual bool OLDAlmocoQua { get { return _OLDAlmocoQua; } set { _OLDAlmocoQua = value; } }
        public virtual bool OLDAlmocoQui { get { return _OLDAlmocoQui; } set { _OLDAlmocoQui = value; } }
        public virtual bool OLDAlmocoSex { get { return _OLDAlmocoSex; } set { _OLDAlmocoSex = value; } }
        public virtual bool OLDAlmocoSab { get { return _OLDAlmocoSab; } set { _OLDAlmocoSab = value; } }
        public virtual bool OLDAlmocoDom { get { return _OLDAlmocoDom; } set { _OLDAlmocoDom = value; } }
        public virtual long OLDrefEstablecimento { get { return _OLDrefEstablecimento; } set { _OLDrefEstablecimento = value; } }
        public virtual long refLinguagem { get { return _refLinguagem; } set { _refLinguagem = value; } }
        public virtual bool OLDSaidaAcompanhado { get { return _OLDSaidaAcompanhado; } set { _OLDSaidaAcompanhado = value; } }
        public virtual bool PodeAutorizarCompra { get { return _PodeAutorizarCompra; } set { _PodeAutorizarCompra = value; } }
        public virtual bool RequerAutorizacaoCompra { get { return _RequerAutorizacaoCompra; } set { _RequerAutorizacaoCompra = value; } }
        public virtual bool CompraParaFactura { get { return _CompraParaFactura; } set { _CompraParaFactura = value; } }
        public virtual string NumeroSegurancaSocial { get { return _NumeroSegurancaSocial; } set { _NumeroSegurancaSocial = value; } }
        public virtual int RegistoNIF { get { return _RegistoNIF; } set { _RegistoNIF = value; } }
        public virtual long refUtilizadorClasse { get { return _refUtilizadorClasse; } set { _refUtilizadorClasse = value; } }
        /// <summary>
        /// The getter hands out the stored array reference itself, and the setter keeps the
        /// caller's array. Changing the array's elements afterwards changes what this entity will
        /// save, with no copy in between.
        /// </summary>
        public virtual byte[] FingerPrint { get { return _FingerPrint; } set { _FingerPrint = value; } }
        public virtual int FingerPrintNumber { get { return _FingerPrintNumber; } set { _FingerPrintNumber = value; } }
        public virtual int Checksum1 { get { return _Checksum1; } set { _Checksum1 = value; } }
        public virtual int Checksum2 { get { return _Checksum2; } set { _Checksum2 = value; } }
        public virtual long refTerminalRegisto { get { return _refTerminalRegisto; } set { _refTerminalRegisto = value; } }
        public virtual int Tipo { get { return _Tipo; } set { _Tipo = value; } }
        public virtual string EmailUtilizador { get { return _EmailUtilizador; } set { _EmailUtilizador = value; } }
        public virtual string SessionToken { get { return _SessionToken; } set { _SessionToken = value; } }
        public virtual long refEntidade { get { return _refEntidade; } set { _refEntidade = value; } }
        public virtual int Estado { get { return _Estado; } set { _Estado = value; } }
        public virtual string Password { get { return _Password; } set { _Password = value; } }
        public virtual string Salt { get { return _Salt; } set { _Salt = value; } }
        public virtual DateTime DataAlteracaoPassword { get { return _DataAlteracaoPassword; } set { _DataAlteracaoPassword = value; } }
        public virtual DateTime DataAlteracaoPin { get { return _DataAlteracaoPin; } set { _DataAlteracaoPin = value; } }
        public virtual DateTime DataAlteracaoPinEncarregado { get { return _DataAlteracaoPinEncarregado; } set { _DataAlteracaoPinEncarregado = value; } }
        public virtual string Apelidos { get { return _Apelidos; } set { _Apelidos = value; } }
        public virtual string NomesProprios { get { return _NomesProprios; } set { _NomesProprios = value; } }
        public virtual string NomeCartao { get { return _NomeCartao; } set { _NomeCartao = value; } }
        public virtual string EENIF { get { return _EENIF; } set { _EENIF = value; } }
        public virtual string E360ID { get { return _E360ID; } set { _E360ID = value; } }
        /// <summary>
        /// Assigning UPD only changes the in-memory value, since no save list includes it. The only
        /// source of a persisted value is column 100 during InitFromReader.
        /// </summary>
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
        /// <summary>
        /// As with PC below, a value assigned here is overwritten on the next load and ignored on
        /// save. The insert and update lists ask Database for the value at the time of saving.
        /// </summary>
        public virtual long USR { get { return _USR; } set { _USR = value; } }
        public virtual long PC { get { return _PC; } set { _PC = value; } }
        public virtual string Nome { get { return _Nome; } set { _Nome = value; } }
        public virtual string NomeCompleto { get { return _NomeCompleto; } set { _NomeCompleto = value; } }
        public virtual int Sexo { get { return _Sexo; } set { _Sexo = value; } }
        public virtual DateTime DataNascimento { get { return _DataNascimento; } set { _DataNascimento = value; } }
        public virtual string Naturalidade { get { return _Naturalidade; } set { _Naturalidade = value; } }
        public virtual string Localidade { get { return _Localidade; } set { _Localidade = value; } }
        public virtual string Morada { get { return _Morada; } set { _Morada = value; } }
        public virtual string CodigoPostal { get { return _CodigoPostal; } set { _CodigoPostal = value; } }
        public virtual string CodigoPostalExtencao { get { return _CodigoPostalExtencao; } set { _CodigoPostalExtencao = value; } }
        public virtual string CodigoPostalDesignacao { get { return _CodigoPostalDesignacao; } set { _CodigoPostalDesignacao = value; } }
        public virtual string Pin { get { return _Pin; } set { _Pin = value; } }
        public virtual string BI { get { return _BI; } set { _BI = value; } }
        public virtual DateTime BIDataEmissao { get { return _BIDataEmissao; } set { _BIDataEmissao = value; } }
        public virtual DateTime BIValidade { get { return _BIValidade; } set { _BIValidade = value; } }
        public virtual string BIArquivo { get { return _BIArquivo; } set { _BIArquivo = value; } }
        public virtual DateTime DataIncricao { get { return _DataIncricao; } set { _DataIncricao = value; } }
        public virtual string Empresa { get { return _Empresa; } set { _Empresa = value; } }
        public virtual string Nacionalidade { get { return _Nacionalidade; } set { _Nacionalidade = value; } }
        public virtual string EncEducacao { get { return _EncEducacao; } set { _EncEducacao = value; } }
        public virtual string Email { get { return _Email; } set { _Email = value; } }
        public virtual string TelCasa { get { return _TelCasa; } set { _TelCasa = value; } }
        public virtual string TelEmprego { get { return _TelEmprego; } set { _TelEmprego = value; } }
        public virtual string Telemovel { get { return _Telemovel; } set { _Telemovel = value; } }
        public virtual string AcesoWeb { get { return _AcesoWeb; } set { _AcesoWeb = value; } }
        public virtual long OLDrefEscalao { get { return _OLDrefEscalao; } set { _OLDrefEscalao = value; } }
        public virtual bool OLDAcessoLivre { get { return _OLDAcessoLivre; } set { _OLDAcessoLivre = value; } }
        public virtual bool OLDAcessoAlmoco { get { return _OLDAcessoAlmoco; } set { _OLDAcessoAlmoco = value; } }
        public virtual bool OLDAcessoUltimoTempo { get { return _OLDAcessoUltimoTempo; } set { _OLDAcessoUltimoTempo = value; } }
        public virtual long refImagem { get { return _refImagem; } set { _refImagem = value; } }
        public virtual long refVector { get { return _refVector; } set { _refVector = value; } }
        public virtual long Processo { get { return _Processo; } set { _Processo = value; } }
        public virtual long refTurno { get { return _refTurno; } set { _refTurno = value; } }
        public virtual string Codigo { get { return _Codigo; } set { _Codigo = value; } }
        public virtual bool OLDAcessoFuros { get { return _OLDAcessoFuros; } set { _OLDAcessoFuros = value; } }
        public virtual long refFeriasPerfil { get { return _refFeriasPerfil; } set { _refFeriasPerfil = value; } }
        public virtual bool ProlongamentosActive { get { return _ProlongamentosActive; } set { _ProlongamentosActive = value; } }
        public virtual bool ProlongamentoDefault { get { return _ProlongamentoDefault; } set { _ProlongamentoDefault = value; } }
        public virtual long refProlongamento { get { return _refProlongamento; } set { _refProlongamento = value; } }


        /// <summary>
        /// Produces the 103 insert values in a fixed positional order, one per name in
        /// FillProperties and one per type in FillTypes. Adding, removing or moving a column
        /// requires the same edit at the same index in all three lists, and usually in
        /// InitFromReader as well. For example, Pin is index 73 in this list, in FillProperties and
        /// in the reader.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add(_AcesoWeb);
            Parameters.Add(_Apelidos);
            Parameters.Add(_BI);
            Parameters.Add(_BIArquivo);
            // Dates go through GetValidDateTime, which lets the 1800-01-01 defaults and any other
            // held value be adjusted before reaching the database. The same seven dates use it in
            // the update list.
            Parameters.Add(GetValidDateTime(_BIDataEmissao));
            Parameters.Add(GetValidDateTime(_BIValidade));
            Parameters.Add(_Checksum1);
            Parameters.Add(_Checksum2);
            Parameters.Add(_Codigo);
            Parameters.Add(_CodigoPostal);
            Parameters.Add(_CodigoPostalDesignacao);
            Parameters.Add(_CodigoPostalExtencao);
            Parameters.Add(_CompraParaFactura);
            Parameters.Add(GetValidDateTime(_DataAlteracaoPassword));
            Parameters.Add(GetValidDateTime(_DataAlteracaoPin));
            Parameters.Add(GetValidDateTime(_DataAlteracaoPinEncarregado));
            Parameters.Add(GetValidDateTime(_DataIncricao));
            Parameters.Add(GetValidDateTime(_DataNascimento));
            // Uses the deleted property, cast to Int32, so the column receives the enum's numeric
            // value. This matches typeof(int) at index 18 in FillTypes.
            Parameters.Add((Int32)deleted);
            Parameters.Add(_E360ID);
            Parameters.Add(_EENIF);
            Parameters.Add(_Email);
            Parameters.Add(_EmailUtilizador);
            Parameters.Add(_Empresa);
            Parameters.Add(_EncarregadoRegistadoSIGEPT);
            Parameters.Add(_EncEducacao);
            Parameters.Add(_Estado);
            Parameters.Add(_ExternalID);
            // This may add a null object when no fingerprint was assigned, because _FingerPrint
            // defaults to null.
            Parameters.Add(_FingerPrint);
            Parameters.Add(_FingerPrintNumber);
            // Index 30 is LimiteCredito and index 31 is LimiteDiario. The reader, FillProperties
            // and FillTypes all use this same pair order.
            Parameters.Add(_LimiteCredito);
            Parameters.Add(_LimiteDiario);
            Parameters.Add(_Localidade);
            Parameters.Add(_Morada);
            Parameters.Add(_Nacionalidade);
            Parameters.Add(_Naturalidade);
            Parameters.Add(_NContribuinte);
            Parameters.Add(_Nome);
            Parameters.Add(_NomeCartao);
            Parameters.Add(_NomeCompleto);
            Parameters.Add(_NomesProprios);
            Parameters.Add(_NumeroSegurancaSocial);
            Parameters.Add(_Observacoes);
            Parameters.Add(_OLDAcessoAlmoco);
            Parameters.Add(_OLDAcessoFuros);
            Parameters.Add(_OLDAcessoIntervalos);
            Parameters.Add(_OLDAcessoLivre);
            Parameters.Add(_OLDAcessoUltimoTempo);
            Parameters.Add(_OLDAlmocoDom);
            Parameters.Add(_OLDAlmocoQua);
            Parameters.Add(_OLDAlmocoQui);
            Parameters.Add(_OLDAlmocoSab);
            Parameters.Add(_OLDAlmocoSeg);
            Parameters.Add(_OLDAlmocoSex);
            Parameters.Add(_OLDAlmocoTer);
            Parameters.Add(_OLDBusSemCursoZona);
            Parameters.Add(_OLDEscalao2Dom);
            Parameters.Add(_OLDEscalao2Qua);
            Parameters.Add(_OLDEscalao2Qui);
            Parameters.Add(_OLDEscalao2Sab);
            Parameters.Add(_OLDEscalao2Seg);
            Parameters.Add(_OLDEscalao2Sex);
            Parameters.Add(_OLDEscalao2Ter);
            Parameters.Add(_OLDHorarioTurma);
            Parameters.Add(_OLDrefAcessoRegraEscolar);
            Parameters.Add(_OLDrefBusZona);
            Parameters.Add(_OLDrefEscalao);
            Parameters.Add(_OLDrefEscalao2);
            Parameters.Add(_OLDrefEstablecimento);
            Parameters.Add(_OLDSaidaAcompanhado);
            Parameters.Add(_OLDUsaAcessoEscolar);
            Parameters.Add(_Password);
            // Fills the PC slot, index 72, from Database on every insert, ignoring _PC.
            // FillProperties names this slot PC and FillTypes types it as long.
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Pin);
            Parameters.Add(_PodeAutorizarCompra);
            Parameters.Add(_Processo);
            Parameters.Add(_ProlongamentoDefault);
            Parameters.Add(_ProlongamentosActive);
            Parameters.Add(_RefeicoesMultiplas);
            Parameters.Add(_refEntidade);
            // Only four reference fields are passed through SetReference; the others at
            // neighbouring indexes go raw. The update list applies SetReference to the same four,
            // and both lists have to keep that choice consistent.
            Parameters.Add(SetReference(_refFeriasPerfil));
            Parameters.Add(_refGestorConta);
            Parameters.Add(SetReference(_refImagem));
            Parameters.Add(_refLinguagem);
            Parameters.Add(_refProlongamento);
            Parameters.Add(_refRefeitorio);
            Parameters.Add(_refTerminalRegisto);
            Parameters.Add(SetReference(_refTurno));
            Parameters.Add(_refUtilizadorClasse);
            Parameters.Add(SetReference(_refVector));
            Parameters.Add(_RegistoNIF);
            Parameters.Add(_RequerAutorizacaoCompra);
            Parameters.Add(_Salt);
            Parameters.Add(_SessionToken);
            Parameters.Add(_Sexo);
            Parameters.Add(_SMSActivo);
            Parameters.Add(_TelCasa);
            Parameters.Add(_Telemovel);
            Parameters.Add(_TelEmprego);
            Parameters.Add(_Tipo);
            // Fills the USR slot, index 100, from Database rather than from _USR. This is the
            // first index where the insert list and the reader disagree, because the reader has
            // UPD at 100.
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_UtilizadorRegistadoSIGEPT);
            // WindowsUserName is the last of the 103 values, at index 102; in the reader it sits
            // at column 104.
            Parameters.Add(_WindowsUserName);
        }

        /// <summary>
        /// Emits exactly the insert values in the same order, including fresh GetPC and GetUSR
        /// values and the same SetReference and GetValidDateTime wrapping. It then appends the ID,
        /// giving 104 parameters. Any change made to FillParametersInsert has to be mirrored here
        /// line for line, or the update's placeholders will receive shifted values.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add(_AcesoWeb);
            Parameters.Add(_Apelidos);
            Parameters.Add(_BI);
            Parameters.Add(_BIArquivo);
            Parameters.Add(GetValidDateTime(_BIDataEmissao));
            Parameters.Add(GetValidDateTime(_BIValidade));
            Parameters.Add(_Checksum1);
            Parameters.Add(_Checksum2);
            Parameters.Add(_Codigo);
            Parameters.Add(_CodigoPostal);
            Parameters.Add(_CodigoPostalDesignacao);
            Parameters.Add(_CodigoPostalExtencao);
            Parameters.Add(_CompraParaFactura);
            Parameters.Add(GetValidDateTime(_DataAlteracaoPassword));
            Parameters.Add(GetValidDateTime(_DataAlteracaoPin));
            Parameters.Add(GetValidDateTime(_DataAlteracaoPinEncarregado));
            Parameters.Add(GetValidDateTime(_DataIncricao));
            Parameters.Add(GetValidDateTime(_DataNascimento));
            Parameters.Add((Int32)deleted);
            Parameters.Add(_E360ID);
            Parameters.Add(_EENIF);
            Parameters.Add(_Email);
            Parameters.Add(_EmailUtilizador);
            Parameters.Add(_Empresa);
            Parameters.Add(_EncarregadoRegistadoSIGEPT);
            Parameters.Add(_EncEducacao);
            Parameters.Add(_Estado);
            Parameters.Add(_ExternalID);
            Parameters.Add(_FingerPrint);
            Parameters.Add(_FingerPrintNumber);
            Parameters.Add(_LimiteCredito);
            Parameters.Add(_LimiteDiario);
            Parameters.Add(_Localidade);
            Parameters.Add(_Morada);
            Parameters.Add(_Nacionalidade);
            Parameters.Add(_Naturalidade);
            Parameters.Add(_NContribuinte);
            Parameters.Add(_Nome);
            Parameters.Add(_NomeCartao);
            Parameters.Add(_NomeCompleto);
            Parameters.Add(_NomesProprios);
            Parameters.Add(_NumeroSegurancaSocial);
            Parameters.Add(_Observacoes);
            Parameters.Add(_OLDAcessoAlmoco);
            Parameters.Add(_OLDAcessoFuros);
            Parameters.Add(_OLDAcessoIntervalos);
            Parameters.Add(_OLDAcessoLivre);
            Parameters.Add(_OLDAcessoUltimoTempo);
            Parameters.Add(_OLDAlmocoDom);
            Parameters.Add(_OLDAlmocoQua);
            Parameters.Add(_OLDAlmocoQui);
            Parameters.Add(_OLDAlmocoSab);
            Parameters.Add(_OLDAlmocoSeg);
            Parameters.Add(_OLDAlmocoSex);
            Parameters.Add(_OLDAlmocoTer);
            Parameters.Add(_OLDBusSemCursoZona);
            Parameters.Add(_OLDEscalao2Dom);
            Parameters.Add(_OLDEscalao2Qua);
            Parameters.Add(_OLDEscalao2Qui);
            Parameters.Add(_OLDEscalao2Sab);
            Parameters.Add(_OLDEscalao2Seg);
            Parameters.Add(_OLDEscalao2Sex);
            Parameters.Add(_OLDEscalao2Ter);
            Parameters.Add(_OLDHorarioTurma);
            Parameters.Add(_OLDrefAcessoRegraEscolar);
            Parameters.Add(_OLDrefBusZona);
            Parameters.Add(_OLDrefEscalao);
            Parameters.Add(_OLDrefEscalao2);
            Parameters.Add(_OLDrefEstablecimento);
            Parameters.Add(_OLDSaidaAcompanhado);
            Parameters.Add(_OLDUsaAcessoEscolar);
            Parameters.Add(_Password);
            // As on insert, the PC slot is filled from Database on every update and not from the
            // loaded _PC. Saving an entity can therefore change this column even when no property
            // was touched.
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Pin);
            Parameters.Add(_PodeAutorizarCompra);
            Parameters.Add(_Processo);
            Parameters.Add(_ProlongamentoDefault);
            Parameters.Add(_ProlongamentosActive);
            Parameters.Add(_RefeicoesMultiplas);
            Parameters.Add(_refEntidade);
            Parameters.Add(SetReference(_refFeriasPerfil));
            Parameters.Add(_refGestorConta);
            Parameters.Add(SetReference(_refImagem));
            Parameters.Add(_refLinguagem);
            Parameters.Add(_refProlongamento);
            Parameters.Add(_refRefeitorio);
            Parameters.Add(_refTerminalRegisto);
            Parameters.Add(SetReference(_refTurno));
            Parameters.Add(_refUtilizadorClasse);
            Parameters.Add(SetReference(_refVector));
            Parameters.Add(_RegistoNIF);
            Parameters.Add(_RequerAutorizacaoCompra);
            Parameters.Add(_Salt);
            Parameters.Add(_SessionToken);
            Parameters.Add(_Sexo);
            Parameters.Add(_SMSActivo);
            Parameters.Add(_TelCasa);
            Parameters.Add(_Telemovel);
            Parameters.Add(_TelEmprego);
            Parameters.Add(_Tipo);
            // The USR slot is likewise filled from Database on every update, regardless of the
            // _USR value loaded at column 101.
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_UtilizadorRegistadoSIGEPT);
            Parameters.Add(_WindowsUserName);

            // ID goes after all 103 column values as parameter index 103. The statement's final
            // placeholder must be the one that takes it, so nothing may be appended after this
            // line without also changing the statement.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Copies a row into the fields by column index, expecting 105 columns. Indexes 0 to 99
        /// follow exactly the order of the parameter lists. After that the reader has UPD at 100,
        /// USR at 101 and ID at 102, followed by UtilizadorRegistadoSIGEPT at 103 and
        /// WindowsUserName at 104, while the parameter lists continue with USR at 100,
        /// UtilizadorRegistadoSIGEPT at 101 and WindowsUserName at 102. The query that feeds this
        /// reader has to produce columns in exactly this layout.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _AcesoWeb = dr.GetString(0);
            _Apelidos = dr.GetString(1);
            _BI = dr.GetString(2);
            _BIArquivo = dr.GetString(3);
            _BIDataEmissao = dr.GetDateTime(4);
            _BIValidade = dr.GetDateTime(5);
            _Checksum1 = dr.GetInt32(6);
            _Checksum2 = dr.GetInt32(7);
            _Codigo = dr.GetString(8);
            _CodigoPostal = dr.GetString(9);
            _CodigoPostalDesignacao = dr.GetString(10);
            _CodigoPostalExtencao = dr.GetString(11);
            _CompraParaFactura = dr.GetBoolean(12);
            _DataAlteracaoPassword = dr.GetDateTime(13);
            _DataAlteracaoPin = dr.GetDateTime(14);
            _DataAlteracaoPinEncarregado = dr.GetDateTime(15);
            _DataIncricao = dr.GetDateTime(16);
            _DataNascimento = dr.GetDateTime(17);
            // Rebuilds the enum from the stored integer, the reverse of the Int32 cast on save. A
            // number with no named Deleteds member is still assigned without error, because C#
            // enum casts are not checked.
            _deleted = (Deleteds)dr.GetInt32(18);
            _E360ID = dr.GetString(19);
            _EENIF = dr.GetString(20);
            _Email = dr.GetString(21);
            _EmailUtilizador = dr.GetString(22);
            _Empresa = dr.GetString(23);
            _EncarregadoRegistadoSIGEPT = dr.GetBoolean(24);
            _EncEducacao = dr.GetString(25);
            _Estado = dr.GetInt32(26);
            _ExternalID = dr.GetString(27);
            // FingerPrint comes from the custom reader's GetBytes at column 28. Whatever that call
            // returns, including a possible null, becomes the array later handed out by the
            // FingerPrint property.
            _FingerPrint = dr.GetBytes(28);
            _FingerPrintNumber = dr.GetInt32(29);
            _LimiteCredito = dr.GetDecimal(30);
            _LimiteDiario = dr.GetDecimal(31);
            _Localidade = dr.GetString(32);
            _Morada = dr.GetString(33);
            _Nacionalidade = dr.GetString(34);
            _Naturalidade = dr.GetString(35);
            _NContribuinte = dr.GetString(36);
            _Nome = dr.GetString(37);
            _NomeCartao = dr.GetString(38);
            _NomeCompleto = dr.GetString(39);
            _NomesProprios = dr.GetString(40);
            _NumeroSegurancaSocial = dr.GetString(41);
            _Observacoes = dr.GetString(42);
            _OLDAcessoAlmoco = dr.GetBoolean(43);
            _OLDAcessoFuros = dr.GetBoolean(44);
            _OLDAcessoIntervalos = dr.GetBoolean(45);
            _OLDAcessoLivre = dr.GetBoolean(46);
            _OLDAcessoUltimoTempo = dr.GetBoolean(47);
            _OLDAlmocoDom = dr.GetBoolean(48);
            _OLDAlmocoQua = dr.GetBoolean(49);
            _OLDAlmocoQui = dr.GetBoolean(50);
            _OLDAlmocoSab = dr.GetBoolean(51);
            _OLDAlmocoSeg = dr.GetBoolean(52);
            _OLDAlmocoSex = dr.GetBoolean(53);
            _OLDAlmocoTer = dr.GetBoolean(54);
            _OLDBusSemCursoZona = dr.GetBoolean(55);
            _OLDEscalao2Dom = dr.GetBoolean(56);
            _OLDEscalao2Qua = dr.GetBoolean(57);
            _OLDEscalao2Qui = dr.GetBoolean(58);
            _OLDEscalao2Sab = dr.GetBoolean(59);
            _OLDEscalao2Seg = dr.GetBoolean(60);
            _OLDEscalao2Sex = dr.GetBoolean(61);
            _OLDEscalao2Ter = dr.GetBoolean(62);
            _OLDHorarioTurma = dr.GetBoolean(63);
            _OLDrefAcessoRegraEscolar = dr.GetInt64(64);
            _OLDrefBusZona = dr.GetInt64(65);
            _OLDrefEscalao = dr.GetInt64(66);
            _OLDrefEscalao2 = dr.GetInt64(67);
            _OLDrefEstablecimento = dr.GetInt64(68);
            _OLDSaidaAcompanhado = dr.GetBoolean(69);
            _OLDUsaAcessoEscolar = dr.GetBoolean(70);
            _Password = dr.GetString(71);
            // PC is loaded here so the property reflects the stored row, even though saves replace
            // it with Database.GetPC().
            _PC = dr.GetInt64(72);
            _Pin = dr.GetString(73);
            _PodeAutorizarCompra = dr.GetBoolean(74);
            _Processo = dr.GetInt64(75);
            _ProlongamentoDefault = dr.GetBoolean(76);
            _ProlongamentosActive = dr.GetBoolean(77);
            _RefeicoesMultiplas = dr.GetBoolean(78);
            _refEntidade = dr.GetInt64(79);
            // refFeriasPerfil, refImagem, refTurno and refVector are read back as plain Int64
            // values here, even though saving sends them through SetReference. Whatever form
            // SetReference stores must still read back through GetInt64.
            _refFeriasPerfil = dr.GetInt64(80);
            _refGestorConta = dr.GetInt64(81);
            _refImagem = dr.GetInt64(82);
            _refLinguagem = dr.GetInt64(83);
            _refProlongamento = dr.GetInt64(84);
            _refRefeitorio = dr.GetInt64(85);
            _refTerminalRegisto = dr.GetInt64(86);
            _refTurno = dr.GetInt64(87);
            _refUtilizadorClasse = dr.GetInt64(88);
            _refVector = dr.GetInt64(89);
            _RegistoNIF = dr.GetInt32(90);
            _RequerAutorizacaoCompra = dr.GetBoolean(91);
            _Salt = dr.GetString(92);
            _SessionToken = dr.GetString(93);
            _Sexo = dr.GetInt32(94);
            _SMSActivo = dr.GetBoolean(95);
            _TelCasa = dr.GetString(96);
            _Telemovel = dr.GetString(97);
            _TelEmprego = dr.GetString(98);
            _Tipo = dr.GetInt32(99);
            // Column 100 is the only source of UPD. This extra column ahead of USR is what pushes
            // the last reader indexes two places past their parameter positions.
            _UPD = dr.GetDateTime(100);
            _USR = dr.GetInt64(101);
            // The row's ID comes from column 102, between USR and UtilizadorRegistadoSIGEPT. It
            // sets the same field that UtilizadorID exposes.
            _ID = dr.GetInt64(102);
            _UtilizadorRegistadoSIGEPT = dr.GetBoolean(103);
            _WindowsUserName = dr.GetString(104);
            // Returns true in every case once all assignments finish. If any getter throws, the
            // exception propagates and the fields assigned before it keep their new values while
            // later fields keep their previous ones.
            return true;
        }

        /// <summary>
        /// Lists the 103 property names in the same order as the insert values, so index n here
        /// names insert value n. PC and USR are included even though their values come from
        /// Database, while UPD and ID, which are never sent as insert values, are left out. Each
        /// string must match a property name exactly, including case.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("AcesoWeb");
            propriedades.Add("Apelidos");
            propriedades.Add("BI");
            propriedades.Add("BIArquivo");
            propriedades.Add("BIDataEmissao");
            propriedades.Add("BIValidade");
            propriedades.Add("Checksum1");
            propriedades.Add("Checksum2");
            propriedades.Add("Codigo");
            propriedades.Add("CodigoPostal");
            propriedades.Add("CodigoPostalDesignacao");
            propriedades.Add("CodigoPostalExtencao");
            propriedades.Add("CompraParaFactura");
            propriedades.Add("DataAlteracaoPassword");
            propriedades.Add("DataAlteracaoPin");
            propriedades.Add("DataAlteracaoPinEncarregado");
            propriedades.Add("DataIncricao");
            propriedades.Add("DataNascimento");
            // The lowercase spelling matches the deleted property. It sits at index 18, the same
            // slot that receives the Int32 cast on save.
            propriedades.Add("deleted");
            propriedades.Add("E360ID");
            propriedades.Add("EENIF");
            propriedades.Add("Email");
            propriedades.Add("EmailUtilizador");
            propriedades.Add("Empresa");
            propriedades.Add("EncarregadoRegistadoSIGEPT");
            propriedades.Add("EncEducacao");
            propriedades.Add("Estado");
            propriedades.Add("ExternalID");
            propriedades.Add("FingerPrint");
            propriedades.Add("FingerPrintNumber");
            propriedades.Add("LimiteCredito");
            propriedades.Add("LimiteDiario");
            propriedades.Add("Localidade");
            propriedades.Add("Morada");
            propriedades.Add("Nacionalidade");
            propriedades.Add("Naturalidade");
            propriedades.Add("NContribuinte");
            propriedades.Add("Nome");
            propriedades.Add("NomeCartao");
            propriedades.Add("NomeCompleto");
            propriedades.Add("NomesProprios");
            propriedades.Add("NumeroSegurancaSocial");
            propriedades.Add("Observacoes");
            propriedades.Add("OLDAcessoAlmoco");
            propriedades.Add("OLDAcessoFuros");
            propriedades.Add("OLDAcessoIntervalos");
            propriedades.Add("OLDAcessoLivre");
            propriedades.Add("OLDAcessoUltimoTempo");
            propriedades.Add("OLDAlmocoDom");
            propriedades.Add("OLDAlmocoQua");
            propriedades.Add("OLDAlmocoQui");
            propriedades.Add("OLDAlmocoSab");
            propriedades.Add("OLDAlmocoSeg");
            propriedades.Add("OLDAlmocoSex");
            propriedades.Add("OLDAlmocoTer");
            propriedades.Add("OLDBusSemCursoZona");
            propriedades.Add("OLDEscalao2Dom");
            propriedades.Add("OLDEscalao2Qua");
            propriedades.Add("OLDEscalao2Qui");
            propriedades.Add("OLDEscalao2Sab");
            propriedades.Add("OLDEscalao2Seg");
            propriedades.Add("OLDEscalao2Sex");
            propriedades.Add("OLDEscalao2Ter");
            propriedades.Add("OLDHorarioTurma");
            propriedades.Add("OLDrefAcessoRegraEscolar");
            propriedades.Add("OLDrefBusZona");
            propriedades.Add("OLDrefEscalao");
            propriedades.Add("OLDrefEscalao2");
            propriedades.Add("OLDrefEstablecimento");
            propriedades.Add("OLDSaidaAcompanhado");
            propriedades.Add("OLDUsaAcessoEscolar");
            propriedades.Add("Password");
            // Index 72 names the slot whose insert value comes from Database.GetPC(), not from the
            // PC property.
            propriedades.Add("PC");
            propriedades.Add("Pin");
            propriedades.Add("PodeAutorizarCompra");
            propriedades.Add("Processo");
            propriedades.Add("ProlongamentoDefault");
            propriedades.Add("ProlongamentosActive");
            propriedades.Add("RefeicoesMultiplas");
            propriedades.Add("refEntidade");
            propriedades.Add("refFeriasPerfil");
            propriedades.Add("refGestorConta");
            propriedades.Add("refImagem");
            propriedades.Add("refLinguagem");
            propriedades.Add("refProlongamento");
            propriedades.Add("refRefeitorio");
            propriedades.Add("refTerminalRegisto");
            propriedades.Add("refTurno");
            propriedades.Add("refUtilizadorClasse");
            propriedades.Add("refVector");
            propriedades.Add("RegistoNIF");
            propriedades.Add("RequerAutorizacaoCompra");
            propriedades.Add("Salt");
            propriedades.Add("SessionToken");
            propriedades.Add("Sexo");
            propriedades.Add("SMSActivo");
            propriedades.Add("TelCasa");
            propriedades.Add("Telemovel");
            propriedades.Add("TelEmprego");
            propriedades.Add("Tipo");
            // Index 100 names the USR slot, filled from Database.GetUSR() on save. The reader's
            // column 100 is UPD instead, so this list cannot be used to index the reader beyond
            // 99.
            propriedades.Add("USR");
            propriedades.Add("UtilizadorRegistadoSIGEPT");
            propriedades.Add("WindowsUserName");
        }

        /// <summary>
        /// Declares the CLR type of each of the 103 slots, parallel to FillProperties. Each entry
        /// matches its property's type, except deleted at index 18, declared as int because the
        /// enum travels as its integer. For example, index 28 is byte[] for FingerPrint and index
        /// 29 is int for FingerPrintNumber.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            // The int entry for deleted agrees with the Int32 cast in both parameter lists and
            // with GetInt32(18) in the reader.
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            // The only non-scalar type in the list, matching the FingerPrint array at index 28.
            tipos.Add(typeof(byte[]));
            tipos.Add(typeof(int));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            // Starts a run of 21 bool slots, indexes 43 to 63: the five OLDAcesso flags, seven
            // OLDAlmoco days, OLDBusSemCursoZona, seven OLDEscalao2 days and OLDHorarioTurma, in
            // the same order as the other lists.
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            // Five long slots, indexes 64 to 68, for the OLDref fields. They are followed by two
            // more bools for OLDSaidaAcompanhado and OLDUsaAcessoEscolar.
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            // long for the PC slot at index 72, matching _PC and the value Database.GetPC() is
            // expected to supply.
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            // Starts eleven long slots, indexes 79 to 89, for refEntidade through refVector. These
            // include the four that pass through SetReference on save.
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            // long for the USR slot at index 100, followed by the bool and string slots for
            // UtilizadorRegistadoSIGEPT and WindowsUserName.
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            // The 103rd and last type. Its index, 102, matches the WindowsUserName insert value
            // and the last FillProperties name.
            tipos.Add(typeof(string));
        }


    }
}
