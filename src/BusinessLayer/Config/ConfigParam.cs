/*
 * Reads, caches and writes configuration entries: a key (Chave) with a text value (Valor),
 * optionally tied to an application (refApp) and a workstation (refPosto). The static lookups
 * share one cached list, _params. GetParamList loads it for the current computer and application,
 * or for a given posto, and reloads it once it is over a minute old. GetAll1, GetAllPorPosto,
 * GetRowAll and GetList pick entries from that list, and the many named properties wrap them with
 * keys from ConfigParamKeys. Save rewrites or inserts a row and empties the cache. An unfound key
 * gives a fresh ConfigParam whose Valor is empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Collections.Generic;
using QuabeLor.Business;
using QuabeLor.SIGE.Config.Params;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor;


namespace QuabeLor.BusinessLayer.Config
{
    public partial class ConfigParam : corConfigParam, ISecTables
    {
        /// <summary>
        /// With none as its only member, NoError is true for every named value and ErrorMsg returns
        /// an empty string whatever it is given. A new failure case needs both a member here and a
        /// case in ErrorMsg before it produces any text.
        /// </summary>
        public enum Errors
        {
            none,
        }

        /// <summary>
        /// Cache behind Aplicacao. It is filled on the first read from refApp and cleared whenever
        /// refApp is written through its override, so it matches the id it was loaded for as long
        /// as the id changes only through that property.
        /// </summary>
        private QuabeLor.Business.Config.Aplicacoes.Aplicacao _aplicacao;
        /// <summary>
        /// Fallback text for AplicacaoNome. It is replaced by the resolved application's name
        /// whenever that name is non-empty.
        /// </summary>
        private string _aplicacaoNome;
        /// <summary>
        /// Fallback text for PostoNome. It is replaced by the resolved posto's name whenever that
        /// name is non-empty.
        /// </summary>
        private string _postoNome;
        private bool _MultiplosValores;

        /// <summary>
        /// Public and writable, but CanUpdate and CanDelete reset it to none before they report
        /// through NoError, so a value set beforehand does not survive either call.
        /// </summary>
        public Errors Error;
 
        /// <summary>
        /// Sets every column to a neutral default: not deleted, stamped with MioTime.Now, user,
        /// machine, id and both references 0, key and value empty. refApp and refPosto are assigned
        /// through the overrides below, so both lookup caches start cleared. The empty Valor makes
        /// Exists false. The lookups build their miss result with this constructor, and this is how
        /// callers tell an absent entry from a stored one.
        /// </summary>
        public ConfigParam(Sige3Database db) : base (db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            Chave = "";
            ConfigParamID = 0;
            refApp = 0;
            refPosto = 0;
            Valor = "";
        }

        #region Formatação/valores convertidos
        /// <summary>
        /// Read-write decimal view of Valor. The getter parses the text with MioConv.ToDecimal on
        /// every read. The setter stores value.ToString(), which formats with the current thread
        /// culture, so 12.5m is written as "12,5" under a culture with a comma decimal separator.
        /// The stored text is what every other reader of this entry sees, including other machines.
        /// </summary>
        public decimal ValorAsDec
        {
            get
            {
                return MioConv.ToDecimal(Valor);
            }
            set
            {
                Valor = value.ToString();
            }
        }

        public double ValorAsDou
        {
            get
            {
                return MioConv.ToDouble(Valor);
            }
            set
            {
                Valor = value.ToString();
            }
        }

        /// <summary>
        /// Integer view of Valor. Assigning 6 stores "6", and reading parses the text again with
        /// MioConv.ToInt on every access; nothing is cached on the instance.
        /// </summary>
        public int ValorAsInt
        {
            get
            {
                return MioConv.ToInt(Valor);
            }
            set
            {
                Valor = value.ToString();
            }
        }

        /// <summary>
        /// Long view of Valor. It keeps values beyond the int range: assigning 3000000000 stores
        /// all ten digits, a number that ValorAsInt could not carry.
        /// </summary>
        public long ValorAsLong
        {
            get
            {
                return MioConv.ToLong(Valor);
            }
            set
            {
                Valor = value.ToString();
            }
        }

        #endregion


        #region string override

        /// <summary>
        /// The override only forwards to the base key column; what it adds is the BloqueiaProp
        /// attribute on the property.
        /// </summary>
        [BloqueiaProp]
        public override string Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }

        /// <summary>
        /// Every typed reader and writer in this class (ValorAs*, As*, Exists, AsBool) reads or
        /// writes through this property, so a change to it affects all of them at once.
        /// </summary>
        [BloqueiaProp]
        public override string Valor
        {
            get
            {
                return base.Valor;
            }
            set
            {
                base.Valor = value;
            }
        }

        #endregion


        #region
        /// <summary>
        /// The setter does not keep the object passed in. It stores only AplicacaoID in refApp, or
        /// 0 for null, and that write clears the cache. The next get therefore loads a fresh
        /// instance by id through GetAplicacao, rather than returning the object that was assigned.
        /// </summary>
        public QuabeLor.Business.Config.Aplicacoes.Aplicacao Aplicacao
        {
            get
            {
                return GetAplicacao();
            }
            set
            {
                SetAplicacao(value);
            }
        }

        /// <summary>
        /// Returns the cached application if one is held. Otherwise it looks the application up by
        /// refApp with Aplicacao.GetByID and keeps the result. A null result is not remembered, so
        /// while the lookup finds nothing, each access queries again.
        /// </summary>
        private QuabeLor.Business.Config.Aplicacoes.Aplicacao GetAplicacao()
        {
            if (_aplicacao != null)
                return _aplicacao;
            _aplicacao = QuabeLor.Business.Config.Aplicacoes.Aplicacao.GetByID(Database, refApp);
            return _aplicacao;
        }

        private void SetAplicacao(QuabeLor.Business.Config.Aplicacoes.Aplicacao value)
        {
            if (value == null)
                refApp = 0;
            else
                refApp = value.AplicacaoID;
        }

        /// <summary>
        /// Clearing _aplicacao right after writing the id keeps Aplicacao in step with refApp.
        /// Without it, a changed id would keep returning the application loaded for the old id.
        /// </summary>
        [BloqueiaProp]
        public override long refApp
        {
            get
            {
                return base.refApp;
            }
            set
            {
                base.refApp = value;
                _aplicacao = null;
            }
        }
        /// <summary>
        /// Prefers the live name of the resolved application. A value assigned here only shows when
        /// no application resolves or when its name is empty.
        /// </summary>
        public string AplicacaoNome
        {
            get
            {
                return GetAplicacaoNome();
            }
            set
            {
                _aplicacaoNome = value;
            }
        }

        /// <summary>
        /// Worked through: with an application named "A1" the result is "A1" and the field is
        /// overwritten with it. With no application and an earlier assignment of "B2", it returns
        /// "B2". With neither, it stores and returns "". Each test reads Aplicacao, which may query
        /// the database when nothing is cached.
        /// </summary>
        private string GetAplicacaoNome()
        {
            if (Aplicacao != null && Aplicacao.Nome.Length > 0)
                _aplicacaoNome = Aplicacao.Nome;
            else if (_aplicacaoNome == null)
                _aplicacaoNome = "";

            return _aplicacaoNome;
        }

        #endregion
        #region


        /// <summary>
        /// Works like Aplicacao. Setting stores only PostoID in refPosto, or 0 for null, and the
        /// next get loads the posto by id.
        /// </summary>
        public QuabeLor.Business.Config.RedeSIGE.Postos.Posto Posto
        {
            get
            {
                return GetPosto();
            }
            set
            {
                SetPosto(value);
            }
        }

        /// <summary>
        /// Lazy load keyed on refPosto and kept in _posto until refPosto is written again. A null
        /// lookup result is not kept, so it is retried on every access.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto GetPosto()
        {
            if (_posto != null)
                return _posto;
            _posto = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.GetByID(Database, refPosto);
            return _posto;
        }

        private void SetPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto value)
        {
            if (value == null)
                refPosto = 0;
            else
                refPosto = value.PostoID;
        }

        /// <summary>
        /// Same precedence as AplicacaoNome: a non-empty name on the resolved posto wins over any
        /// value assigned here.
        /// </summary>
        public string PostoNome
        {
            get
            {
                return GetPostoNome();
            }
            set
            {
                _postoNome = value;
            }
        }



        /// <summary>
        /// The empty string is stored, not only returned. Later reads then skip the null branch
        /// until a setter or a resolved name replaces it.
        /// </summary>
        private string GetPostoNome()
        {
            if (Posto != null && Posto.Nome.Length > 0)
                _postoNome = Posto.Nome;
            else if (_postoNome == null)
                _postoNome = "";
            return _postoNome;
        }

        /// <summary>
        /// Clears _posto so the Posto getter reloads for the new id. The constructor depends on
        /// this when it sets refPosto to 0.
        /// </summary>
        [BloqueiaProp]
        public override long refPosto
        {
            get
            {
                return base.refPosto;
            }
            set
            {
                base.refPosto = value;
                _posto = null;
            }
        }
        #endregion
		

        /// <summary>
        /// Plain in-memory flag. Save decides between single and multiple values from its own
        /// argument and does not read this property.
        /// </summary>
        public bool MultiplosValores
        {
            get
            {
                return _MultiplosValores;
            }
            set
            {
                _MultiplosValores = value;
            }
        }


        #region Properties
        #region String
        /// <summary>
        /// Returns Valor unchanged, including the empty string that a lookup miss carries.
        /// </summary>
        public string AsString
        {
            get
            {
                return this.Valor;
            }
        }
        #endregion

        #region Numeric
        /// <summary>
        /// Read-only counterpart of ValorAsLong. It uses the same MioConv.ToLong parse, so both
        /// give the same number for the same text.
        /// </summary>
        public long AsLong
        {
            get
            {
                return MioConv.ToLong(this.Valor);
            }
        }
        /// <summary>
        /// Read-only counterpart of ValorAsDec. It uses MioConv.ToDecimal, so text written by
        /// ValorAsDec in the current culture is parsed by the same converter.
        /// </summary>
        public decimal AsDecimal
        {
            get
            {
                return MioConv.ToDecimal(this.Valor);
            }
        }
        public double AsDouble
        {
            get
            {
                return MioConv.ToDouble(this.Valor);
            }
        }

        /// <summary>
        /// Read-only int reading through MioConv.ToInt, which is also the first test inside AsBool.
        /// </summary>
        public int AsInt
        {
            get
            {
                return MioConv.ToInt(this.Valor);
            }
        }

        /// <summary>
        /// True when MioConv.ToInt reads Valor as 1, or when Valor is exactly "True" or "true". The
        /// string tests are exact and case-sensitive: "TRUE" matches neither, and then only the
        /// integer test can make it true. The integer conversion always runs first, before either
        /// string comparison.
        /// </summary>
        public bool AsBool
        {
            get
            {
                return MioConv.ToInt(this.Valor) == 1 || this.Valor == "True" || this.Valor == "true";
            }
        }

        /// <summary>
        /// Treats an absent entry as switched on. Worked through: Valor "" gives Exists false, so
        /// the result is true whatever AsBool says. Valor "0" exists, so the result is AsBool, true
        /// only if MioConv.ToInt reads it as 1. Valor "true" gives true through AsBool.
        /// </summary>
        public bool AsDefaultAsTrueBool
        {
            get
            {
                return this.AsBool || !this.Exists;
            }
        }
        #endregion

        #region Date
        /// <summary>
        /// Date-only reading through MioConv.ToDate. A lookup miss still returns an object with
        /// empty text, so check Exists first when an unset date must be told apart from a stored
        /// one.
        /// </summary>
        public DateTime AsDate
        {
            get
            {
                return MioConv.ToDate(this.Valor);
            }
        }
        #endregion

        #region DateTime
        /// <summary>
        /// Date and time reading. It passes false as the second argument of MioConv.ToDateTime.
        /// </summary>
        public DateTime AsDateTime
        {
            get
            {
                return MioConv.ToDateTime(this.Valor, false);
            }
        }
        #endregion

        #region Time
        /// <summary>
        /// Time-of-day reading through MioConv.ToTime, applied to the same stored text that AsDate
        /// and AsDateTime use.
        /// </summary>
        public DateTime AsTime
        {
            get
            {
                return MioConv.ToTime(this.Valor);
            }
        }
        #endregion

        /// <summary>
        /// Only the exact empty string counts as absent. A stored single space or "0" exists, and a
        /// null Valor compares unequal to "" and so also counts as existing. Lookup misses return a
        /// constructor-built entry whose Valor is "", and that is what makes this false for them.
        /// </summary>
        public bool Exists
        {
            
            get
            {
                return this.Valor != "";
            }
        }
        #endregion

        /// <summary>
        /// Shallow copy via MemberwiseClone. Every field is copied as it stands, including the
        /// cached application and posto references and the write flag that CalcularHash reports;
        /// referenced objects are shared. Assigning Valor on the copy replaces only the copy's
        /// string. This is the way to change a value taken from the shared cache without altering
        /// the cached instance.
        /// </summary>
        public ConfigParam Clone()
        {
            return (ConfigParam)this.MemberwiseClone();
        }

        /// <summary>
        /// Delegates to the overload below with the current Error.
        /// </summary>
        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        /// <summary>
        /// The switch has no cases, so every input, none included, falls through to the empty
        /// string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }

            return "";
        }

        /// <summary>
        /// True exactly when Error is none. With the enum as it stands, that holds for every named
        /// value.
        /// </summary>
        public override bool NoError
        {
            get
            {
                return this.Error == Errors.none;
            }
        }

        /// <summary>
        /// Clears Error and then reports NoError, with nothing checked in between, so it returns
        /// true for every entry.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// Same reset-then-report shape as CanUpdate, so it also returns true for every entry.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        #region DataStore
        /// <summary>
        /// Thread-local slot read by GetAll1(string). If a thread stores a Posto in it with
        /// Thread.SetData, lookups on that thread use that posto instead of MioApplication.PostoPC;
        /// other threads are not affected. Any other object, or nothing, leaves PostoPC in effect.
        /// The setter is public, so replacing the slot makes whatever was stored in the old one
        /// invisible here.
        /// </summary>
        public static LocalDataStoreSlot DataStoreSlot{ get; set; }
        /// <summary>
        /// Runs once before the type is first used, so the slot exists before any GetAll1 call
        /// reads it.
        /// </summary>
        static ConfigParam()
        {
            DataStoreSlot = Thread.AllocateDataSlot();
        }
        #endregion

        /// <summary>
        /// The single cached list shared by every static lookup and by both GetParamList overloads.
        /// Null means the next lookup reloads, and this is how Refresh and Save force fresh data.
        /// It is a static field, so each process holds its own copy.
        /// </summary>
        private static ConfigParamList _params;
        /// <summary>
        /// Time of the last completed load. A lookup reloads once MioTime.Now is more than one
        /// minute past it. It starts at the time the type is first used, but _params starts null,
        /// so the first lookup loads anyway.
        /// </summary>
        private static DateTime _paramLastUpd = MioTime.Now;
        /// <summary>
        /// Lock object held by the posto overload of GetParamList while it checks, reloads and
        /// returns the cache.
        /// </summary>
        private static object blockparam = new object();


        /// <summary>
        /// Computer id the parameterless GetParamList last loaded for. A different id on a later
        /// call forces a reload even inside the one-minute window.
        /// </summary>
        private static long lastPosto = 0;

        /// <summary>
        /// The computer id comes from Sige3AppBase.Info.Computer, or is 0 when either part is null.
        /// Worked through: a list loaded 59 seconds ago for computer 7 is reused for computer 7. At
        /// exactly 60 seconds TotalMinutes is 1, which is not over 1, so the list is still reused.
        /// At 61 seconds, or at once if the id is now 8, a new list is built.
        /// </summary>
        private static ConfigParamList GetParamList()
        {
            long posto = (Sige3AppBase.Info == null || Sige3AppBase.Info.Computer == null) ? 0 : Sige3AppBase.Info.Computer.ID;

            if (_params == null || MioTime.Now.Subtract(_paramLastUpd).TotalMinutes > 1 || lastPosto != posto)
            {
                // lastPosto is recorded before the select runs, so a failed load still counts as
                // being for the new id at the next comparison.
                lastPosto = posto;
                // From here _params points at the new list. If the fallback select also throws,
                // the exception leaves this method with _paramLastUpd unchanged.
                _params = new ConfigParamList(Sige3AppBase.Database);
                try
                {
                    // Tries the newer select first. Any exception falls back to the older one with
                    // the same arguments. A missing computer or application is passed as id 0; the
                    // application is the one Save and GetAll1 use (MioApplication.Aplicacao).
                    _params.SelectRowbyPostoAplicacao2(Sige3AppBase.Info.Computer == null ? 0 : Sige3AppBase.Info.Computer.ID, MioApplication.Aplicacao == null ? 0 : MioApplication.Aplicacao.AplicacaoID);
                }
                catch
                {
                    _params.SelectRowbyPostoAplicacao(Sige3AppBase.Info.Computer == null ? 0 : Sige3AppBase.Info.Computer.ID, MioApplication.Aplicacao == null ? 0 : MioApplication.Aplicacao.AplicacaoID);
                }

                // Stamped only after one of the selects returns, so the one-minute window counts
                // from the end of a completed load, not from its start.
                _paramLastUpd = MioTime.Now;
            }


            return _params;
        }

        /// <summary>
        /// Same reload rule as the parameterless overload, a null list or one more than a minute
        /// old, but it loads rows for p.ID with application id 0. It neither reads nor writes
        /// lastPosto. p must not be null when a reload is due, since p.ID is read only then. It
        /// shares _params and _paramLastUpd with the other overload, so whichever loads last
        /// supplies both.
        /// </summary>
        private static ConfigParamList GetParamList(QuabeLor.Business.Config.RedeSIGE.Postos.Posto p)
        {
            lock (blockparam)
            {
                if (_params == null || MioTime.Now.Subtract(_paramLastUpd).TotalMinutes > 1)
                {
                    _params = new ConfigParamList(Sige3AppBase.Database);
                    try
                    {
                        _params.SelectRowbyPostoAplicacao2(p.ID, 0);
                    }
                    catch
                    {
                        _params.SelectRowbyPostoAplicacao(p.ID, 0);
                    }
                    _paramLastUpd = MioTime.Now;
                }
                return _params;
            }
        }

        /// <summary>
        /// Drops the cache so the next lookup through either overload reloads. _paramLastUpd and
        /// lastPosto are left alone, because the null test alone triggers the reload. It clears
        /// only this process's copy.
        /// </summary>
        public static void Refresh()
        {
            _params = null;
        }

        /// <summary>
        /// Takes the posto from the thread slot, falling back to MioApplication.PostoPC, and the
        /// application from MioApplication.Aplicacao, then searches the cached list for chave with
        /// IndexOfChave2. A hit returns the cached instance itself, shared with every caller until
        /// the next reload. A miss returns a new ConfigParam whose Valor is empty, whose Exists is
        /// false and whose ConfigParamID is 0.
        /// </summary>
        internal static ConfigParam GetAll1(string chave)
        {
            object slotData = Thread.GetData(DataStoreSlot);

            QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto = MioApplication.PostoPC;
            // The as cast yields null for any slot content that is not a Posto, which leaves
            // PostoPC in place.
            QuabeLor.Business.Config.RedeSIGE.Postos.Posto pd = slotData as QuabeLor.Business.Config.RedeSIGE.Postos.Posto;
            if (pd != null)
                posto = pd;
            QuabeLor.Business.Config.Aplicacoes.Aplicacao app = MioApplication.Aplicacao;

            // The cache is loaded for the computer id, while the search uses the slot or PostoPC
            // posto. The two can differ when the slot holds a posto other than this computer's.
            ConfigParamList t = GetParamList();
            int i;
            i = t.IndexOfChave2(posto, app, chave);
            if (i == -1)
                return new ConfigParam(Sige3AppBase.Database);

            return t[i];
        }

        /// <summary>
        /// Filters the cached list on Chave alone, with an exact case-sensitive comparison. It
        /// therefore returns cached entries for every posto and application under that key, not
        /// only the current pair. It does not consult the thread slot, and an absent key gives an
        /// empty result.
        /// </summary>
        internal static List<ConfigParam> GetList(string chave)
        {
            QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto = MioApplication.PostoPC;
            QuabeLor.Business.Config.Aplicacoes.Aplicacao app = MioApplication.Aplicacao;

            ConfigParamList t = GetParamList();
            return t.FindAll(delegate(ConfigParam p)
            {
                return p.Chave == chave;
            }).ConvertAll(j => j);
        }

        /// <summary>
        /// Passes a null application to IndexOfChave2 and goes through the posto overload of
        /// GetParamList, so the search is for the posto alone. A miss gives the same fresh, empty
        /// ConfigParam as GetAll1.
        /// </summary>
        public static ConfigParam GetAllPorPosto(string chave, QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto)
        {
            QuabeLor.Business.Config.Aplicacoes.Aplicacao app = null;
            ConfigParamList t = GetParamList(posto);
            int i;
            i = t.IndexOfChave2(posto, app, chave);
            if (i == -1)
                return new ConfigParam(Sige3AppBase.Database);

            return t[i];
        }

        /// <summary>
        /// Differs from GetAllPorPosto only in searching with MioApplication.Aplicacao instead of
        /// null. Both search the list that the posto overload loads with application id 0.
        /// </summary>
        public static ConfigParam GetAll1(string chave, QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto)
        {
            QuabeLor.Business.Config.Aplicacoes.Aplicacao app = MioApplication.Aplicacao;
            ConfigParamList t = GetParamList(posto);
            int i;
            i = t.IndexOfChave2(posto, app, chave);
            if (i == -1)
                return new ConfigParam(Sige3AppBase.Database);

            return t[i];
        }
        #region ListaParaMuitosValores
        /// <summary>
        /// Collects every entry that IndexOfChave2 finds for PostoPC, the current application and
        /// chave. It searches a copy of the cache so that removing each found entry, which stops
        /// the next search finding it again, leaves the shared list intact. Worked through with two
        /// matches: pass one moves one entry into resp, pass two moves the other, and pass three
        /// gets -1 and stops. resp then holds both, in the order found.
        /// </summary>
        internal static ConfigParamList GetRowAll(string chave)
        {
            //Indice para a chave
            int i = 0;

            QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto = MioApplication.PostoPC;
            QuabeLor.Business.Config.Aplicacoes.Aplicacao app = MioApplication.Aplicacao;

            ConfigParamList t = GetParamList();
            ConfigParamList all = new ConfigParamList(Sige3AppBase.Database);
            // The copy holds the same entry objects as the cache. Only membership is private to
            // this method; the entries themselves are shared.
            all.AddRange(t);
            ConfigParamList resp = new ConfigParamList(Sige3AppBase.Database);
            // The loop also ends once all is empty. That covers a cache in which every entry
            // matched, and it also means an empty cache yields an empty result without any search.
            while (all.Count > 0 && i != -1)
            {
                i = all.IndexOfChave2(posto, app, chave);
                if (i != -1)
                {
                    resp.Add(all[i]);
                    all.RemoveAt(i);
                }
            }

            return resp;
        }
        #endregion

        /// <summary>
        /// Single-value save for the current application and MioApplication.PostoPC. See the
        /// five-argument overload for how the row is found and whether it is inserted or updated.
        /// </summary>
        public static ConfigParam Save(string chave, string value)
        {
            return Save(MioApplication.Aplicacao, MioApplication.PostoPC, chave, value, false);
        }
        /// <summary>
        /// Same defaults as above, with the caller choosing whether value takes part in finding the
        /// row.
        /// </summary>
        public static ConfigParam Save(string chave, string value, bool Multiplosvalores)
        {
            return Save(MioApplication.Aplicacao, MioApplication.PostoPC, chave, value, Multiplosvalores);
        }


        /// <summary>
        /// Empties the cache first, so the next lookup reloads even if the write below throws. It
        /// then loads every row, using the newer select and falling back to the older one on any
        /// exception, and chooses a finder by which of posto and app are non-null. A -1 result
        /// inserts a new row with app, posto, chave and value. Any other index overwrites Valor on
        /// that row and updates it. The entry returned is the one written, not a cached instance.
        /// </summary>
        public static ConfigParam Save(QuabeLor.Business.Config.Aplicacoes.Aplicacao app, QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto, string chave, string value, bool Multiplosvalores)
        {
            _params = null;
            ConfigParam param;

            // Save searches this list, freshly loaded from the database, not the shared cache. A
            // row saved by another process since this one's cache was filled can therefore still
            // be found and updated.
            ConfigParamList paramList = new ConfigParamList(Sige3AppBase.Database);
            try
            {
                paramList.SelectRowAll2();
            }
            catch
            {
                paramList.SelectRowAll1();
            }

            int index = -1;

            // Without multiple values, the row is found by key plus whichever of posto and app are
            // given. Worked through: a posto P with a null app uses IndexOfChavePosto(P, chave). A
            // null posto with an app uses the app-only finder. Both null uses the key-only finder.
            if (!Multiplosvalores)
            {

                if (posto != null && app != null)
                    index = paramList.IndexOfChavePostoApp(posto, app, chave);
                else if (posto != null)
                    index = paramList.IndexOfChavePosto(posto, chave);
                else if (app != null)
                    index = paramList.IndexOfChaveApp(app, chave);
                else
                    index = paramList.IndexOfChave(chave);
            }
            else
            {

                // The same four cases, each also given value. Whenever the finder returns -1, a
                // further row is inserted under the same key rather than an existing one being
                // changed.
                if (posto != null && app != null)
                    index = paramList.IndexOfChavePostoApp(posto, app, chave, value);
                else if (posto != null)
                    index = paramList.IndexOfChavePosto(posto, chave, value);
                else if (app != null)
                    index = paramList.IndexOfChaveApp(app, chave, value);
                else
                    index = paramList.IndexOfChave(chave, value);
            }

            if (index == -1)
            {
                // Built with the constructor defaults. Assigning Aplicacao and Posto next stores
                // only their ids, or 0 for null, in refApp and refPosto.
                param = new ConfigParam(Sige3AppBase.Database);
                param.Aplicacao = app;
                param.Posto = posto;
                param.Chave = chave;
                param.Valor = value;
                // Passes the same fixed literal that Insert(string), Update(string) and
                // Delete(string) compare against. With any other string they return true without
                // writing.
                param.Insert("muqak8wR7wrEbust");
            }
            else
            {
                // The found row keeps its other columns, including its posto and application; only
                // Valor changes before the update.
                param = paramList[index];
                param.Valor = value;
                param.Update("muqak8wR7wrEbust");
            }
            return param;
        }


        #region Chaves de valores a usar em todo o SIGE

        #region TR2000
        /// <summary>
        /// From here on, every property is a read-only wrapper. It takes a key string from Key and
        /// hands it to GetAll1, GetRowAll or GetList, with no caching or conversion of its own.
        /// Being internal static, the wrappers are visible only inside this assembly; code
        /// elsewhere uses Save and the public lookups instead.
        /// </summary>
        internal static ConfigParam TR2000PathBDAcessos
        {
            get
            {
                return GetAll1(Key.TR2000PathBDAcessos);
            }
        }
        /// <summary>
        /// Like every GetAll1 wrapper, the row chosen depends on the calling thread: a Posto stored
        /// in DataStoreSlot on this thread changes which cached entry comes back.
        /// </summary>
        internal static ConfigParam TR2000PathBDUtilizadores
        {
            get
            {
                return GetAll1(Key.TR2000PathBDUtilizadores);
            }
        }
        #endregion

        /// <summary>
        /// A new ConfigParamKeys is built on every read, so each wrapper below allocates one per
        /// access. The key strings themselves are defined in that class.
        /// </summary>
        public static ConfigParamKeys Key
        {
            get
            {
                return new ConfigParamKeys();
            }
        }

        #region Plano de senhas
        /// <summary>
        /// Multi-row entry. It returns every matching row through GetRowAll instead of one through
        /// GetAll1, so an empty list, not an empty ConfigParam, stands for an absent key.
        /// </summary>
        internal static ConfigParamList PlanoSenhas
        {
            get
            {
                return GetRowAll(Key.PlanoSenhas);
            }
        }
        #endregion
		
        /// <summary>
        /// A lookup miss here returns an unsaved entry with ConfigParamID 0. Changing its Valor
        /// stores nothing, because persisting needs Save or the Insert overload given the fixed
        /// literal.
        /// </summary>
        internal static ConfigParam QuabeLorAdmin
        {
            get
            {
                return GetAll1(Key.QuabeLorAdmin);
            }
        }
		
       /// <summary>
       /// The returned object can be read as a flag with AsBool, where an absent row counts as off,
       /// or with AsDefaultAsTrueBool, where it counts as on. The caller's choice decides the
       /// unconfigured behaviour.
       /// </summary>
       internal static ConfigParam LogSQL
        {
            get
            {
                return GetAll1(Key.LogSQL);
            }
        }

        /// <summary>
        /// Each read searches the cached list with IndexOfChave2. The list is reloaded at most once
        /// a minute for a steady computer id, so repeated reads usually cost a search rather than a
        /// query.
        /// </summary>
        internal static ConfigParam LogToDBVending
        {
            get
            {
                return GetAll1(Key.LogToDBVending);
            }
        }

        internal static ConfigParam LogVendingMaquina
        {
            get
            {
                return GetAll1(Key.LogVendingMaquina);
            }
        }

        /// <summary>
        /// The cache is loaded for computer id 0 while Sige3AppBase.Info or its Computer is null.
        /// Before that information is set, this reads the entries loaded for id 0, and the cache
        /// reloads as soon as a real id appears.
        /// </summary>
        internal static ConfigParam UsaRemoting
        {
            get
            {
                return GetAll1(Key.UsaRemoting);
            }
        }

        /// <summary>
        /// The returned object is the cached instance. Assigning its Valor changes what every later
        /// lookup of this key sees until the cache reloads, and writes nothing to the database;
        /// Clone gives a private copy.
        /// </summary>
        internal static ConfigParam ModoFuncionamentoSistema
        {
            get
            {
                return GetAll1(Key.ModoFuncionamentoSistema);
            }
        }

        internal static ConfigParam SisteaUsaRequerAutorizacao
        {
            get
            {
                return GetAll1(Key.SisteaUsaRequerAutorizacao);
            }
        }

        internal static ConfigParam HeaderMBReferencias
        {
            get
            {
                return GetAll1(Key.HeaderMBReferencias);
            }
        }

        internal static ConfigParam EntidadeMBReferencias
        {
            get
            {
                return GetAll1(Key.EntidadeMBReferencias);
            }
        }

        /// <summary>
        /// As a switch, AsBool is true for a value MioConv.ToInt reads as 1, or for "True" or
        /// "true". AsDefaultAsTrueBool also turns it on when no row exists.
        /// </summary>
        internal static ConfigParam SistemaEmFormacao
        {
            get
            {
                return GetAll1(Key.SistemaEmFormacao);
            }
        }

        /// <summary>
        /// Text entries such as this one come back unparsed through AsString or Valor. An empty
        /// string means no cached row matched the current posto and application.
        /// </summary>
        internal static ConfigParam RemotingConnection
        {
            get
            {
                return GetAll1(Key.RemotingConnection);
            }

        }

        /// <summary>
        /// Numeric entries can be read through AsInt or AsLong. Both parse Valor through MioConv on
        /// every call; nothing is cached on the instance.
        /// </summary>
        internal static ConfigParam RemotingPorto
        {
            get
            {
                return GetAll1(Key.RemotingPorto);
            }

        }

        internal static ConfigParam ImprimirFicha
        {
            get
            {
                return GetAll1(Key.ImprimirFicha);
            }

        }

        internal static ConfigParam SMSServer
        {
            get
            {
                return GetAll1(Key.SMSServer);
            }
        }

        /// <summary>
        /// To change this setting persistently, Save(Key.UsaParque, value) writes it for the
        /// current application and PostoPC and clears the cache, so the next read of this wrapper
        /// reloads and sees the new row.
        /// </summary>
        internal static ConfigParam UsaParque
        {
            get
            {
                return GetAll1(Key.UsaParque);
            }
        }

        internal static ConfigParam MBPassword
        {
            get
            {
                return GetAll1(Key.MBPassword);
            }
        }

        /// <summary>
        /// AsInt runs MioConv.ToInt over Valor on every access. Read through AsLong, the same text
        /// gives the same digits without the int range limit.
        /// </summary>
        internal static ConfigParam PortoClientes
        {
            get
            {
                return GetAll1(Key.PortoClientes);
            }
        }

        internal static ConfigParam UrlSIGEWeb
        {
            get
            {
                return GetAll1(Key.UrlSIGEWeb);
            }
        }

        /// <summary>
        /// A number written through ValorAsInt is stored as value.ToString(): 6 becomes "6", which
        /// MioConv.ToInt reads back.
        /// </summary>
        internal static ConfigParam NumeroAlgarismosPin
        {
            get
            {
                return GetAll1(Key.NumeroAlgarismosPin);
            }
        }

        internal static ConfigParam QuabeLorPin
        {
            get
            {
                return GetAll1(Key.QuabeLorPin);
            }
        }

        internal static ConfigParam ProlongActive
        {
            get
            {
                return GetAll1(Key.ProlongActive);
            }
        }

        internal static ConfigParam ProlongProduto
        {
            get
            {
                return GetAll1(Key.ProlongProduto);
            }
        }

        internal static ConfigParam ProlongTolerancia
        {
            get
            {
                return GetAll1(Key.ProlongTolerancia);
            }
        }

        internal static ConfigParam SaidaAutoActive
        {
            get
            {
                return GetAll1(Key.SaidaAutoActive);
            }
        }

        /// <summary>
        /// The date and time readers use different MioConv parsers on the same stored text. AsTime
        /// reads a time of day, AsDate a date and AsDateTime both, so the reader a caller picks
        /// decides how the value is interpreted.
        /// </summary>
        internal static ConfigParam SaidaAutoHora
        {
            get
            {
                return GetAll1(Key.SaidaAutoHora);
            }
        }

        internal static ConfigParam SMSActive
        {
            get
            {
                return GetAll1(Key.SMSActive);
            }
        }

        internal static ConfigParam SMSTolerancia
        {
            get
            {
                return GetAll1(Key.SMSTolerancia);
            }
        }

        internal static ConfigParam SoControlaSaidas
        {
            get
            {
                return GetAll1(Key.SoControlaSaidas);
            }
        }

        internal static ConfigParam PodeSairAntesAulas
        {
            get
            {
                return GetAll1(Key.PodeSairAntesAulas);
            }
        }

        internal static ConfigParam MinimoIntervalo
        {
            get
            {
                return GetAll1(Key.MinimoIntervalo);
            }
        }

        internal static ConfigParam EnderecoNotificacaoAcompanhantes
        {
            get
            {
                return GetAll1(Key.EnderecoNotificacaoAcompanhantes);
            }
        }

        internal static ConfigParam ParquePosPago
        {
            get
            {
                return GetAll1(Key.ParquePosPago);
            }
        }

        internal static ConfigParam ToleranciaEntradaParque
        {
            get
            {
                return GetAll1(Key.ToleranciaEntradaParque);
            }
        }

        internal static ConfigParam TempoAcompanhantes
        {
            get
            {
                return GetAll1(Key.TempoAcompanhantes);
            }
        }

        internal static ConfigParam ToleranciaSaidaParque
        {
            get
            {
                return GetAll1(Key.ToleranciaSaidaParque);
            }
        }

        /// <summary>
        /// GetAllPorPosto and GetAll1(chave, posto) read the same key for a given posto through the
        /// posto overload of GetParamList, instead of the current computer's cache used here.
        /// </summary>
        internal static ConfigParam RegraAcessosDefault
        {
            get
            {
                return GetAll1(Key.RegraAcessosDefault);
            }
        }

        internal static ConfigParam ManualActivaPlaca
        {
            get
            {
                return GetAll1(Key.ManualActivaPlaca);
            }
        }

        internal static ConfigParam ParquePosPagoPrecoMaximo
        {
            get
            {
                return GetAll1(Key.ParquePosPagoPrecoMaximo);
            }
        }

        internal static ConfigParam ToleranciaRegistoProfessor
        {
            get
            {
                return GetAll1(Key.ToleranciaRegistoProfessor);
            }
        }

        internal static ConfigParam ParquePosPagoMensal
        {
            get
            {
                return GetAll1(Key.ParquePosPagoMensal);
            }
        }

        internal static ConfigParam PodeEntrarDepoisDeAulas
        {
            get
            {
                return GetAll1(Key.PodeEntrarDepoisDeAulas);
            }
        }

        /// <summary>
        /// Property and key names differ here: this one reads Key.TicketFooter1, and the other
        /// numbered footer wrappers read TicketFooter2, TicketFooter3 and TicketFooter4 in the same
        /// way.
        /// </summary>
        internal static ConfigParam TicketFooter1a
        {
            get
            {
                return GetAll1(Key.TicketFooter1);
            }
        }

        internal static ConfigParam TicketFooter2a
        {
            get
            {
                return GetAll1(Key.TicketFooter2);
            }
        }
        internal static ConfigParam CarregamentoFooter
        {
            get
            {
                return GetAll1(Key.CarregamentoFooter);
            }
        }

        internal static ConfigParam TicketFooter3a
        {
            get
            {
                return GetAll1(Key.TicketFooter3);
            }
        }

        internal static ConfigParam TicketFooter4a
        {
            get
            {
                return GetAll1(Key.TicketFooter4);
            }
        }
        internal static ConfigParam TicketHeaderFontSize
        {
            get
            {
                return GetAll1(Key.TicketHeaderFontSize);
            }
        }

        internal static ConfigParam TicketHeaderText
        {
            get
            {
                return GetAll1(Key.TicketHeaderText);
            }
        }

        internal static ConfigParam ToleranciaEntrada
        {
            get
            {
                return GetAll1(Key.ToleranciaEntrada);
            }
        }

        internal static ConfigParam ToleranciaSaida
        {
            get
            {
                return GetAll1(Key.ToleranciaSaida);
            }
        }

        internal static ConfigParam ToleranciaSaidaActive
        {
            get
            {
                return GetAll1(Key.ToleranciaSaidaActive);
            }
        }
 
        internal static ConfigParam SYSID
        {
             get
             {
                 return GetAll1(Key.SYSID);
             }
        }

        internal static ConfigParam AutorizacaoDeCredito
        {
            get
            {
                return GetAll1(Key.AutorizacaoDeCredito);
            }
        }


        internal static ConfigParam UsaSistemaMultibanco
        {
            get
            {
                return GetAll1(Key.UsaSistemaMultibanco);
            }
        }

        internal static ConfigParam UsaSistemaManual
        {
            get
            {
                return GetAll1(Key.UsaSistemaManual);
            }
        }

        internal static ConfigParam MBGeraReferenciaFactura
        {
            get
            {
                return GetAll1(Key.MBGeraReferenciaFactura);
            }
        }

        internal static ConfigParam MBGeraReferenciaFacturaSemSaldo
        {
            get
            {
                return GetAll1(Key.MBGeraReferenciaFacturaSemSaldo);

            }
        }

        internal static ConfigParam MBLiquidarSaldoReferencia
        {
            get
            {
                return GetAll1(Key.MBLiquidarSaldoReferencia);

            }
        }
        internal static ConfigParam MBReciboAdiantamentoFaturaPaga
        {
            get
            {
                return GetAll1(Key.MBReciboAdiantamentoFaturaPaga);
            }
        }



        /// <summary>
        /// Path-style entries come back as stored text. Exists is the test for an unset path, since
        /// a miss yields Valor "" and not null.
        /// </summary>
        internal static ConfigParam CaminhoCopiasFicheirosTransferencia
        {
            get
            {
                return GetAll1(Key.CaminhoCopiasFicheirosTransferencia);
            }
        }
    
        internal static ConfigParam CaminhoTransferenciasEnvio
        {
            get
            {
                return GetAll1(Key.CaminhoTransferenciasEnvio);
            }
        }
        internal static ConfigParam CaminhoTransferenciasRecepcao
        {
            get
            {
                return GetAll1(Key.CaminhoTransferenciasRecepcao);
            }
        }


        internal static ConfigParam CaminhoTransferenciasRecepcaoErros
        {
            get
            {
                return GetAll1(Key.CaminhoTransferenciasRecepcaoErros);
            }
        }

        internal static ConfigParam CaminhoTransferenciasRecepcaoRejeicao
        {
            get
            {
                return GetAll1(Key.CaminhoTransferenciasRecepcaoRejeicao);
            }
        }

        /// <summary>
        /// A decimal amount can be read through AsDecimal or ValorAsDec, both MioConv.ToDecimal.
        /// Writing through ValorAsDec uses the current culture, so 12.5m may be stored as "12,5".
        /// </summary>
        internal static ConfigParam MontanteMaximo
        {
            get
            {
                return GetAll1(Key.MontanteMaximo);

            }
        }

        internal static ConfigParam MontanteMinimo
        {
            get
            {
                return GetAll1(Key.MontanteMinimo);

            }
        }

        internal static ConfigParam IdentificacaoInstituicaoOrigem
        {
            get
            {
                return GetAll1(Key.IdentificacaoInstituicaoOrigem);

            }
        }
	
	internal static ConfigParam Entidade
	    {
		   get
		    {
                return GetAll1(Key.Entidade);
            }
        }

	internal static ConfigParam SerieReciboMB
	    {
		   get
		    {
                return GetAll1(Key.SerieReciboMB);
            }
        }

	internal static ConfigParam SerieNotaCreditoMB
	    {
		   get
		    {
                return GetAll1(Key.SerieNotaCreditoMB);
            }
        }
        internal static ConfigParam CaminhoTransferenciasRecepcaoErrada
        {
            get
            {
                return GetAll1(Key.CaminhoTransferenciasRecepcaoErrada);

            }
        }

		internal static ConfigParam UsaCheckReferencia
		{
            get
            {
                return GetAll1(Key.UsaCheckReferencia);

            }
        }
        internal static ConfigParam IFThenReferenciaUsaCodigoCliente
        {
            get
            {
                return GetAll1(Key.IFThenReferenciaUsaCodigoCliente);
            }
        }


        internal static ConfigParam SerieCarregamentoMB
        {
            get
            {
                return GetAll1(Key.SerieCarregamentoMB);
            }
        }

        internal static ConfigParam BancoMB
        {
            get
            {
                return GetAll1(Key.BancoMB);
            }
        }
        internal static ConfigParam IntegracaoEquitrac
        {
            get
            {
                return GetAll1(Key.IntegracaoEquitrac);
            }
        }

        internal static ConfigParam ProdesisDbPassword
        {
            get
            {
                return GetAll1(Key.ProdesisDbPassword);
            }
        }

        internal static ConfigParam SIAGUrl
        {
            get
            {
                return GetAll1(Key.SIAGUrl);
            }
        }

        internal static ConfigParam SIAGClientKey
        {
            get
            {
                return GetAll1(Key.SIAGClientKey);
            }
        }

        internal static ConfigParam SIAGSecretKey
        {
            get
            {
                return GetAll1(Key.SIAGSecretKey);
            }
        }

        internal static ConfigParam IntegracaoSIGAActiva
        {
            get
            {
                return GetAll1(Key.IntegracaoSIGAActiva);
            }
        }

        internal static ConfigParam SIGANumeroRefeicoesANegativo
        {
            get
            {
                return GetAll1(Key.SIGANumeroRefeicoesANegativo);
            }
        }

        internal static ConfigParam VendeProdutosPelaContaSIGA
        {
            get
            {
                return GetAll1(Key.VendeProdutosPelaContaSIGA);
            }
        }

        internal static ConfigParam SIAGUserName
        {
            get
            {
                return GetAll1(Key.SIAGUserName);
            }
        }        

        internal static ConfigParam SIAGPassword
        {
            get
            {
                return GetAll1(Key.SIAGPassword);
            }
        }

        internal static ConfigParam CarregamentoSocialCabecalho
        {
            get
            {
                return GetAll1(Key.CarregamentoSocialCabecalho);
            }
        }

        internal static ConfigParam CarregamentoSocial
        {
            get
            {
                return GetAll1(Key.CarregamentoSocial);
            }
        }

        /// <summary>
        /// Nothing is trimmed. Surrounding spaces reach the caller unchanged, and a value of one
        /// space makes Exists true.
        /// </summary>
        internal static ConfigParam CodigoAgrupamento
        {
            get
            {
                return GetAll1(Key.CodigoAgrupamento);
            }
        }

        internal static ConfigParam ProdesisDbUserName
        {
            get
            {
                return GetAll1(Key.ProdesisDbUserName);
            }
        }

        internal static ConfigParam ImportProdesis
        {
            get
            {
                return GetAll1(Key.ImportProdesis);
            }
        }

        internal static ConfigParam ProdesisUserName
        {
            get
            {
                return GetAll1(Key.ProdesisUserName);
            }
        }

        internal static ConfigParam ProdesisServer
        {
            get
            {
                return GetAll1(Key.ProdesisServer);
            }
        }
		
		 internal static ConfigParam UtilizadorFacturaMensal
        {
            get
            {
                return GetAll1(Key.UtilizadorFacturaMensal);
            }
        }

         internal static ConfigParam SIGARRAServer
        {
            get
            {
                return GetAll1(Key.SIGARRAServer);
            }
        }

        internal static ConfigParam GURU_UAServer
        {
            get
            {
                return GetAll1(Key.GURU_UAServer);
            }
        }

        internal static ConfigParam AutenticacaoUA
        {
            get
            {
                return GetAll1(Key.AutenticacaoUA);
            }
        }

        internal static ConfigParam ValidadeCartoes
        {
            get
            {
                return GetAll1(Key.ValidadeCartoes);
            }
        }

        internal static ConfigParam ProdesisPoolingTime
        {
            get
            {
                return GetAll1(Key.ProdesisPoolingTime);
            }
        }

        internal static ConfigParam ProdesisPassword
        {
            get
            {
                return GetAll1(Key.ProdesisPassword);
            }
        }
		internal static ConfigParam ImportSELVIRIAAccounts
		{
			get
			{
                return GetAll1(Key.ImportSELVIRIAAccounts);
            }
        }

		internal static ConfigParam ImportSELVIRIAAccountsUrl
		{
			get
			{
                return GetAll1(Key.ImportSELVIRIAAccountsUrl);
            }
        }
		
		internal static ConfigParam SELVIRIAAuthenticationServiceUrl
		{
			get
			{
                return GetAll1(Key.SELVIRIAAuthenticationServiceUrl);
            }
        }

		internal static ConfigParam ImportSELVIRIAAccountsApiKey
		{
			get
			{
                return GetAll1(Key.ImportSELVIRIAAccountsApiKey);
            }
        }

		internal static ConfigParam ProdutoCarregamentoEquitrac
		{
			get
			{
                return GetAll1(Key.ProdutoCarregamentoEquitrac);
            }
        }

		internal static ConfigParam ProdutoCarregamentoCannon
		{
			get
			{
                return GetAll1(Key.ProdutoCarregamentoCannon);
            }
        }

		internal static ConfigParam TRusasql
		{
			get
			{
                return GetAll1(Key.TRusasql);
            }
        }

		internal static ConfigParam TREportAutomatico
		{
			get
			{
                return GetAll1(Key.TREportAutomatico);
            }
        }

        internal static ConfigParam ReferenciaMBTipo
        {
            get
            {
                return GetAll1(Key.ReferenciaMBTipo);
            }

        }

        internal static ConfigParam MultibancoVisivel
        {
            get
            {
                return GetAll1(Key.MultibancoVisivel);
            }

        }

        internal static ConfigParam MBWayTestTimeout
        {
            get
            {
                return GetAll1(Key.MBWayTestTimeout);
            }
        }

        internal static ConfigParam MBWayTimeoutTransacao
        {
            get
            {
                return GetAll1(Key.MBWayTimeoutTransacao);
            }
        }

        internal static ConfigParam MBWayNumeroTeste
        {
            get
            {
                return GetAll1(Key.MBWayNumeroTeste);
            }
        }

        internal static ConfigParam MBWayCERTIFICATE_PATH
        {
            get
            {
                return GetAll1(Key.MBWayCERTIFICATE_PATH);
            }
        }


        internal static ConfigParam MBWayCERTIFICATE_PASS
        {
            get
            {
                return GetAll1(Key.MBWayCERTIFICATE_PASS);
            }
        }


        internal static ConfigParam MBWayMERCHANT_POSID_Canal03
        {
            get
            {
                return GetAll1(Key.MBWayMERCHANT_POSID_Canal03);
            }
        }

        internal static ConfigParam MBWayMERCHANT_POSID_Canal05
        {
            get
            {
                return GetAll1(Key.MBWayMERCHANT_POSID_Canal05);
            }
        }
     

        internal static ConfigParam MBWayASYNC_SERVICE_ENDPOINT
        {
            get
            {
                return GetAll1(Key.MBWayASYNC_SERVICE_ENDPOINT);
            }
        }

        internal static ConfigParam MBWayMERCHANT_IP
        {
            get
            {
                return GetAll1(Key.MBWayMERCHANT_IP);
            }
        }

		internal static ConfigParam TRUsaChaveLoguti
        {
            get
            {
                return GetAll1(Key.TRUsaChaveLoguti);
            }
        }

		internal static ConfigParam TRUChaveCodUti
        {
            get
            {
                return GetAll1(Key.TRUChaveCodUti);
            }
        }

		/// <summary>
		/// Returns only the single row at the index IndexOfChave2 reports. When several rows must
		/// be read under one key, GetRowAll is the reader that returns them all.
		/// </summary>
		internal static ConfigParam CodEmpresa
        {
            get
            {
                return GetAll1(Key.CodEmpresa);
            }
        }

        internal static ConfigParam FormatarReferenciaTipo
        {
            get
            {
                return GetAll1(Key.FormatarReferenciaTipo);
            }
        }

        internal static ConfigParam UtilizaDriverPOS
        {
            get
            {
                return GetAll1(Key.UtilizaDriverPOS);
            }
        }


        internal static ConfigParam TicketImprimeNome
        {
            get
            {
                return GetAll1(Key.TicketImprimeNome);
            }
        }

		
		internal static ConfigParam PreInscricoesEscoherNumeroDeOrdem
		{
            get
            {
                return GetAll1(Key.PreInscricoesEscoherNumeroDeOrdem);
            }
        }

        internal static ConfigParam FiltraUtilizadoresPorGestorProcesso
        {
            get
            {
                return GetAll1(Key.FiltraUtilizadoresPorGestorProcesso);
            }
        }



        internal static ConfigParam ConectTr2000
        {
            get
            {
                return GetAll1(Key.ConectTr2000);
            }
        }


        internal static ConfigParam ConectForGest
        {
            get
            {
                return GetAll1(Key.ConectForGest);
            }
        }

        internal static ConfigParam ConectSigeExport
        {
            get
            {
                return GetAll1(Key.ConectSigeExport);
            }
        }

        internal static ConfigParam CaminhoImportWPE
        {
            get
            {
                return GetAll1(Key.CaminhoImportWPE);
            }
        }

        internal static ConfigParam CaminhoExportWPE
        {
            get
            {
                return GetAll1(Key.CaminhoExportWPE);
            }
        }

        /// <summary>
        /// List-valued: GetRowAll gathers every row IndexOfChave2 finds into a new ConfigParamList.
        /// Callers iterate the result, and an empty list means nothing is configured.
        /// </summary>
        internal static ConfigParamList LocaisExportacao
        {
            get
            {
                return GetRowAll(Key.LocaisExportacao);
            }
        }

        internal static ConfigParam IdentificadorUniFLOW
        {
            get
            {
                return GetAll1(Key.IdentificadorUniFLOW);
            }
        }
        //Uniflow
        internal static ConfigParamList UniflowBloqueiGrupoNormal
        {
            // The three list wrappers in a row here use GetRowAll. Each returns a new list, so
            // adding to it or removing from it changes neither the cache nor the database.
            get
            {
                return GetRowAll(Key.UniflowBloqueiGrupoNormal);
            }
        }

        internal static ConfigParamList UniflowBloqueiGrupoArtigoApoio
        {
            get
            {
                return GetRowAll(Key.UniflowBloqueiGrupoArtigoApoio);
            }
        }

        internal static ConfigParamList UniflowBloqueiGrupoSuplementos
        {
            get
            {
                return GetRowAll(Key.UniflowBloqueiGrupoSuplementos);
            }
        }

        internal static ConfigParam PrimaveraURL
        {
            get
            {
                return GetAll1(Key.PrimaveraURL);
            }
        }

        internal static ConfigParam PrimaveraUser
        {
            get
            {
                return GetAll1(Key.PrimaveraUser);
            }
        }

        internal static ConfigParam PrimaveraPass
        {
            get
            {
                return GetAll1(Key.PrimaveraPass);
            }
        }

        internal static ConfigParam PaperCutSaldoIntegrado
        {
            get
            {
                return GetAll1(Key.PaperCutSaldoIntegrado);
            }
        }


        internal static ConfigParam ConectStringRISI
        {
            get
            {
                return GetAll1(Key.ConectStringRISI);
            }
        }


        internal static ConfigParam RISIGuiD
        {
            get
            {
                return GetAll1(Key.RISIGuiD);
            }
        }

        internal static ConfigParam RISIClienteID
        {
            get
            {
                return GetAll1(Key.RISIClienteID);
            }
        }

        internal static ConfigParam ConectStringSIGES
        {
            get
            {
                return GetAll1(Key.ConectStringSIGES);
            }
        }

        internal static ConfigParam SyncNaoAlteraEscalao
        {
            get
            {
                return GetAll1(Key.SyncNaoAlteraEscalao);
            }
        }
        /// <summary>
        /// The returned list holds the same cached objects as the cache. Changing an item's Valor
        /// shows in later lookups until the next reload, while removing items from the list does
        /// not.
        /// </summary>
        internal static ConfigParamList SyncTurmasBloqueadas
        {
            get
            {
                return GetRowAll(Key.SyncTurmasBloqueadas);
            }
        }

        internal static ConfigParamList SyncEscaloesBloqueados
        {
            get
            {
                return GetRowAll(Key.SyncEscaloesBloqueados);
            }
        }

        internal static ConfigParam EPAConnectionString
		{
            get
            {
                return GetAll1(Key.EPAConnectionString);
            }
        }
		internal static ConfigParam F3MInstituicaoDestino
		{
			get
			{
                return GetAll1(Key.F3MInstituicaoDestino);
            }
        }
		internal static ConfigParam F3MCaminhoExportacao
		{
			get
			{
                return GetAll1(Key.F3MCaminhoExportacao);
            }
        }
		internal static ConfigParam F3MCodigoDescritivo
		{
			get
			{
                return GetAll1(Key.F3MCodigoDescritivo);
            }
        }
		internal static ConfigParam F3MCodigoDiario
		{
			get
			{
                return GetAll1(Key.F3MCodigoDiario);
            }
        }

        internal static ConfigParam SIGARRATempoUtilizadores
        {
            get
            {
                return GetAll1(Key.SIGARRATempoUtilizadores);
            }
        }
        internal static ConfigParam GURU_UATempoUtilizadores
        {
            get
            {
                return GetAll1(Key.GURU_UATempoUtilizadores);
            }
        }
        internal static ConfigParam SIGARRASincronizaDocumentos
        {
            get
            {
                return GetAll1(Key.SIGARRASincronizaDocumentos);
            }
        }
        internal static ConfigParam SIGARRATempoDocumentos
        {
            get
            {
                return GetAll1(Key.SIGARRATempoDocumentos);
            }
        }

        internal static ConfigParam ImportarSerialAsDecimal
        {
            get
            {
                return GetAll1(Key.ImportarSerialAsDecimal);
            }
        }

        internal static ConfigParam DrarafenUser
        {
            get
            {
                return GetAll1(Key.DrarafenUser);
            }
        }

        internal static ConfigParam DrarafenPassword
        {
            get
            {
                return GetAll1(Key.DrarafenPassword);
            }
        }

        internal static ConfigParam DrarafenAplicacao
        {
            get
            {
                return GetAll1(Key.DrarafenAplicacao);
            }
        }

        internal static ConfigParam DrarafenEmpresa
        {
            get
            {
                return GetAll1(Key.DrarafenEmpresa);
            }
        }

        internal static ConfigParam APIADAutoriation
        {
            get
            {
                return GetAll1(Key.APIADAutoriation);
            }
        }

        internal static ConfigParam APIADBaseUtilizadores
        {
            get
            {
                return GetAll1(Key.APIADBaseUtilizadores);
            }
        }

        internal static ConfigParam APIADTempoUtilizadores
        {
            get
            {
                return GetAll1(Key.APIADTempoUtilizadores);
            }
        }

        internal static ConfigParam APIADServer
        {
            get
            {
                return GetAll1(Key.APIADServer);
            }
        }

        internal static ConfigParam UltimoEnvioRefeicoesSIGA
        {
            get
            {
                return GetAll1(Key.UltimoEnvioRefeicoesSIGA);
            }
        }
        internal static ConfigParam UltimoRecepcaoRefeicoesSIGA
        {
            get
            {
                return GetAll1(Key.UltimoRecepcaoRefeicoesSIGA);
            }
        }

        internal static ConfigParam UrlE360
        {
            get
            {
                return GetAll1(Key.UrlE360);
            }
        }
        internal static ConfigParam PasswordE360
        {
            get
            {
                return GetAll1(Key.PasswordE360);
            }
        }
        internal static ConfigParam PerfilE360
        {
            get
            {
                return GetAll1(Key.PerfilE360);
            }
        }
        internal static ConfigParam UserNameE360
        {
            get
            {
                return GetAll1(Key.UserNameE360);
            }
        }

        internal static ConfigParam NaoMarcaRefeicoesFimSemana
        {
            get
            {
                return GetAll1(Key.NaoMarcaRefeicoesFimSemana);
            }
        }
        internal static ConfigParam IPLConnectionString
        {
            get
            {
                return GetAll1(Key.IPLConnectionString);
            }
        }
        internal static ConfigParam ZalsaLiaURLWebservice
        {
            get
            {
                return GetAll1(Key.ZalsaLiaURLWebservice);
            }
        }
        internal static ConfigParam UrlServicoEdubox
        {
            get
            {
                return GetAll1(Key.UrlServicoEdubox);
            }
        }






        internal static ConfigParam ClientKey
        {
            get
            {
                return GetAll1(Key.ClientKey);
            }
        }

        internal static ConfigParam ClientSecret
        {
            get
            {
                return GetAll1(Key.ClientSecret);
            }

        }




        internal static ConfigParam SIGAImportaLanche
        {
            get
            {
                return GetAll1(Key.SIGAImportaLanche);
            }
        }

        internal static ConfigParam SIGAImportaPequenoAlmoco
        {
            get
            {
                return GetAll1(Key.SIGAImportaPequenoAlmoco);
            }
        }

        internal static ConfigParam SIGAUnidadesAlmoco
        {
            get
            {
                return GetAll1(Key.SIGAUnidadesAlmoco);
            }
        }


        /// <summary>
        /// Returned as a list through GetRowAll, while the user and password wrappers right after
        /// it go through GetAll1. Several rows under this key all come back, but only one row for
        /// each of those two.
        /// </summary>
        internal static ConfigParamList LDAPImportaUtilizadoresServer
        {
            get
            {
                return GetRowAll(Key.LDAPImportaUtilizadoresServer);
            }
        }
        internal static ConfigParam LDAPImportaUtilizadoresUser
        {
            get
            {
                return GetAll1(Key.LDAPImportaUtilizadoresUser);
            }
        }
        internal static ConfigParam LDAPImportaUtilizadoresPass
        {
            get
            {
                return GetAll1(Key.LDAPImportaUtilizadoresPass);
            }
        }

        internal static ConfigParam LDAPLoginServer
        {
            get
            {
                return GetAll1(Key.LDAPLoginServer);
            }
        }

        internal static ConfigParam LDAPProcesso
        {
            get
            {
                return GetAll1(Key.LDAPProcesso);
            }
        }

        internal static ConfigParam GURU_UALogin
        {
            get
            {
                return GetAll1(Key.GURU_UALogin);
            }
        }
        internal static ConfigParam GURU_UAPass
        {
            get
            {
                return GetAll1(Key.GURU_UAPass);
            }
        }

        internal static ConfigParam CaminhoExportacaoFicheiroVending
        {
            get
            {
                return GetAll1(Key.CaminhoExportacaoFicheiroVending);
            }
        }

        internal static ConfigParam SAPAssiduidade
        {
            get
            {
                return GetAll1(Key.SAPAssiduidade);
            }

        }
        internal static ConfigParam RENTAREL_APICliente
        {
            get
            {
                return GetAll1(Key.RENTAREL_APICliente);
            }

        }
        internal static ConfigParam RENTAREL_APIPass
        {
            get
            {
                return GetAll1(Key.RENTAREL_APIPass);
            }

        }
        internal static ConfigParam RENTAREL_APITipo
        {
            get
            {
                return GetAll1(Key.RENTAREL_APITipo);
            }

        }
        internal static ConfigParam RENTAREL_APIUrl
        {
            get
            {
                return GetAll1(Key.RENTAREL_APIUrl);
            }


        }
        internal static ConfigParam RHV_CodInstit
        {
            get
            {
                return GetAll1(Key.RHV_CodInstit);
            }


        }
        internal static ConfigParam RHV_CaminhoDocumentosExportados
        {
            get
            {
                return GetAll1(Key.RHV_CaminhoDocumentosExportados);
            }


        }
        internal static ConfigParam RHV_CodEntidadeDesconto
        {
            get
            {
                return GetAll1(Key.RHV_CodEntidadeDesconto);
            }


        }
        internal static ConfigParam RHV_CodTipoProcessamento
        {
            get
            {
                return GetAll1(Key.RHV_CodTipoProcessamento);
            }


        }

        internal static ConfigParam SAPLogin
        {
            get
            {
                return GetAll1(Key.SAPLogin);
            }

        }
        internal static ConfigParam SAPPass
        {
            get
            {
                return GetAll1(Key.SAPPass);
            }

        }

        internal static ConfigParam SAPLocalAssiduidade
        {
            get
            {
                return GetAll1(Key.SAPLocalAssiduidade);
            }
        }

        internal static ConfigParam SAPAssiduidadeTempoUtilizadores
        {
            get
            {
                return GetAll1(Key.SAPAssiduidadeTempoUtilizadores);
            }
        }

        internal static ConfigParam SAPDocumentoInterfaceAplicacao
        {
            get
            {
                return GetAll1(Key.SAPDocumentoInterfaceAplicacao);
            }
        }

        internal static ConfigParam LDAPIsExternalID
        {
            get
            {
                return GetAll1(Key.LDAPIsExternalID);
            }
        }

        internal static ConfigParam LDAPIsWindowsUserName
        {
            get
            {
                return GetAll1(Key.LDAPIsWindowsUserName);
            }
        }

        internal static ConfigParam LDAPFicheiro
        {
            get
            {
                return GetAll1(Key.LDAPFicheiro);
            }
        }

        internal static ConfigParam AutenticacaoADCampoParaPesquisaNaAD
        {
            get
            {
                return GetAll1(Key.AutenticacaoADCampoParaPesquisaNaAD);
            }
        }

        internal static ConfigParam AutenticacaoADCampoParaParaRetornarDaAD
        {
            get
            {
                return GetAll1(Key.AutenticacaoADCampoParaParaRetornarDaAD);
            }
        }

        internal static ConfigParam UsaListaDominios
        {
            get
            {
                return GetAll1(Key.UsaListaDominios);
            }
        }
        /// <summary>
        /// Another multi-row key. GetRowAll uses MioApplication.PostoPC and ignores any Posto
        /// stored in DataStoreSlot, unlike the single-value wrappers around it.
        /// </summary>
        internal static ConfigParamList AutenticacaoADCampoParaPesquisarNoSige
        {
            get
            {
                return GetRowAll(Key.AutenticacaoADCampoParaPesquisarNoSige);
            }
        }


        internal static ConfigParam SAPDocumentos
        {
            get
            {
                return GetAll1(Key.SAPDocumentos);
            }
        }

        internal static ConfigParam SAPMovimentosContabilisticos
        {
            get
            {
                return GetAll1(Key.SAPMovimentosContabilisticos);
            }
        }

        internal static ConfigParam SAPDocumentoCodigo
        {
            get
            {
                return GetAll1(Key.SAPDocumentoCodigo);
            }
        }
        internal static ConfigParam SAPCaminhoExportacaoDocumentos
        {
            get
            {
                return GetAll1(Key.SAPCaminhoExportacaoDocumentos);
            }
        }
        internal static ConfigParam LDAPTempoUtilizadores
        {
            get
            {
                return GetAll1(Key.LDAPTempoUtilizadores);
            }
        }
        internal static ConfigParam TempoSyncWPE
        {
            get
            {
                return GetAll1(Key.TempoSyncWPE);
            }
        }
        internal static ConfigParam CaminhoExportacaoFicheiro
        {
            get
            {
                return GetAll1(Key.CaminhoExportacaoFicheiro);
            }
        }


        internal static ConfigParam UsernameBRATERIA
        {
            get
            {
                return GetAll1(Key.UsernameBRATERIA);
            }
        }
        internal static ConfigParam PasswordBRATERIA
        {
            get
            {
                return GetAll1(Key.PasswordBRATERIA);
            }
        }
        internal static ConfigParam UrlBRATERIA
        {
            get
            {
                return GetAll1(Key.UrlBRATERIA);
            }
        }
        internal static ConfigParam SASUALPARAM
        {
            get
            {
                return GetAll1(Key.SASUALPARAM);
            }
        }
        internal static ConfigParam ConnectionStringRENTAREL
        {
            get
            {
                return GetAll1(Key.ConnectionStringRENTAREL);
            }
        }
        internal static ConfigParam QueryRENTARELParcial
        {
            get
            {
                return GetAll1(Key.QueryRENTARELParcial);

            }
        }
        internal static ConfigParam QueryRENTARELTotal
        {
            get
            {
                return GetAll1(Key.QueryRENTARELTotal);
            }
        }



        /// <summary>
        /// A time of day stored as text is parsed by AsTime through MioConv.ToTime on each read.
        /// The end time below is a separate row, and nothing here checks the two against each
        /// other.
        /// </summary>
        internal static ConfigParam HorarioInicio
        {
            get
            {
                return GetAll1(Key.HorarioInicio);
            }
        }

        internal static ConfigParam HorarioFim
        {
            get
            {
                return GetAll1(Key.HorarioFim);
            }
        }

        /// <summary>
        /// AsDouble and ValorAsDou read the same text. ValorAsDou can also write, storing
        /// value.ToString() in the current culture.
        /// </summary>
        internal static ConfigParam FactorPontos
        {
            get
            {
                return GetAll1(Key.FactorPontos);
            }
        }

        //CAMPANHAS
        internal static ConfigParam UsaPreInscricao
        {
            get
            {
                return GetAll1(Key.UsaPreInscricao);
            }
        }

        //PRODUTO
        internal static ConfigParam RecalculaPrecoMedio
        {
            get
            {
                return GetAll1(Key.RecalculaPrecoMedio);
            }
        }

        internal static ConfigParam IgnoraBloqueioIsentoIva
        {
            get
            {
                return GetAll1(Key.IgnoraBloqueioIsentoIva);
            }
        }

        internal static ConfigParam PrintTicketA4
        {
            get
            {
                return GetAll1(Key.PrintTicketA4);
            }
        }

        internal static ConfigParam PrintTicketTalao
        {
            get
            {
                return GetAll1(Key.PrintTicketTalao);
            }
        }

        internal static ConfigParam ActivaValidacaoPinPOS
        {
            get
            {
                return GetAll1(Key.ActivaValidacaoPinPOS);
            }
        }

        internal static ConfigParam IncrementaVariosDescontos
        {
            get
            {
                return GetAll1(Key.IncrementaVariosDescontos);
            }
        }

        internal static ConfigParam SenhaMostraUnidade
        {
            get
            {
                return GetAll1(Key.SenhaMostraUnidade);
            }
        }

        /// <summary>
        /// With the cache filled, a reload happens only after the minute has passed or when the
        /// computer id changes. If both selects then throw, the exception reaches whoever read this
        /// property.
        /// </summary>
        internal static ConfigParam FuncionamentoOffline
        {
            get
            {
                return GetAll1(Key.FuncionamentoOffline);
            }
        }

        internal static ConfigParam SenhaRefeicaoSemEscolha
        {
            get
            {
                return GetAll1(Key.SenhaRefeicaoSemEscolha);
            }
        }

        internal static ConfigParam DocumentoInternoPagamento
        {
            get
            {
                return GetAll1(Key.DocumentoInternoPagamento);
            }
        }

        //REFEICOES
        internal static ConfigParam PedirObservacoes
        {
            get
            {
                return GetAll1(Key.PedirObservacoes);
            }
        }

        internal static ConfigParam VDUtilizadorPedeDados
        {
            get
            {
                return GetAll1(Key.VDUtilizadorPedeDados);
            }
        }

        internal static ConfigParam FechocaixaMultiEntidade
        {
            get
            {
                return GetAll1(Key.FechocaixaMultiEntidade);
            }
        }

        internal static ConfigParam FechocaixaMultiResumo
        {
            get
            {
                return GetAll1(Key.FechocaixaMultiResumo);
            }
        }

        internal static ConfigParam ValidadeDeCartoesRegistadoNoQuiosque
        {
            get
            {
                return GetAll1(Key.ValidadeDeCartoesRegistadoNoQuiosque);
            }
        }
        //tipo de pagamento
        internal static ConfigParam NDigitosCusto
        {
            get
            {
                return GetAll1(Key.NDigitosCusto);
            }
        }

        internal static ConfigParam UrlCarregamentoAPI
        {
            get
            {
                return GetAll1(Key.UrlCarregamentoAPI);
            }
        }

        internal static ConfigParam APIPagamentoTipos
        {
            get
            {
                return GetAll1(Key.APIPagamentoTipos);
            }
        }

        internal static ConfigParam POSTabelaPreco
        {
            get
            {
                return GetAll1(Key.POSTabelaPreco);
            }
        }

        internal static ConfigParam QuiosqueDaTroco
        {
            get
            {
                return GetAll1(Key.QuiosqueDaTroco);
            }
        }

        internal static ConfigParam TempoPreInscricaoRenovacao
        {
            get
            {
                return GetAll1(Key.TempoPreInscricaoRenovacao);
            }
        }

        //Forgest
        internal static ConfigParam ForgestAgendamentoActivo
        {
            get
            {
                return GetAll1(Key.ForgestAgendamentoActivo);
            }
        }

        internal static ConfigParam PostoTerminaisBiometricos
        {
            get
            {
                return GetAll1(Key.PostoTerminaisBiometricos);
            }
        }

        internal static ConfigParam ProdutoExtornoPaperCut
        {
            get
            {
                return GetAll1(Key.ProdutoExtornoPaperCut);
            }
        }

        internal static ConfigParam ProdutoMulta
        {
            get
            {
                return GetAll1(Key.ProdutoMulta);
            }
        }

        internal static ConfigParam PerfilFinanceiroDefaultIntegracao
        {
            get
            {
                return GetAll1(Key.PerfilFinanceiroDefaultIntegracao);
            }
        }

        internal static ConfigParam ProdutoMarcacao
        {
            get
            {
                return GetAll1(Key.ProdutoMarcacao);
            }
        }

        internal static ConfigParam PeriodoMarcacao
        {
            get
            {
                return GetAll1(Key.PeriodoMarcacao);
            }
        }

        internal static ConfigParam RefeitorioMarcacao
        {
            get
            {
                return GetAll1(Key.RefeitorioMarcacao);
            }
        }

        internal static ConfigParam WebMenuCarregamento
        {
            get
            {
                return GetAll1(Key.WebMenuCarregamento);
            }
        }

        internal static ConfigParam SIGAUmRefeitorioPorAgendamento
        {
            get
            {
                return GetAll1(Key.SIGAUmRefeitorioPorAgendamento);
            }
        }

        internal static ConfigParam SIGAProjetoID
        {
            get
            {
                return GetAll1(Key.SIGAProjetoID);
            }
        }

        internal static ConfigParam ChaveUtilizacao
        {
            get
            {
                return GetAll1(Key.ChaveUtilizacao);
            }
        }

        internal static ConfigParam ChaveActivacao
        {
            get
            {
                return GetAll1(Key.ChaveActivacao);
            }
        }

        internal static ConfigParam VisualStudio
		{
            get
            {
                return GetAll1(Key.VisualStudio);
            }
        }

        internal static ConfigParam AutoLogin
        {
            get
            {
                return GetAll1(Key.AutoLogin);
            }
        }

        internal static ConfigParam InicioHorarioAlmoco
        {
            get
            {
                return GetAll1(Key.InicioHorarioAlmoco);
            }
        }

        internal static ConfigParam FimHorarioAlmoco
        {
            get
            {
                return GetAll1(Key.FimHorarioAlmoco);
            }
        }

        internal static ConfigParam ActivaEscolhaPosto
        {
            get
            {
                return GetAll1(Key.ActivaEscolhaPosto);
            }
        }

        internal static ConfigParam LoginCartaoAutomatico
        {
            get
            {
                return GetAll1(Key.LoginCartaoAutomatico);
            }
        }

        //GSM
        internal static ConfigParam TipoServicoSms
        {
            get
            {
                return GetAll1(Key.TipoServicoSms);
            }
        }

        internal static ConfigParam TipoPrecoCusto
        {
            get
            {
                return GetAll1(Key.TipoPrecoCusto);
            }
        }

        internal static ConfigParam SuplementoTipoPrecoCusto
        {
            get
            {
                return GetAll1(Key.SuplementoTipoPrecoCusto);
            }
        }

        internal static ConfigParam PortaModem
        {
            get
            {
                return GetAll1(Key.PortaModem);
            }
        }

        /// <summary>
        /// Read with AsInt. A value such as 9600 written through ValorAsInt is stored as "9600".
        /// </summary>
        internal static ConfigParam BaudrateModem
        {
            get
            {
                return GetAll1(Key.BaudrateModem);
            }
        }

        internal static ConfigParam PinSIM
        {
            get
            {
                return GetAll1(Key.PinSIM);
            }
        }

        internal static ConfigParam IntervaloSms
        {
            get
            {
                return GetAll1(Key.IntervaloSms);
            }
        }

        internal static ConfigParam RefeitorioDefault
        {
            get
            {
                return GetAll1(Key.RefeitorioDefault);
            }
        }

        internal static ConfigParam IntervaloMax
        {
            get
            {
                return GetAll1(Key.IntervaloMax);
            }
        }

        //CONFIGURAÇÕES PARA ENVIO DE EMAIL
        internal static ConfigParam MailTLS12
        {
            get
            {
                return GetAll1(Key.MailTLS12);
            }
        }

        internal static ConfigParam PINRegraAtribuicao
        {
            get
            {
                return GetAll1(Key.PINRegraAtribuicao);
            }
        }

        internal static ConfigParam PlanoLinhasValor
        {
            get
            {
                return GetAll1(Key.PlanoLinhasValor);
            }
        }

        /// <summary>
        /// Reads Key.PlanoAdiatamentosUtilizadores. The property name drops the Plano prefix that
        /// the key keeps.
        /// </summary>
        internal static ConfigParam AdiatamentosUtilizadores
        {
            get
            {
                return GetAll1(Key.PlanoAdiatamentosUtilizadores);
            }
        }

        internal static ConfigParam DescontosFinanceiros
        {
            get
            {
                return GetAll1(Key.DescontosFinanceiros);
            }
        }

        internal static ConfigParam PlanoPontosUtilizadores
        {
            get
            {
                return GetAll1(Key.PlanoPontosUtilizadores);
            }
        }

        /// <summary>
        /// Reads Key.PlanoCaixa, not a key named Caixa.
        /// </summary>
        internal static ConfigParam Caixa
        {
            get
            {
                return GetAll1(Key.PlanoCaixa);
            }
        }

        internal static ConfigParam AbrirCaixaAutomaticamente
        {
            get
            {
                return GetAll1(Key.AbrirCaixaAutomaticamente);
            }
        }

        internal static ConfigParam AutoConsumo
        {
            get
            {
                return GetAll1(Key.AutoConsumo);
            }
        }

        internal static ConfigParam CaixaAutoConsumo
        {
            get
            {
                return GetAll1(Key.CaixaAutoConsumo);
            }
        }

        internal static ConfigParam GrupoImpressaoGratuita
        {
            get
            {
                return GetAll1(Key.GrupoImpressaoGratuita);
            }
        }

        internal static ConfigParam ProdutoParaCartaoSubstituicao
        {
            get
            {
                return GetAll1(Key.ProdutoParaCartaoSubstituicao);
            }
        }

        internal static ConfigParam CobraUtilizacaoDeCartaoSubstituicao
        {
            get
            {
                return GetAll1(Key.CobraUtilizacaoDeCartaoSubstituicao);
            }
        }

        internal static ConfigParam ContaProveitos
        {
            get
            {
                return GetAll1(Key.ContaProveitos);
            }
        }

        internal static ConfigParam CaixaSubsidio
        {
            get
            {
                return GetAll1(Key.CaixaSubsidio);
            }
        }

        internal static ConfigParam CaixaVisitaEstudo
        {
            get
            {
                return GetAll1(Key.CaixaVisitaEstudo);
            }
        }

        internal static ConfigParam CaixaMB
        {
            get
            {
                return GetAll1(Key.CaixaMB);
            }
        }

        internal static ConfigParam CaixaManuais
        {
            get
            {
                return GetAll1(Key.CaixaManuais);
            }
        }

        internal static ConfigParam ClientePublico
        {
            get
            {
                return GetAll1(Key.ClientePublico);
            }
        }

        internal static ConfigParam SerieImpressaoSemIva
        {
            get
            {
                return GetAll1(Key.SerieImpressaoSemIva);
            }
        }

        internal static ConfigParam SerieParaCaucao
        {
            get
            {
                return GetAll1(Key.SerieParaCaucao);
            }
        }

        internal static ConfigParam ContaRegularizacaoCredito
        {
            get
            {
                return GetAll1(Key.ContaRegularizacaoCredito);
            }
        }

        /// <summary>
        /// Each prefix entry is its own row, looked up independently. Nothing here joins a prefix
        /// to an account number.
        /// </summary>
        internal static ConfigParam ContaAutoConsumoPrefix
        {
            get
            {
                return GetAll1(Key.ContaAutoConsumoPrefix);
            }
        }

        internal static ConfigParam ContaSuplementosPrefix
        {
            get
            {
                return GetAll1(Key.ContaSuplementosPrefix);
            }
        }

        internal static ConfigParam ContaDocumentosInternos
        {
            get
            {
                return GetAll1(Key.ContaDocumentosInternos);
            }
        }

        internal static ConfigParam ContaNormalPrefix
        {
            get
            {
                return GetAll1(Key.ContaNormalPrefix);
            }
        }

        internal static ConfigParam ContaSubsidiadaPrefix
        {
            get
            {
                return GetAll1(Key.ContaSubsidiadaPrefix);
            }
        }

        internal static ConfigParam ContaVisitasEstudoPrefix
        {
            get
            {
                return GetAll1(Key.ContaVisitasEstudoPrefix);
            }
        }

        internal static ConfigParam ContaSIGAPrefix
        {
            get
            {
                return GetAll1(Key.ContaSIGAPrefix);
            }
        }

        internal static ConfigParam ContaParaFaturacaoPrefix
        {
            get
            {
                return GetAll1(Key.ContaParaFaturacaoPrefix);
            }
        }

        internal static ConfigParam ContaArtigosApoioPrefix
        {
            get
            {
                return GetAll1(Key.ContaArtigosApoioPrefix);
            }
        }

        internal static ConfigParam ContaLivrosPrefix
        {
            get
            {
                return GetAll1(Key.ContaLivrosPrefix);
            }
        }

        internal static ConfigParam ContaSMSPrefix
        {
            get
            {
                return GetAll1(Key.ContaSMSPrefix);
            }
        }

        internal static ConfigParam ContaClientePrefix
        {
            get
            {
                return GetAll1(Key.ContaClientePrefix);
            }
        }

        internal static ConfigParam ContaVendaCaucoes
        {
            get
            {
                return GetAll1(Key.ContaVendaCaucoes);
            }
        }
		
		 /// <summary>
		 /// Returns a new ConfigParamList on each access, so two reads give two distinct lists
		 /// holding the same cached entries.
		 /// </summary>
		 internal static ConfigParamList DocInternoPorTipoConta
        {
            get
            {
                return GetRowAll(Key.DocInternoPorTipoConta);
            }
        }


        internal static ConfigParam DocInternoVendasADinheiro
        {
            get
            {
                return GetAll1(Key.DocInternoVendasADinheiro);
            }
        }

        /// <summary>
        /// Reads Key.ContabInventarioPermanente. The property name leaves out the Contab prefix.
        /// </summary>
        internal static ConfigParam InventarioPermanente
        {
            get
            {
                return GetAll1(Key.ContabInventarioPermanente);
            }
        }

        internal static ConfigParam PermitirEscolherFacturaVendaCartao
        {
            get
            {
                return GetAll1(Key.PermitirEscolherFacturaVendaCartao);
            }
        }

        internal static ConfigParam MultiCartao
        {
            get
            {
                return GetAll1(Key.MultiCartao);
            }
        }

        internal static ConfigParam OperadorGestorOcorrencias
        {
            get
            {
                return GetAll1(Key.OperadorGestorOcorrencias);
            }
        }

        internal static ConfigParam ClenteDigitos
        {
            get
            {
                return GetAll1(Key.ClenteDigitos);
            }
        }

        internal static ConfigParam SerieCaixaTransferencia
        {
            get
            {
                return GetAll1(Key.SerieCaixaTransferencia);
            }
        }

        internal static ConfigParam SerieCarregamento
        {
            get
            {
                return GetAll1(Key.SerieCarregamento);
            }
        }

        internal static ConfigParam SerieCarregamentoExtorno
        {
            get
            {
                return GetAll1(Key.SerieCarregamentoExtorno);
            }
        }

        internal static ConfigParam SerieEntregaNumerario
        {
            get
            {
                return GetAll1(Key.SerieEntregaNumerario);
            }
        }

        internal static ConfigParam SerieEntregaNumerarioExtorno
        {
            get
            {
                return GetAll1(Key.SerieEntregaNumerarioExtorno);
            }
        }

        /// <summary>
        /// Each series wrapper reads its own key. A reversal (Extorno) wrapper does not fall back
        /// to its base series when its own row is absent; it returns the usual empty entry.
        /// </summary>
        internal static ConfigParam SerieFactura
        {
            get
            {
                return GetAll1(Key.SerieFactura);
            }
        }

        internal static ConfigParam SerieFacturaExtorno
        {
            get
            {
                return GetAll1(Key.SerieFacturaExtorno);
            }
        }

        internal static ConfigParam SerieNotaCredito
        {
            get
            {
                return GetAll1(Key.SerieNotaCredito);
            }
        }

        internal static ConfigParam SerieNotaCreditoExtorno
        {
            get
            {
                return GetAll1(Key.SerieNotaCreditoExtorno);
            }
        }

        internal static ConfigParam SerieNotaDebito
        {
            get
            {
                return GetAll1(Key.SerieNotaDebito);
            }
        }

        internal static ConfigParam SerieNotaDebitoExtorno
        {
            get
            {
                return GetAll1(Key.SerieNotaDebitoExtorno);
            }
        }

        internal static ConfigParam SerieNotaEncomenda
        {
            get
            {
                return GetAll1(Key.SerieNotaEncomenda);
            }
        }

        internal static ConfigParam SerieNotaEncomendaExtorno
        {
            get
            {
                return GetAll1(Key.SerieNotaEncomendaExtorno);
            }
        }

        internal static ConfigParam SerieNotaEntrada
        {
            get
            {
                return GetAll1(Key.SerieNotaEntrada);
            }
        }

        /// <summary>
        /// Reads Key.SerieOD under a longer, descriptive property name.
        /// </summary>
        internal static ConfigParam OperacoesDiversas
        {
            get
            {
                return GetAll1(Key.SerieOD);
            }
        }

        internal static ConfigParam SerieRecibo
        {
            get
            {
                return GetAll1(Key.SerieRecibo);
            }
        }

        internal static ConfigParam SerieReciboExtorno
        {
            get
            {
                return GetAll1(Key.SerieReciboExtorno);
            }
        }

        internal static ConfigParam SerieRetornoSaldo
        {
            get
            {
                return GetAll1(Key.SerieRetornoSaldo);
            }
        }

        internal static ConfigParam SerieRetornoSaldoExtorno
        {
            get
            {
                return GetAll1(Key.SerieRetornoSaldoExtorno);
            }
        }

        internal static ConfigParam SerieTicket
        {
            get
            {
                return GetAll1(Key.SerieTicket);
            }
        }

        internal static ConfigParam SerieTicketExtorno
        {
            get
            {
                return GetAll1(Key.SerieTicketExtorno);
            }
        }

        internal static ConfigParam PITipoSerie
        {
            get
            {
                return GetAll1(Key.PITipoSerie);
            }
        }

        internal static ConfigParam SerieVale
        {
            get
            {
                return GetAll1(Key.SerieVale);
            }
        }

        internal static ConfigParam SerieValeExtorno
        {
            get
            {
                return GetAll1(Key.SerieValeExtorno);
            }
        }

        internal static ConfigParam SerieVD
        {
            get
            {
                return GetAll1(Key.SerieVD);
            }
        }

        internal static ConfigParam SerieTicketEntrega
        {
            get
            {
                return GetAll1(Key.SerieTicketEntrega);
            }
        }

        internal static ConfigParam FechoCaixa_Safebag
        {
            get
            {
                return GetAll1(Key.FechoCaixa_Safebag);
            }
        }

        internal static ConfigParam FaturaSemDados
        {
            get
            {
                return GetAll1(Key.FaturaSemDados);
            }
        }

        internal static ConfigParam ContaVales
        {
            get
            {
                return GetAll1(Key.ContaVales);
            }
        }

        internal static ConfigParam SerieVDExtorno
        {
            get
            {
                return GetAll1(Key.SerieVDExtorno);
            }
        }

        internal static ConfigParam SerieCarregamentoMBMIO
        {
            get
            {
                return GetAll1(Key.SerieCarregamentoMBMIO);
            }
        }

        internal static ConfigParam VendaADinheiroNaContaCorrente
        {
            get
            {
                return GetAll1(Key.VendaADinheiroNaContaCorrente);
            }
        }

        internal static ConfigParam ObrigaObsCredito
        {
            get
            {
                return GetAll1(Key.ObrigaObsCredito);
            }
        }

        internal static ConfigParam AutoConsumoSerie
        {
            get
            {
                return GetAll1(Key.AutoConsumoSerie);
            }
        }

        internal static ConfigParam PortoBioAccess
        {
            get
            {
                return GetAll1(Key.PortoBioAccess);
            }
        }

        internal static ConfigParam PortoBioRefeitorio
        {
            get
            {
                return GetAll1(Key.PortoBioRefeitorio);
            }
        }

        /// <summary>
        /// Like every setting, this one is cached per process. A change saved on one workstation
        /// reaches another only when that workstation's cache passes the minute, its computer id
        /// changes, or it calls Refresh.
        /// </summary>
        internal static ConfigParam IdiomaSistema
        {
            get
            {
                return GetAll1(Key.IdiomaSistema);
            }
        }

        internal static ConfigParam ContaMaxBio
        {
            get
            {
                return GetAll1(Key.ContaMaxBio);
            }
        }

        internal static ConfigParam BioUsaFPI
        {
            get
            {
                return GetAll1(Key.BioUsaFPI);
            }
        }

        internal static ConfigParam mxChaveSeguranca
        {
            get
            {
                return GetAll1(Key.mxChaveSeguranca);
            }
        }

        internal static ConfigParam PoolingMxReader
        {
            get
            {
                return GetAll1(Key.PoolingMxReader);
            }
        }

        internal static ConfigParam ContaCheckTransferencias
        {
            get
            {
                return GetAll1(Key.ContaCheckTransferencias);
            }
        }

        internal static ConfigParam PoolingBio
        {
            get
            {
                return GetAll1(Key.PoolingBio);
            }
        }

        internal static ConfigParam PoolingLog
        {
            get
            {
                return GetAll1(Key.PoolingLog);
            }
        }

        internal static ConfigParam CaminhoLogs
        {
            get
            {
                return GetAll1(Key.CaminhoLogs);
            }
        }

        internal static ConfigParam CertificacaoNumero
        {
            get
            {
                return GetAll1(Key.CertificacaoNumero);
            }
        }

        internal static ConfigParam TerminaisSincronos
        {
            get
            {
                return GetAll1(Key.TerminaisSincronos);
            }
        }

        internal static ConfigParam BiometriaUsaProcesso
        {
            get
            {
                return GetAll1(Key.BiometriaUsaProcesso);
            }
        }

        internal static ConfigParam ProcessoUnicoEstablecimento
        {
            get
            {
                return GetAll1(Key.ProcessoUnicoEstablecimento);
            }
        }

        internal static ConfigParam BiometriaUsaVariosCartoes
        {
            get
            {
                return GetAll1(Key.BiometriaUsaVariosCartoes);
            }
        }

        internal static ConfigParam MultiEstabelecimentoUnico
        {
            get
            {
                return GetAll1(Key.MultiEstabelecimentoUnico);
            }
        }

        internal static ConfigParam ActivaLogVending
        {
            get
            {
                return GetAll1(Key.ActivaLogVending);
            }
        }

        internal static ConfigParam WalletBaseUrl
        {
            get
            {
                return GetAll1(Key.WalletBaseUrl);
            }
        }
        
        internal static ConfigParam IFThenEntidade
        {
            get
            {
                return GetAll1(Key.IFThenEntidade);
            }
        }

        internal static ConfigParam IFThenSubEntidade
        {
            get
            {
                return GetAll1(Key.IFThenSubEntidade);
            }
        }

        internal static ConfigParam IFThenChavebackoffice
        {
            get
            {
                return GetAll1(Key.IFThenChavebackoffice);
            }
        }

        internal static ConfigParam WalletApiKey
        {
            get
            {
                return GetAll1(Key.WalletApiKey);
            }
        }

        internal static ConfigParam UsaTuning
        {
            get
            {
                return GetAll1(Key.UsaTuning);
            }
        }

        internal static ConfigParam LDAPUsa
        {
            get
            {
                return GetAll1(Key.LDAPUsa);
            }
        }

        internal static ConfigParam ConsumoSenhasCustom
        {
            get
            {
                return GetAll1(Key.ConsumoSenhasCustom);
            }

        }

        internal static ConfigParam TempoDuplaPassagem
        {
            get
            {
                return GetAll1(Key.TempoDuplaPassagem);
            }
        }

        internal static ConfigParam EscondeEscolhaEntidade
        {
            get
            {
                return GetAll1(Key.EscondeEscolhaEntidade);
            }
        }

        internal static ConfigParam ForcaEscolhaEntidadePOS
        {
            get
            {
                return GetAll1(Key.ForcaEscolhaEntidadePOS);
            }
        }

        internal static ConfigParam BioNaoActualizaUtilizadores
        {
            get
            {
                return GetAll1(Key.BioNaoActualizaUtilizadores);
            }
        }

        internal static ConfigParam RestauranteMaxMesas
        {
            get
            {
                return GetAll1(Key.RestauranteMaxMesas);

            }
        }

        internal static ConfigParam UsaSistemaLuzes
        {
            get
            {
                return GetAll1(Key.UsaSistemaLuzes);

            }
        }

        internal static ConfigParam LuzesTolerancia
        {
            get
            {
                return GetAll1(Key.LuzesTolerancia);
            }
        }

        internal static ConfigParam MostraBotaoSerial
        {
            get
            {
                return GetAll1(Key.MostraBotaoSerial);
            }
        }

        internal static ConfigParam FiltroEntidadesUtilizador
        {
            get
            {
                return GetAll1(Key.FiltroEntidadesUtilizador);

            }

        }

        internal static ConfigParam UsaCentroCustoPOS
        {
            get
            {
                return GetAll1(Key.UsaCentroCustoPOS);
            }
        }




        /// <summary>
        /// The only wrapper built on GetList. It returns every cached entry whose Chave matches
        /// exactly, whatever its posto or application. Worked through: three cached rows under this
        /// key for three postos all come back, where GetAll1 would return one.
        /// </summary>
        internal static List<ConfigParam> EscondePaginaRefeicoesNoCentroCusto
        {
            get
            {
                return GetList(Key.EscondePaginaRefeicoesNoCentroCusto);
            }

        }

        /// <summary>
        /// Multi-row key read through GetRowAll with the current posto and application. An empty
        /// list means no row matched.
        /// </summary>
        internal static ConfigParamList RefeitorioPostosControloAcessos
        {
            get
            {
                return GetRowAll(Key.RefeitorioPostosControloAcessos);
            }
        }

        internal static ConfigParam ConsumoSemMarcacaoParaFacturacao
        {
            get
            {
                return GetAll1(Key.ConsumoSemMarcacaoParaFacturacao);
            }
        }

        internal static ConfigParam LogSchedule
        {
            get
            {
                return GetAll1(Key.LogSchedule);

            }

        }

        internal static ConfigParam NmaxRegistoBiometrico
        {
            get
            {
                return GetAll1(Key.NmaxRegistoBiometrico);
            }

        }

        internal static ConfigParam BioTranfereTodosAcessos
        {
            get
            {
                return GetAll1(Key.BioTranfereTodosAcessos);

            }

        }

        internal static ConfigParam BioLimpaAcessosDias
        {
            get
            {
                return GetAll1(Key.BioLimpaAcessosDias);
            }

        }

        internal static ConfigParam BioTipoCartao
        {
            get
            {
                return GetAll1(Key.BioTipoCartao);
            }

        }

        internal static ConfigParam PodeApagarPin
        {
            get
            {
                return GetAll1(Key.PodeApagarPin);

            }
        }

        internal static ConfigParam RecebeFPITerminal
        {
            get
            {
                return GetAll1(Key.RecebeFPITerminal);
            }

        }

        internal static ConfigParam EscondeAnoLectivo
        {
            get
            {
                return GetAll1(Key.EscondeAnoLectivo);

            }


        }

        internal static ConfigParam DebugInFile
        {
            get
            {
                return GetAll1(Key.DebugInFile);

            }
        }

        internal static ConfigParam DocumentosMultiportal
        {
            get
            {
                return GetAll1(Key.DocumentosMultiportal);

            }

        }

        internal static ConfigParam BiometriaLeitor125
        {
            get
            {
                return GetAll1(Key.BiometriaLeitor125);

            }

        }

        internal static ConfigParam RefreshUsersTerminal
        {
            get
            {
                return GetAll1(Key.RefreshUsersTerminal);

            }

        }

        internal static ConfigParam RGPD_HistoricoPreInscricoes
        {
            get
            {
                return GetAll1(Key.RGPD_HistoricoPreInscricoes);

            }

        }

        internal static ConfigParam RGPD_HistoricoUtilizadores
        {
            get
            {
                return GetAll1(Key.RGPD_HistoricoUtilizadores);

            }
        }

        internal static ConfigParam RGPD_HistoricoClientes
        {
            get
            {
                return GetAll1(Key.RGPD_HistoricoClientes);

            }

        }

        internal static ConfigParam PedeSerialCartao
        {
            get
            {
                return GetAll1(Key.PedeSerialCartao);

            }
        }

        internal static ConfigParam PortaLegicCartao
        {
            get
            {
                return GetAll1(Key.PortaLegicCartao);

            }

        }

        internal static ConfigParam PlataformaPagamentos
        {
            get
            {
                return GetAll1(Key.PlataformaPagamentos);

            }


        }

        internal static ConfigParam MensagemDisplayDefault
        {
            get
            {
                return GetAll1(Key.MensagemDisplayDefault);
            }
        }

        /// <summary>
        /// Reads Key.ActivarModosPagamento. The property and key names are worded differently.
        /// </summary>
        internal static ConfigParam ModosPagamentoActivos
        {
            get
            {
                return GetAll1(Key.ActivarModosPagamento);
            }
        }

        internal static ConfigParam ValidaNIF
        {
            get
            {
                return GetAll1(Key.ValidaNIF);
            }
        }


        internal static ConfigParam UsaProcessoPlano
        {
            get
            {
                return GetAll1(Key.UsaProcessoPlano);
            }
        }

        #region Fatura Simplificada
        internal static ConfigParam CarregamentoFaturaSimplificada
        {
            get
            {
                return GetAll1(Key.CarregamentoFaturaSimplificada);
            }
        }

        internal static ConfigParam CarregamentoProdutoFaturaSimplificada
        {
            get
            {
                return GetAll1(Key.CarregamentoProdutoFaturaSimplificada);
            }
        }

        #endregion

        #region Atendimento
        /// <summary>
        /// A separate key from ChamadaPorVoz further down. The two are looked up independently, and
        /// neither defaults to the other.
        /// </summary>
        internal static ConfigParam AtendimentoChamadaPorVoz
        {
            get
            {
                return GetAll1(Key.AtendimentoChamadaPorVoz);
            }
        }

        internal static ConfigParam AtendimentoAvisoInactivo
        {
            get
            {
                return GetAll1(Key.AtendimentoAvisoInactivo);
            }
        }

        internal static ConfigParam AtendimentoTolerancia
        {
            get
            {
                return GetAll1(Key.AtendimentoTolerancia);
            }
        }

        internal static ConfigParam AtendimentoIgnorarPin
        {
            get
            {
                return GetAll1(Key.AtendimentoIgnorarPin);
            }
        }

        #endregion

        #region Refeitorio
        internal static ConfigParam MostraDiasDocumentos
        {
            get
            {
                return GetAll1(Key.MostraDiasDocumentos);
            }
        }


        #endregion


        #region Faturação
        internal static ConfigParam ProdutoFacturacaoProlongamento
        {
            get
            {
                return GetAll1(Key.ProdutoFacturacaoProlongamento);
            }
        }

        internal static ConfigParam ForcaSelecaoUtilizador
        {
            get
            {
                return GetAll1(Key.ForcaSelecaoUtilizador);
            }
        }

        internal static ConfigParam FacturacaoSerieProcessamentoAutomatico
        {
            get
            {
                return GetAll1(Key.FacturacaoSerieProcessamentoAutomatico);
            }
        }

        internal static ConfigParam FacturacaoSeriePreparacao
        {
            get
            {
                return GetAll1(Key.FacturacaoSeriePreparacao);
            }
        }

        internal static ConfigParam TalaoVendaSerieManual
        {
            get
            {
                return GetAll1(Key.TalaoVendaSerieManual);
            }
        }

        internal static ConfigParam VendaDinheiroSerieManual
        {
            get
            {
                return GetAll1(Key.VendaDinheiroSerieManual);
            }
        }

        internal static ConfigParam NotaCreditoSeriePreparacao
        {
            get
            {
                return GetAll1(Key.NotaCreditoSeriePreparacao);
            }
        }
        #endregion

        #region Contabilidade
        internal static ConfigParam ContaCarregamentoTubos
        {
            get
            {
                return GetAll1(Key.ContaCarregamentoTubos);
            }
        }
        #endregion

        internal static ConfigParam PermitirVendaTransferencia
        {
            get
            {
                return GetAll1(Key.PermitirVendaTransferencia);
            }
        }

        internal static ConfigParam ProdutoLinhaValor
        {
            get
            {
                return GetAll1(Key.ProdutoLinhaValor);
            }
        }


        #region Faturação Facterial
        internal static ConfigParam FacturacaoPeriodoRefeicao
        {
            get
            {
                return GetAll1(Key.FacturacaoPeriodoRefeicao);
            }
        }

        internal static ConfigParam PermiteValorNegativoProduto
        {
            get
            {
                return GetAll1(Key.PermiteValorNegativoProduto);
            }
        }

        internal static ConfigParam FacturacaoDocumentoAnoTurma
        {
            get
            {
                return GetAll1(Key.FacturacaoDocumentoAnoTurma);
            }
        }

        internal static ConfigParam EmitirAvencaParaOUtilizador
        {
            get
            {
                return GetAll1(Key.EmitirAvencaParaOUtilizador);
            }
        }

        internal static ConfigParam AvencaNegativaDesconto
        {
            get
            {
                return GetAll1(Key.AvencaNegativaDesconto);
            }
        }

        internal static ConfigParam AvencaNegativa
        {
            get
            {
                return GetAll1(Key.AvencaNegativa);
            }
        }

        internal static ConfigParam UsaDeferimentos
        {
            get
            {
                return GetAll1(Key.UsaDeferimentos);
            }
        }

        internal static ConfigParam UmDocumentoPorDependente
        {
            get
            {
                return GetAll1(Key.UmDocumentoPorDependente);
            }
        }

        #endregion


        //Horários
        internal static ConfigParam ProlongamentoHoraInicial
        {
            get
            {
                return GetAll1(Key.ProlongamentoHoraInicial);
            }
        }

        internal static ConfigParam ProlongamentoToleranciaSaida
        {
            get
            {
                return GetAll1(Key.ProlongamentoToleranciaSaida);
            }
        }

        internal static ConfigParam FacturaPendenteProcessaMulta
        {
            get
            {
                return GetAll1(Key.FacturaPendenteProcessaMulta);
            }
        }

        /// <summary>
        /// A percentage stored as text reaches callers unscaled. AsDecimal returns whatever number
        /// MioConv.ToDecimal reads, and nothing here divides it by 100.
        /// </summary>
        internal static ConfigParam FacturaPendentePercentagem
        {
            get
            {
                return GetAll1(Key.FacturaPendentePercentagem);
            }
        }

        internal static ConfigParam FacturaPendenteProduto
        {
            get
            {
                return GetAll1(Key.FacturaPendenteProduto);
            }
        }

        internal static ConfigParam FacturaProdutoMulta
        {
            get
            {
                return GetAll1(Key.FacturaProdutoMulta);
            }

        }

        internal static ConfigParam SincronizarDadosClienteDependente
        {
            get
            {
                return GetAll1(Key.SincronizarDadosClienteDependente);
            }

        }

        #region Preinscrições


        #endregion

        internal static ConfigParam DescontoAtividadeMaisBarata
        {
            get
            {
                return GetAll1(Key.DescontoAtividadeMaisBarata);
            }

        }

        #region Gestão Escolar

        internal static ConfigParam EnvioEmailIntervalo
        {
            get
            {
                return GetAll1(Key.EnvioEmailIntervalo);
            }
        }

        internal static ConfigParam AgendaPorPeriodo
        {
            get
            {
                return GetAll1(Key.AgendaPorPeriodo);
            }
        }

        internal static ConfigParam GestorUserEscalaoDefault
        {
            get
            {
                return GetAll1(Key.GestorUserEscalaoDefault);
            }
        }

        internal static ConfigParam GestorUserGridTipo
        {
            get
            {
                return GetAll1(Key.GestorUserGridTipo);
            }
        }

        internal static ConfigParam GestorUserPerfilFeriasDefault
        {
            get
            {
                return GetAll1(Key.GestorUserPerfilFeriasDefault);
            }
        }

        internal static ConfigParam NavisionServer
        {
            get
            {
                return GetAll1(Key.NavisionServer);
            }
        }
        #endregion


        internal static ConfigParam GestorCartaoPedidoTipo
        {
            get
            {
                return GetAll1(Key.GestorCartaoPedidoTipo);
            }
        }

        //Navision
        internal static ConfigParam NaoImportaSerial
        {
            get
            {
                return GetAll1(Key.NaoImportaSerial);
            }
        }

        //Navigator
        internal static ConfigParam IntegracaoProdutoCustoZero
        {
            get
            {
                return GetAll1(Key.IntegracaoProdutoCustoZero);
            }
        }

        internal static ConfigParam IntegracaoTestaAgenda
        {
            get
            {
                return GetAll1(Key.IntegracaoTestaAgenda);
            }
        }


        //Refeitorios
        internal static ConfigParam RefeitorioApresentaBaloesAniversario
        {
            get
            {
                return GetAll1(Key.RefeitorioApresentaBaloesAniversario);
            }
        }

        internal static ConfigParam RefeitorioAvisoInactivo
        {
            get
            {
                return GetAll1(Key.RefeitorioAvisoInactivo);
            }
        }

        internal static ConfigParam RefeitorioCartaoSemMarcacao
        {
            get
            {
                return GetAll1(Key.RefeitorioCartaoSemMarcacao);
            }
        }

        internal static ConfigParam TempoMinimoAcessoTurno
        {
            get
            {
                return GetAll1(Key.TempoMinimoAcessoTurno);
            }
        }

        internal static ConfigParam RegistoManualCallback
        {
            get
            {
                return GetAll1(Key.RegistoManualCallback);
            }
        }
        
        internal static ConfigParam RefeicaoPrincipal
        {
            get
            {
                return GetAll1(Key.RefeicaoPrincipal);
            }
        }

        internal static ConfigParam RefeitorioModo
        {
            get
            {
                return GetAll1(Key.RefeitorioModo);
            }
        }

        /// <summary>
        /// Independent of the VerificaAcesso wrapper further down. Each reads its own key, so
        /// setting one leaves the other at its own row or at the empty miss entry.
        /// </summary>
        internal static ConfigParam RefeitorioVerificaAcesso
        {
            get
            {
                return GetAll1(Key.RefeitorioVerificaAcesso);
            }
        }

        internal static ConfigParam RefeitorioPodeOferecer
        {
            get
            {
                return GetAll1(Key.RefeitorioPodeOferecer);
            }
        }

        internal static ConfigParam RefeitorioPrintTicket
        {
            get
            {
                return GetAll1(Key.RefeitorioPrintTicket);
            }
        }

        internal static ConfigParam RefeitorioTextoRolante
        {
            get
            {
                return GetAll1(Key.RefeitorioTextoRolante);
            }
        }

        internal static ConfigParam EscalaoOferta
        {
            get
            {
                return GetAll1(Key.EscalaoOferta);
            }
        }
        #region PontosPreços
        internal static ConfigParam TempoMinimoDePermanecia
        {
            get
            {
                return GetAll1(Key.TempoMinimoDePermanecia);
            }
        }


        internal static ConfigParam LocalParaContarPermanencia
        {
            get
            {
                return GetAll1(Key.LocalParaContarPermanencia);
            }
        }

        internal static ConfigParam EscalaoPenalizacao
        {
            get
            {
                return GetAll1(Key.EscalaoPenalizacao);
            }
        }
        #endregion

        internal static ConfigParam ProdutoSemMarcacao
        {
            get
            {
                return GetAll1(Key.ProdutoSemMarcacao);
            }
        }

        //Porteiro
        internal static ConfigParam ChamadaEmModoVisualizacao
        {
            get
            {
                return GetAll1(Key.ChamadaEmModoVisualizacao);
            }
        }

        internal static ConfigParam PorteiroSubstituicaoValidadeInactiva
        {
            get
            {
                return GetAll1(Key.PorteiroSubstituicaoValidadeInactiva);
            }
        }

        internal static ConfigParam PorteiroAvisoInactivo
        {
            get
            {
                return GetAll1(Key.PorteiroAvisoInactivo);
            }
        }

        internal static ConfigParam PorteiroSubstituicaoValidadeDias
        {
            get
            {
                return GetAll1(Key.PorteiroSubstituicaoValidadeDias);
            }
        }

        internal static ConfigParam PorteiroBufferIdentificacao
        {
            get
            {
                return GetAll1(Key.PorteiroBufferIdentificacao);
            }
        }

        internal static ConfigParam NumeroRegistoHistorico
        {
            get
            {
                return GetAll1(Key.NumeroRegistoHistorico);
            }
        }

        internal static ConfigParam PorteiroLocalManual
        {
            get
            {
                return GetAll1(Key.PorteiroLocalManual);
            }
        }

        internal static ConfigParam Usadetalhesfoto
        {
            get
            {
                return GetAll1(Key.Usadetalhesfoto);
            }
        }

        internal static ConfigParam CorDetalhesAcompanhados
        {
            get
            {
                return GetAll1(Key.CorDetalhesAcompanhados);
            }
        }

        /// <summary>
        /// A colour stored as text. No conversion to a colour type happens here; the caller
        /// interprets the string.
        /// </summary>
        internal static ConfigParam CorBotoesPos
        {
            get
            {
                return GetAll1(Key.CorBotoesPos);
            }
        }

        #region ModoAula
        internal static ConfigParam RefeicoesVendasDinheiro
        {
            get
            {
                return GetAll1(Key.RefeicoesVendasDinheiro);
            }
        }
        internal static ConfigParam VendaDirectaDocumentoInterno
        {
            get
            {
                return GetAll1(Key.VendaDirectaDocumentoInterno);
            }
        }
        #endregion

        #region Acompanhados Portaria
        internal static ConfigParam TimeoutAcessosAcompanhados
        {
            get
            {
                return GetAll1(Key.TimeoutAcessosAcompanhados);
            }

        }

        internal static ConfigParam ImprimeAcesso
        {
            get
            {
                return GetAll1(Key.ImprimeAcesso);
            }

        }

        internal static ConfigParam ImprimeVisitante
        {
            get
            {
                return GetAll1(Key.ImprimeVisitante);
            }

        }

        internal static ConfigParam AcompanhantesComChamada
        {
            get
            {
                return GetAll1(Key.AcompanhantesComChamada);
            }

        }

        internal static ConfigParam ChamadaPorVoz
        {
            get
            {
                return GetAll1(Key.ChamadaPorVoz);
            }

        }

        internal static ConfigParam RegistaMatricula
        {
            get
            {
                return GetAll1(Key.RegistaMatricula);
            }

        }
        internal static ConfigParam ChamaTodosAcompanhadosAutomaticamente
        {
            get
            {
                return GetAll1(Key.ChamaTodosAcompanhadosAutomaticamente);
            }

        }

        #endregion

        internal static ConfigParam BUSPermiteDesligarNoLogin
        {
            get
            {
                return GetAll1(Key.BUSPermiteDesligarNoLogin);
            }

        }

        internal static ConfigParam BUSParagemTesteSaida
        {
            get
            {
                return GetAll1(Key.BUSParagemTesteSaida);
            }

        }

        internal static ConfigParam BUSGaragemAutocarros
        {
            get
            {
                return GetAll1(Key.BUSGaragemAutocarros);
            }

        }

        internal static ConfigParam BUSPermiteEntrarForaGaragem
        {
            get
            {
                return GetAll1(Key.BUSPermiteEntrarForaGaragem);
            }

        }
        internal static ConfigParam BUSVerificaPeriodoVenda
        {
            get
            {
                return GetAll1(Key.BUSVerificaPeriodoVenda);
            }

        }

        internal static ConfigParam BUSVerificaPrecedencia
        {
            get
            {
                return GetAll1(Key.BUSVerificaPrecedencia);
            }

        }
        internal static ConfigParam BUSRetiraDesconto100
        {
            get
            {
                return GetAll1(Key.BUSRetiraDesconto100);
            }

        }

        internal static ConfigParam ProdutoPasse
        {
            get
            {
                return GetAll1(Key.ProdutoPasse);
            }

        }
        internal static ConfigParam SeriePasse
        {
            get
            {
                return GetAll1(Key.SeriePasse);
            }

        }

        #region Web
        internal static ConfigParam WebCaminhoReport
        {
            get
            {
                return GetAll1(Key.WebCaminhoReport);
            }
        }

        internal static ConfigParam WebPermiteAnularRefeicoes
        {
            get
            {
                return GetAll1(Key.WebPermiteAnularRefeicoes);
            }
        }
        internal static ConfigParam WeTakeAwayBebidasMax
        {
            get
            {
                return GetAll1(Key.WeTakeAwayBebidasMax);
            }
        }
        internal static ConfigParam WebMenuDocumentos
        {
            get
            {
                return GetAll1(Key.WebMenuDocumentos);
            }
        }
        internal static ConfigParam WebMenuAcessos
        {
            get
            {
                return GetAll1(Key.WebMenuAcessos);
            }
        }
        internal static ConfigParam LoginAcessoTipo
        {
            get
            {
                return GetAll1(Key.LoginAcessoTipo);
            }
        }
        internal static ConfigParam WeTakeAwayPesoMax
        {
            get
            {
                return GetAll1(Key.WeTakeAwayPesoMax);
            }
        }
        internal static ConfigParam WebMenuTakeAway
        {
            get
            {
                return GetAll1(Key.WebMenuTakeAway);
            }
        }
        internal static ConfigParam WebMenuRefeicoes
        {
            get
            {
                return GetAll1(Key.WebMenuRefeicoes);
            }
        }
        internal static ConfigParam WebMenuMensagens
        {
            get
            {
                return GetAll1(Key.WebMenuMensagens);
            }
        }
        internal static ConfigParam WebMenuNotas
        {
            get
            {
                return GetAll1(Key.WebMenuNotas);
            }
        }
        internal static ConfigParam WebMenuFaltas
        {
            get
            {
                return GetAll1(Key.WebMenuFaltas);
            }
        }
        internal static ConfigParam WebAlunoAnulaRefeicao
        {
            get
            {
                return GetAll1(Key.WebAlunoAnulaRefeicao);
            }
        }

        internal static ConfigParam WebPermiteAlterarEmail
        {
            get
            {
                return GetAll1(Key.WebPermiteAlterarEmail);
            }
        }

        internal static ConfigParam WebMultiRefeitorios
        {
            get
            {
                return GetAll1(Key.WebMultiRefeitorios);
            }
        }

        internal static ConfigParam WebForcaEntidadePrincipal
        {
            get
            {
                return GetAll1(Key.WebForcaEntidadePrincipal);
            }
        }

        internal static ConfigParam NotasDescarregar
        {
            get
            {
                return GetAll1(Key.NotasDescarregar);
            }
        }

        internal static ConfigParam AlunoNaoMarcaRefeicao
        {
            get
            {
                return GetAll1(Key.AlunoNaoMarcaRefeicao);
            }
        }

        internal static ConfigParam WebEncEducAnulaRefeicao
        {
            get
            {
                return GetAll1(Key.WebEncEducAnulaRefeicao);
            }
        }

        internal static ConfigParam WebMenuHorarios
        {
            get
            {
                return GetAll1(Key.WebMenuHorarios);
            }
        }

        internal static ConfigParam WebMostraEmentas
        {
            get
            {
                return GetAll1(Key.WebMostraEmentas);
            }
        }

        internal static ConfigParam WebPermiteMudarPrato
        {
            get
            {
                return GetAll1(Key.WebPermiteMudarPrato);
            }
        }

        internal static ConfigParam WebMenuTurmas
        {
            get
            {
                return GetAll1(Key.WebMenuTurmas);
            }
        }

        internal static ConfigParam WebBloqueioIP
        {
            get
            {
                return GetAll1(Key.WebBloqueioIP);
            }
        }

        internal static ConfigParam WebPermiteCarregamentoCredito
        {
            get
            {
                return GetAll1(Key.WebPermiteCarregamentoCredito);
            }
        }

        internal static ConfigParam WebTipoDocumentoSerie
        {
            get
            {
                return GetAll1(Key.WebTipoDocumentoSerie);
            }
        }

        internal static ConfigParam UrlSistemaSSO
        {
            get
            {
                return GetAll1(Key.UrlSistemaSSO);
            }
        }


        internal static ConfigParam WebMenuLoja
        {
            get
            {
                return GetAll1(Key.WebMenuLoja);
            }
        }
        #endregion

        internal static ConfigParam VDUsaClienteFinal
        {
            get
            {
                return GetAll1(Key.VDUsaClienteFinal);
            }
        }

        #region Restaurante
        internal static ConfigParam LimiteAutoconsumo
        {
            get
            {
                return GetAll1(Key.LimiteAutoconsumo);
            }
        }
        #endregion

        internal static ConfigParam PaginaProdutosAdicionais
        {
            get
            {
                return GetAll1(Key.PaginaProdutosAdicionais);
            }
        }

        internal static ConfigParam POSBotaoVD
        {
            get
            {
                return GetAll1(Key.POSBotaoVD);
            }
        }


        internal static ConfigParam TimeoutTPA
        {
            get
            {
                return GetAll1(Key.TimeoutTPA);
            }
        }

        internal static ConfigParam BarCodeStart
        {
            get
            {
                return GetAll1(Key.BarCodeStart);
            }
        }

        internal static ConfigParam BarCodeEnd
        {
            get
            {
                return GetAll1(Key.BarCodeEnd);
            }
        }

        internal static ConfigParam CodigoDeBarrasEntregaTotal
        {
            get
            {
                return GetAll1(Key.CodigoDeBarrasEntregaTotal);
            }
        }

        internal static ConfigParam FuncionamentoCodigoBarras
        {
            get
            {
                return GetAll1(Key.FuncionamentoCodigoBarras);
            }
        }

        internal static ConfigParam POSTimeOut
        {
            get
            {
                return GetAll1(Key.POSTimeOut);
            }
        }

        internal static ConfigParam POSGridTotalsWidth
        {
            get
            {
                return GetAll1(Key.POSGridTotalsWidth);
            }
        }

        internal static ConfigParam VendeComSaldoNegativo
        {
            get
            {
                return GetAll1(Key.VendeComSaldoNegativo);
            }
        }

        internal static ConfigParam VerificaSaldoFimCompra
        {
            get
            {
                return GetAll1(Key.VerificaSaldoFimCompra);
            }
        }

        internal static ConfigParam DescontaStockComsumo
        {
            get
            {
                return GetAll1(Key.DescontaStockComsumo);
            }
        }

        internal static ConfigParam RegistaAssiduidade
        {
            get
            {
                return GetAll1(Key.RegistaAssiduidade);
            }
        }

        internal static ConfigParam FechoCaixaValorBaseLevantamento
        {
            get
            {
                return GetAll1(Key.FechoCaixaValorBaseLevantamento);
            }
        }

        internal static ConfigParam FechoCaixaIdentifica
        {
            get
            {
                return GetAll1(Key.FechoCaixaIdentifica);
            }
        }

        internal static ConfigParam FechoCaixaAutomatico
        {
            get
            {
                return GetAll1(Key.FechoCaixaAutomatico);
            }
        }

        internal static ConfigParam FechoCaixaDescricaoValores
        {
            get
            {
                return GetAll1(Key.FechoCaixaDescricaoValores);
            }
        }

        internal static ConfigParam FechoCaixaConta
        {
            get
            {
                return GetAll1(Key.FechoCaixaConta);
            }
        }

        internal static ConfigParam FechoCaixaResumoModoPagamento
        {
            get
            {
                return GetAll1(Key.FechoCaixaResumoModoPagamento);
            }
        }

        internal static ConfigParam FechoCaixaTotalTipoDocumento
        {
            get
            {
                return GetAll1(Key.FechoCaixaTotalTipoDocumento);
            }
        }

        internal static ConfigParam FechoDeCaixaInformacaoVendas
        {
            get
            {
                return GetAll1(Key.FechoDeCaixaInformacaoVendas);
            }
        }

        internal static ConfigParam FechoDeCaixaInformacaoProduto
        {
            get
            {
                return GetAll1(Key.FechoDeCaixaInformacaoProduto);
            }
        }

        internal static ConfigParam FechoDeCaixaInformacaoConsumos
        {
            get
            {
                return GetAll1(Key.FechoDeCaixaInformacaoConsumos);
            }
        }

        internal static ConfigParam FechoDeCaixaInformacaoIVA
        {
            get
            {
                return GetAll1(Key.FechoDeCaixaInformacaoIVA);
            }
        }

        internal static ConfigParam FechoDeCaixaInformacaoVendaCartao
        {
            get
            {
                return GetAll1(Key.FechoDeCaixaInformacaoVendaCartao);
            }
        }
        /// <summary>
        /// The only list-valued wrapper among the closing-summary entries around it. Its neighbours
        /// each return one entry through GetAll1.
        /// </summary>
        internal static ConfigParamList FechoDeCaixaInformacaoTipoDocumento
        {
            get
            {
                return GetRowAll(Key.FechoDeCaixaInformacaoTipoDocumento);
            }
        }

        internal static ConfigParam FechoCaixaFundoCaixa
        {
            get
            {
                return GetAll1(Key.FechoCaixaFundoCaixa);
            }
        }

        internal static ConfigParam RegistaAssiduidadePonto
        {
            get
            {
                return GetAll1(Key.RegistaAssiduidadePonto);
            }
        }

        /// <summary>
        /// Multi-row: GetRowAll returns every matching entry, so several rows under this one key
        /// can all be read.
        /// </summary>
        internal static ConfigParamList POSEscondeEntidades
        {
            get
            {
                return GetRowAll(Key.POSEscondeEntidades);
            }
        }

        internal static ConfigParam PermiteCorrecaoParcialVenda
        {
            get
            {
                return GetAll1(Key.PermiteCorrecaoParcialVenda);
            }
        }

        internal static ConfigParam AlterarPrecoProduto
        {
            get
            {
                return GetAll1(Key.AlterarPrecoProduto);
            }
        }




 
        internal static ConfigParam PedirAlteracaoNIF
        {
            get
            {
                return GetAll1(Key.PedirAlteracaoNIF);
            }
        }

        internal static ConfigParam POSBotaoBackColor
        {
            get
            {
                return GetAll1(Key.POSBotaoBackColor);
            }
        }

        /// <summary>
        /// The X and Y counts are separate rows. Reading one never loads or checks the other, so if
        /// only one is stored, the other comes back as the empty entry.
        /// </summary>
        internal static ConfigParam POSBotoesPorPaginaX
        {
            get
            {
                return GetAll1(Key.POSBotoesPorPaginaX);
            }
        }

        internal static ConfigParam POSBotoesPorPaginaY
        {
            get
            {
                return GetAll1(Key.POSBotoesPorPaginaY);
            }
        }

        internal static ConfigParam POSDataLocal
        {
            get
            {
                return GetAll1(Key.POSDataLocal);
            }
        }

        internal static ConfigParam DivideRefeitoriosLimiteMulta
        {
            get
            {
                return GetAll1(Key.DivideRefeitoriosLimiteMulta);
            }
        }

        internal static ConfigParam RefeicaoMarcarEmFerias
        {
            get
            {
                return GetAll1(Key.RefeicaoMarcarEmFerias);
            }
        }

        internal static ConfigParam POSExtornarDias
        {
            get
            {
                return GetAll1(Key.POSExtornarDias);
            }
        }

        internal static ConfigParam POSExtornarSoDoPosto
        {
            get
            {
                return GetAll1(Key.POSExtornarSoDoPosto);
            }
        }

        internal static ConfigParam POSHideRefeicoes
        {
            get
            {
                return GetAll1(Key.POSHideRefeicoes);
            }
        }

        internal static ConfigParam POSBusShow
        {
            get
            {
                return GetAll1(Key.POSBusShow);
            }
        }

        internal static ConfigParam POSParqueShow
        {
            get
            {
                return GetAll1(Key.POSParqueShow);
            }
        }

        internal static ConfigParam POSModoInicial
        {
            get
            {
                return GetAll1(Key.POSModoInicial);
            }
        }

        internal static ConfigParam PaginaInicial
        {
            get
            {
                return GetAll1(Key.PaginaInicial);
            }
        }

        internal static ConfigParam RestricaoConsumoVending
        {
            get
            {
                return GetAll1(Key.RestricaoConsumoVending);
            }
        }

        internal static ConfigParam RestricaoConsumoCopiers
        {
            get
            {
                return GetAll1(Key.RestricaoConsumoCopiers);
            }
        }

        internal static ConfigParam PerguntaImpressao
        {
            get
            {
                return GetAll1(Key.PerguntaImpressao);
            }
        }

        internal static ConfigParam POSModoRefeitorio
        {
            get
            {
                return GetAll1(Key.POSModoRefeitorio);
            }
        }


        internal static ConfigParam POSMultioperacoes
        {
            get
            {
                return GetAll1(Key.POSMultioperacoes);
            }
        }

        internal static ConfigParam POSPrintTicket
        {
            get
            {
                return GetAll1(Key.POSPrintTicket);
            }
        }

        internal static ConfigParam POSMostraSaldoDisplay
        {
            get
            {
                return GetAll1(Key.POSMostraSaldoDisplay);
            }
        }

        internal static ConfigParam PrinterDefaultName
        {
            get
            {
                return GetAll1(Key.PrinterDefaultName);
            }
        }

        internal static ConfigParam POSShowSaldo
        {
            get
            {
                return GetAll1(Key.POSShowSaldo);
            }
        }

        internal static ConfigParam POSHideEscalao
        {
            get
            {
                return GetAll1(Key.POSHideEscalao);
            }
        }

        internal static ConfigParam POSTextRolling
        {
            get
            {
                return GetAll1(Key.POSTextRolling);
            }
        }

        internal static ConfigParam POSVendaControloAcesso
        {
            get
            {
                return GetAll1(Key.POSVendaControloAcesso);
            }
        }

        internal static ConfigParam POSHideEmenta
        {
            get
            {
                return GetAll1(Key.POSHideEmenta);
            }
        }

        internal static ConfigParam POSCanPrint
        {
            get
            {
                return GetAll1(Key.POSCanPrint);
            }
        }

        internal static ConfigParam RefeicoesComponentes
        {
            get
            {
                return GetAll1(Key.RefeicoesComponentes);
            }
        }

        #region KIOSK
        internal static ConfigParam KIOSKVDHoraInicio
        {
            get
            {
                return GetAll1(Key.KIOSKVDHoraInicio);
            }
        }

        internal static ConfigParam KIOSKVDHoraFim
        {
            get
            {
                return GetAll1(Key.KIOSKVDHoraFim);
            }
        }

        internal static ConfigParam KIOSKVD
        {
            get
            {
                return GetAll1(Key.KIOSKVD);
            }
        }

        #endregion

        internal static ConfigParam VendaAlunosParaFaturacao
        {
            get
            {
                return GetAll1(Key.VendaAlunosParaFaturacao);
            }
        }

        internal static ConfigParam TicketLarguraReduzida
        {
            get
            {
                return GetAll1(Key.TicketLarguraReduzida);
            }
        }   

        internal static ConfigParam POSStartUPPositionX
        {
            get
            {
                return GetAll1(Key.POSStartUPPositionX);
            }
        }

        internal static ConfigParam POSStartUPPositionY
        {
            get
            {
                return GetAll1(Key.POSStartUPPositionY);
            }
        }

        internal static ConfigParam POSRefeicoesChoosePeriodo
        {
            get
            {
                return GetAll1(Key.POSRefeicoesChoosePeriodo);
            }
        }

        internal static ConfigParam POSRefeicoesChooseRefeitorio
        {
            get
            {
                return GetAll1(Key.POSRefeicoesChooseRefeitorio);
            }
        }

        internal static ConfigParam POSCarregamentoDigitos
        {
            get
            {
                return GetAll1(Key.POSCarregamentoDigitos);
            }
        }

        internal static ConfigParam POSCarregamentoFont
        {
            get
            {
                return GetAll1(Key.POSCarregamentoFont);
            }
        }

        internal static ConfigParam POSFormWidth
        {
            get
            {
                return GetAll1(Key.POSFormWidth);
            }
        }

        internal static ConfigParam POSFormHeight
        {
            get
            {
                return GetAll1(Key.POSFormHeight);
            }
        }

        internal static ConfigParam POSVendaRefeicoesExclusivo
        {
            get
            {
                return GetAll1(Key.POSVendaRefeicoesExclusivo);
            }
        }

        internal static ConfigParam POSVendaParqueExclusivo
        {
            get
            {
                return GetAll1(Key.POSVendaParqueExclusivo);
            }
        }

        internal static ConfigParam RefeicoesDocumentoInterno
        {
            get
            {
                return GetAll1(Key.RefeicoesDocumentoInterno);
            }
        }

        internal static ConfigParam Total0DocumentoInterno
        {
            get
            {
                return GetAll1(Key.Total0DocumentoInterno);
            }
        }

        internal static ConfigParam PrecoPorClasseUtilizador
        {
            get
            {
                return GetAll1(Key.PrecoPorClasseUtilizador);
            }
        }

        internal static ConfigParam POSVendaPassesExclusivo
        {
            get
            {
                return GetAll1(Key.POSVendaPassesExclusivo);
            }
        }

        internal static ConfigParam POSImprimeVendaRefeicoesExclusivo
        {
            get
            {
                return GetAll1(Key.POSImprimeVendaRefeicoesExclusivo);
            }
        }

        internal static ConfigParam SenhaMostraEscalao
        {
            get
            {
                return GetAll1(Key.SenhaMostraEscalao);
            }
        }

        internal static ConfigParam SenhaMostraClasse
        {
            get
            {
                return GetAll1(Key.SenhaMostraClasse);
            }
        }

        internal static ConfigParam SenhaMostraPrato
        {
            get
            {
                return GetAll1(Key.SenhaMostraPrato);
            }
        }

        internal static ConfigParam SenhaMostraPeriodo
        {
            get
            {
                return GetAll1(Key.SenhaMostraPeriodo);
            }
        }

        internal static ConfigParam SenhaMostraTurno
        {
            get
            {
                return GetAll1(Key.SenhaMostraTurno);
            }
        }

        internal static ConfigParam SenhaMostraRefeitorio
        {
            get
            {
                return GetAll1(Key.SenhaMostraRefeitorio);
            }
        }

        internal static ConfigParam SenhaImprimeCodigoBarras
        {
            get
            {
                return GetAll1(Key.SenhaImprimeCodigoBarras);
            }
        }

        internal static ConfigParam SenhaImprime
        {
            get
            {
                return GetAll1(Key.SenhaImprime);
            }
        }

        internal static ConfigParam DesativaVendasPorCartao
        {
            get
            {
                return GetAll1(Key.DesativaVendasPorCartao);
            }
        }

        internal static ConfigParam QuiosqueComPIN
        {
            get
            {
                return GetAll1(Key.QuiosqueComPIN);
            }
        }

        internal static ConfigParam PlanoCaixaTPAKiosk
        {
            get
            {
                return GetAll1(Key.PlanoCaixaTPAKiosk);
            }
        }

        internal static ConfigParam PermiteEntregarEncomendasKiosk
        {
            get
            {
                return GetAll1(Key.PermiteEntregarEncomendasKiosk);
            }
        }

        internal static ConfigParam PermiteAnularEncomendasKiosk
        {
            get
            {
                return GetAll1(Key.PermiteAnularEncomendasKiosk);
            }
        }

        internal static ConfigParam PermiteTransferirReembolso
        {
            get
            {
                return GetAll1(Key.PermiteTransferirReembolso);
            }
        }

        internal static ConfigParam SenhaMostraValidadeProduto
        {
            get
            {
                return GetAll1(Key.SenhaMostraValidadeProduto);
            }
        }

        internal static ConfigParam SenhaEntregaForaValidade
        {
            get
            {
                return GetAll1(Key.SenhaEntregaForaValidade);
            }
        }

        internal static ConfigParam SenhaValidadeDias
        {
            get
            {
                return GetAll1(Key.SenhaValidadeDias);
            }
        }

        internal static ConfigParam POSTamanhoFonte
        {
            get
            {
                return GetAll1(Key.POSTamanhoFonte);
            }
        }

        internal static ConfigParam POSTamanhoFonteRefeicoes
        {
            get
            {
                return GetAll1(Key.POSTamanhoFonteRefeicoes);
            }
        }

        internal static ConfigParam TPALogFolder
        {
            get
            {
                return GetAll1(Key.TPALogFolder);
            }
        }

        internal static ConfigParam TPAHoraAbertura
        {
            get
            {
                return GetAll1(Key.TPAHoraAbertura);
            }
        }

        internal static ConfigParam TPAHoraFecho
        {
            get
            {
                return GetAll1(Key.TPAHoraFecho);
            }
        }

        internal static ConfigParam ImprimePreVenda
        {
            get
            {
                return GetAll1(Key.ImprimePreVenda);
            }
        }

        internal static ConfigParam ReImpressaoQuisqueDocumentos
        {
            get
            {
                return GetAll1(Key.ReImpressaoQuisqueDocumentos);
            }
        }

        /// <summary>
        /// This and the next two wrappers return lists through GetRowAll. As with every list
        /// wrapper, the lookup uses MioApplication.PostoPC, not the thread slot.
        /// </summary>
        internal static ConfigParamList TiposDocumentosBloqueados
        {
            get
            {
                return GetRowAll(Key.TiposDocumentosBloqueados);
            }
        }

        internal static ConfigParamList TiposContasInvalidas
        {
            get
            {
                return GetRowAll(Key.TiposContasInvalidas);
            }
        }

        internal static ConfigParamList PorteiroParamsVisitante
        {
            get
            {
                return GetRowAll(Key.PorteiroParamsVisitante);
            }
        }

        internal static ConfigParam KioskModoSimplificado
        {
            get
            {
                return GetAll1(Key.KioskModoSimplificado);
            }
        }

        internal static ConfigParam ProdutoAcertoSenhas
        {
            get
            {
                return GetAll1(Key.ProdutoAcertoSenhas);
            }
        }

        internal static ConfigParam UsaSistemaBonificacaoes
        {
            get
            {
                return GetAll1(Key.UsaSistemaBonificacaoes);
            }
        }

        /// <summary>
        /// A copy count read with AsInt. Check Exists when an unset entry must be told apart from a
        /// stored number.
        /// </summary>
        internal static ConfigParam CopiasFechoCaixa
        {
            get
            {
                return GetAll1(Key.CopiasFechoCaixa);
            }
        }


        internal static ConfigParam PermiteAssocaiarCartaoRF
        {
            get
            {
                return GetAll1(Key.PermiteAssocaiarCartaoRF);
            }
        }



        internal static ConfigParam SistemaBonificacaoesValidade
        {
            get
            {
                return GetAll1(Key.SistemaBonificacaoesValidade);
            }
        }

        internal static ConfigParam TipoDeRefeicoes
        {
            get
            {
                return GetAll1(Key.TipoDeRefeicoes);
            }
        }


        internal static ConfigParam CarregamentoMinimoTPA
        {
            get
            {
                return GetAll1(Key.CarregamentoMinimoTPA);
            }
        }


        internal static ConfigParam Facturas_com_NIB
        {
            get
            {
                return GetAll1(Key.Facturas_com_NIB);
            }
        }


        internal static ConfigParam VendaADinheiroPosto
        {
            get
            {
                return GetAll1(Key.VendaADinheiroPosto);
            }
        }



        internal static ConfigParam MostraDetalhesUtilizador
        {
            get
            {
                return GetAll1(Key.MostraDetalhesUtilizador);
            }


        }


        internal static ConfigParam SenhaImprimeArmazem
        {
            get
            {
                return GetAll1(Key.SenhaImprimeArmazem);
            }
        }

        internal static ConfigParam LsitagemVendasApenasPosto
        {
            get
            {
                return GetAll1(Key.LsitagemVendasApenasPosto);
            }


        }

        internal static ConfigParam GEReImpressaoQuisqueDocumentos
        {
            get
            {
                return GetAll1(Key.GEReImpressaoQuisqueDocumentos);
            }
        }

        internal static ConfigParam GECanPrint
        {
            get
            {
                return GetAll1(Key.GECanPrint);
            }
        }

        internal static ConfigParam GEBotaoBackColor
        {
            get
            {
                return GetAll1(Key.GEBotaoBackColor);
            }
        }

        internal static ConfigParam ProcessoHeader
        {
            get
            {
                return GetAll1(Key.ProcessoHeader);
            }
        }

        /// <summary>
        /// Independent of VendeComSaldoNegativo above. The two keys are separate rows, and reading
        /// one never consults the other.
        /// </summary>
        internal static ConfigParam GEVendeComSaldoNegativo
        {
            get
            {
                return GetAll1(Key.GEVendeComSaldoNegativo);
            }
        }

        internal static ConfigParam GEPerguntaImpressao
        {
            get
            {
                return GetAll1(Key.GEPerguntaImpressao);
            }
        }

        internal static ConfigParam GEHorarioInicio
        {
            get
            {
                return GetAll1(Key.GEHorarioInicio);
            }
        }

        internal static ConfigParam GEHorarioFim
        {
            get
            {
                return GetAll1(Key.GEHorarioFim);
            }
        }


        internal static ConfigParam MensalidadeUnicaPorUtilizador
        {
            get
            {
                return GetAll1(Key.MensalidadeUnicaPorUtilizador);
            }
        }

        /// <summary>
        /// Reads a key whose name ends in Addr rather than IP, so the key name, not the property
        /// name, is what Save must be given to change it.
        /// </summary>
        internal static ConfigParam ServerSIGEIP
        {
            get
            {
                return GetAll1(Key.ServerSIGEAddr);
            }
        }





        #region Ticket


        internal static ConfigParam TicketBarCode
        {
            get
            {
                return GetAll1(Key.TicketBarCode);
            }
        }

        internal static ConfigParam TicketUseLogo
        {
            get
            {
                return GetAll1(Key.TicketUseLogo);
            }
        }

        internal static ConfigParam TextoEntrega
        {            
            get
            {
                return GetAll1(Key.TextoEntrega);
            }
        }

        internal static ConfigParam TicketWidth
        {
            get
            {                
                return GetAll1(Key.TicketWidth);
            }
        }

        internal static ConfigParam ImprimeDescontoNaDescricao
        {
            get
            {
                return GetAll1(Key.ImprimeDescontoNaDescricao);
            }
        }

        internal static ConfigParam TicketLogoWidth
        {
            get
            {
                return GetAll1(Key.TicketLogoWidth);
            }
        }

        internal static ConfigParam TicketLogoHeight
        {
            get
            {
                return GetAll1(Key.TicketLogoHeight);
            }
        }
            

        internal static ConfigParam TicketPrintSaldo
        {
            get
            {
                return GetAll1(Key.TicketPrintSaldo);
            }
        }
        #endregion

		internal static ConfigParam MaxValorDevolucao
        {
            get
            {
                return GetAll1(Key.MaxValorDevolucao);
            }
        }

        internal static ConfigParam MenuDescreveDoc
        {
            get
            {
                return GetAll1(Key.MenuDescreveDoc);
            }
        }

        internal static ConfigParam CartaoTrocaSessao
        {
            get
            {
                return GetAll1(Key.CartaoTrocaSessao);
            }
        }

		internal static ConfigParam WebServiceLogin
        {
            get
            {
                return GetAll1(Key.WebServiceLogin);
            }
        }

		internal static ConfigParam WebServicePassword
        {
            get
            {
                return GetAll1(Key.WebServicePassword);
            }
        }

		internal static ConfigParam WebServicePasswordInovar
        {
            get
            {
                return GetAll1(Key.WebServicePasswordInovar);
            }
        }

		internal static ConfigParam WebServicePasswordEdubox
        {
            get
            {
                return GetAll1(Key.WebServicePasswordEdubox);
            }
        }

		internal static ConfigParam WebServicePasswordCodevision
        {
            get
            {
                return GetAll1(Key.WebServicePasswordCodevision);
            }
        }

        internal static ConfigParam NaoSubstituiserial
        {
            get
            {
                return GetAll1(Key.NaoSubstituiserial);
            }
        }

		internal static ConfigParam VerificaAcesso
        {
            get
            {
                return GetAll1(Key.VerificaAcesso);
            }
        }

        internal static ConfigParam UsaAnulacaoEmContaUtilizador
        {
            get
            {
                return GetAll1(Key.UsaAnulacaoEmContaUtilizador);
            }
        }

        internal static ConfigParam UsaImportacaoRISI
        {
            get
            {
                return GetAll1(Key.UsaImportacaoRISI);
            }
        }

        internal static ConfigParam SaidaAcompanhadaUsaLeitor
        {
            get
            {
                return GetAll1(Key.SaidaAcompanhadaUsaLeitor);
            }
        }

        internal static ConfigParam ControlaAssiduidade
        {
            get
            {
                return GetAll1(Key.ControlaAssiduidade);
            }
        }

        internal static ConfigParam PodeAlterarDataFacturacao
        {
            get
            {
                return GetAll1(Key.PodeAlterarDataFacturacao);
            }
        }

        internal static ConfigParam SalaTolerancia
        {
            get
            {
                return GetAll1(Key.SalaTolerancia);
            }
        }

        internal static ConfigParam UsaOcorrencias
        {
            get
            {
                return GetAll1(Key.UsaOcorrencias);
            }
        }

        internal static ConfigParam UsaSistemaPontos
        {
            get
            {
                return GetAll1(Key.UsaSistemaPontos);
            }
        }

        internal static ConfigParam UsaMBWayProprio
        {
            get
            {
                return GetAll1(Key.UsaMBWayProprio);
            }
        }

        internal static ConfigParam EntidadePorDefeito
        {
            get
            {
                return GetAll1(Key.EntidadePorDefeito);
            }
        }

        internal static ConfigParam EntidadeRefeicoes
        {
            get
            {
                return GetAll1(Key.EntidadeRefeicoes);
            }
        }

        internal static ConfigParam SIBSGatewayUserId
        {
            get
            {
                return GetAll1(Key.SIBSGatewayUserId);
            }
        }

        internal static ConfigParam SIBSGatewayEntityId
        {
            get
            {
                return GetAll1(Key.SIBSGatewayEntityId);
            }
        }

        internal static ConfigParam SIBSGatewayPassword
        {
            get
            {
                return GetAll1(Key.SIBSGatewayPassword);
            }
        }

        internal static ConfigParam SIBSGatewayAuthorizationToken
        {
            get
            {
                return GetAll1(Key.SIBSGatewayAuthorizationToken);
            }
        }

        internal static ConfigParam SIBSDecryptionKey
        {
            get
            {
                return GetAll1(Key.SIBSDecryptionKey);
            }
        }


        internal static ConfigParam SIBShopperResultUrl
        {
            get
            {
                return GetAll1(Key.SIBShopperResultUrl);
            }
        }

        internal static ConfigParam SIBSEntidade
        {
            get
            {
                return GetAll1(Key.SIBSEntidade);
            }
        }

        internal static ConfigParam SIBSTeste
        {
            get
            {
                return GetAll1(Key.SIBSTeste);
            }
        }

        internal static ConfigParam MultiEntidadeEmBaseDadosUnica
        {
            get
            {
                return GetAll1(Key.MultiEntidadeEmBaseDadosUnica);
            }
        }

        internal static ConfigParam MultiEstabelecimentoEmBaseDadosUnica
        {
            get
            {
                return GetAll1(Key.MultiEstabelecimentoEmBaseDadosUnica);
            }
        }

        internal static ConfigParam TransferenciasCicloV1
        {
            get
            {
                return GetAll1(Key.TransferenciasCicloV1);
            }
        }

        internal static ConfigParam TransferenciasCicloV2
        {
            get
            {
                return GetAll1(Key.TransferenciasCicloV2);
            }
        }

        internal static ConfigParam DuracaoPrimeiraChamada
        {
            get
            {
                return GetAll1(Key.DuracaoPrimeiraChamada);
            }
        }

        internal static ConfigParam DuracaoSegundaChamada
        {
            get
            {
                return GetAll1(Key.DuracaoSegundaChamada);
            }
        }

        internal static ConfigParam ProdutoPreinscricaoVD
        {
            get
            {
                return GetAll1(Key.ProdutoPreinscricaoVD);
            }
        }

        internal static ConfigParam PrinterExtraName
        {
            get
            {
                return GetAll1(Key.PrinterExtraName);
            }
        }

        internal static ConfigParam ImprimeReciboVendaDinheiro
        {
            get
            {
                return GetAll1(Key.ImprimeReciboVendaDinheiro);
            }
        }

        #region Nova Impressao

        /// <summary>
        /// Each document type in this group has its own print key. The rows are independent, so
        /// enabling one leaves the others at their own rows or at the empty miss entry.
        /// </summary>
        internal static ConfigParam DocumentsPrintCarregamento
        {
            get
            {
                return GetAll1(Key.DocumentsPrintCarregamento);
            }
        }

        internal static ConfigParam DocumentsPrintCarregamentoExtorno
        {
            get
            {
                return GetAll1(Key.DocumentsPrintCarregamentoExtorno);
            }
        }

        internal static ConfigParam DocumentsPrintCarregamentoMB
        {
            get
            {
                return GetAll1(Key.DocumentsPrintCarregamentoMB);
            }
        }

        internal static ConfigParam DocumentsPrintNumerario
        {
            get
            {
                return GetAll1(Key.DocumentsPrintNumerario);
            }
        }

        internal static ConfigParam DocumentsPrintNumerarioExtorno
        {
            get
            {
                return GetAll1(Key.DocumentsPrintNumerarioExtorno);
            }
        }

        internal static ConfigParam DocumentsPrintFactura
        {
            get
            {
                return GetAll1(Key.DocumentsPrintFactura);
            }
        }

        internal static ConfigParam DocumentsPrintDocumentoInterno
        {
            get
            {
                return GetAll1(Key.DocumentsPrintDocumentoInterno);
            }
        }

        internal static ConfigParam DocumentsPrintFacturaExtorno
        {
            get
            {
                return GetAll1(Key.DocumentsPrintFacturaExtorno);
            }
        }

        internal static ConfigParam DocumentsPrintGR
        {
            get
            {
                return GetAll1(Key.DocumentsPrintGR);
            }
        }

        internal static ConfigParam DocumentsPrintNotaCrediro
        {
            get
            {
                return GetAll1(Key.DocumentsPrintNotaCrediro);
            }
        }

        internal static ConfigParam DocumentsPrintNotaDebito
        {
            get
            {
                return GetAll1(Key.DocumentsPrintNotaDebito);
            }
        }

        internal static ConfigParam DocumentsPrintEncomenda
        {
            get
            {
                return GetAll1(Key.DocumentsPrintEncomenda);
            }
        }

        internal static ConfigParam DocumentsPrintEncomendaExtorno
        {
            get
            {
                return GetAll1(Key.DocumentsPrintEncomendaExtorno);
            }
        }

        internal static ConfigParam DocumentsPrintOD
        {
            get
            {
                return GetAll1(Key.DocumentsPrintOD);
            }
        }

        internal static ConfigParam DocumentsPrintRecibo
        {
            get
            {
                return GetAll1(Key.DocumentsPrintRecibo);
            }
        }

        internal static ConfigParam DocumentsPrintReciboExtorno
        {
            get
            {
                return GetAll1(Key.DocumentsPrintReciboExtorno);
            }
        }

        internal static ConfigParam DocumentsPrintTicket
        {
            get
            {
                return GetAll1(Key.DocumentsPrintTicket);
            }
        }

        internal static ConfigParam DocumentsPrintTicketExtorno
        {
            get
            {
                return GetAll1(Key.DocumentsPrintTicketExtorno);
            }
        }

        internal static ConfigParam DocumentsPrintVale
        {
            get
            {
                return GetAll1(Key.DocumentsPrintVale);
            }
        }

        internal static ConfigParam DocumentsPrintValeExtorno
        {
            get
            {
                return GetAll1(Key.DocumentsPrintValeExtorno);
            }
        }

        internal static ConfigParam DocumentsPrintVD
        {
            get
            {
                return GetAll1(Key.DocumentsPrintVD);
            }
        }

        internal static ConfigParam DocumentsPrintVDExtorno
        {
            get
            {
                return GetAll1(Key.DocumentsPrintVDExtorno);
            }
        }

        #region     Documentos

        internal static ConfigParam DocumentsA4TotalsWidth
        {
            get
            {
                return GetAll1(Key.DocumentsA4TotalsWidth);
            }
        }

        internal static ConfigParam TamanhoCaracteres
        {
            get
            {
                return GetAll1(Key.TamanhoCaracteres);
            }
        }

        internal static ConfigParam DocumentsDuasMoedas
        {
            get
            {
                return GetAll1(Key.DocumentsDuasMoedas);
            }
        }

        /// <summary>
        /// A conversion factor stored as text. AsDecimal keeps its decimal digits exactly, where
        /// AsDouble turns it into a binary floating-point value.
        /// </summary>
        internal static ConfigParam DocumentsDuasMoedasCambio
        {
            get
            {
                return GetAll1(Key.DocumentsDuasMoedasCambio);
            }
        }

        internal static ConfigParam DocumentsDuasMoedasFormat
        {
            get
            {
                return GetAll1(Key.DocumentsDuasMoedasFormat);
            }
        }

        internal static ConfigParam DocumentsMensagemIsento
        {
            get
            {
                return GetAll1(Key.DocumentsMensagemIsento);
            }
        }

        internal static ConfigParam DocumentsFooter2
        {
            get
            {
                return GetAll1(Key.DocumentsFooter2);
            }
        }

        internal static ConfigParam DocumentPrintA5
        {
            get
            {
                return GetAll1(Key.DocumentPrintA5);
            }
        }

        internal static ConfigParam ActividadeVerificaSeInscrito
        {
            get
            {
                return GetAll1(Key.ActividadeVerificaSeInscrito);
            }
        }

        internal static ConfigParam DocumentsPrintExtenso
        {
            get
            {
                return GetAll1(Key.DocumentsPrintExtenso);
            }
        }

        internal static ConfigParam DocumentsPrintExtensoMoeda
        {
            get
            {
                return GetAll1(Key.DocumentsPrintExtensoMoeda);
            }
        }

        internal static ConfigParam ImprimeCreditoCliente
        {
            get
            {
                return GetAll1(Key.ImprimeCreditoCliente);
            }
        }

        internal static ConfigParam ImprimeDividaCliente
        {
            get
            {
                return GetAll1(Key.ImprimeDividaCliente);
            }
        }

        #endregion

        internal static ConfigParam PronomeTratamento
        {
            get
            {
                return GetAll1(Key.PronomeTratamento);
            }
        }

        internal static ConfigParam ProdutoImpressao
        {
            get
            {
                return GetAll1(Key.ProdutoImpressao);
            }
        }

        #endregion

        internal static ConfigParam PontosConvertAuto
        {
            get
            {
                return GetAll1(Key.PontosConvertAuto);
            }
        }

        internal static ConfigParam PeriodicidadeAvencaActividade
        {
            get
            {
                return GetAll1(Key.PeriodicidadeAvencaActividade);
            }
        }

        internal static ConfigParam FacturacaoPermiteAlterarLinhas
        {
            get
            {
                return GetAll1(Key.FacturacaoPermiteAlterarLinhas);
            }
        }

        internal static ConfigParam PlanoTicket
        {
            get
            {
                return GetAll1(Key.PlanoTicket);
            }
        }

        internal static ConfigParam ServidorMB
        {
            get
            {
                return GetAll1(Key.ServidorMB);
            }
        }

        internal static ConfigParam CartaoMaxDigitos
        {
            get
            {
                return GetAll1(Key.CartaoMaxDigitos);
            }
        }

        internal static ConfigParam ProcessoMaxDigitos
        {
            get
            {
                return GetAll1(Key.ProcessoMaxDigitos);
            }
        }

        /// <summary>
        /// Read through AsDate. A row absent from the cache still returns an object whose empty
        /// text AsDate will try to parse, so test Exists first.
        /// </summary>
        internal static ConfigParam DataLimiteActualizacao
        {
            get
            {
                return GetAll1(Key.DataLimiteActualizacao);
            }
        }

        internal static ConfigParam REAPIntegracaoAtiva
        {
            get
            {
                return GetAll1(Key.REAPIntegracaoAtiva);
            }
        }

        internal static ConfigParam REAPTokenURL
        {
            get
            {
                return GetAll1(Key.REAPTokenURL);
            }
        }

        internal static ConfigParam REAPAPIURL
        {
            get
            {
                return GetAll1(Key.REAPAPIURL);
            }
        }

        internal static ConfigParam REAPClientID
        {
            get
            {
                return GetAll1(Key.REAPClientID);
            }
        }

        internal static ConfigParam REAPClientSecret
        {
            get
            {
                return GetAll1(Key.REAPClientSecret);
            }
        }

        internal static ConfigParam REAPScope
        {
            get
            {
                return GetAll1(Key.REAPScope);
            }
        }

        internal static ConfigParam REAPSerieCarregamento
        {
            get
            {
                return GetAll1(Key.REAPSerieCarregamento);
            }
        }

        /// <summary>
        /// List-valued like the other GetRowAll wrappers. It ignores any Posto stored in
        /// DataStoreSlot, even though the single-value wrappers around it honour it.
        /// </summary>
        internal static ConfigParamList REAPClasses
        {
            get
            {
                return GetRowAll(Key.REAPClasses);
            }
        }

        internal static ConfigParam REAPDataInicial
        {
            get
            {
                return GetAll1(Key.REAPDataInicial);
            }
        }

        internal static ConfigParam REAPModoPagamento
        {
            get
            {
                return GetAll1(Key.REAPModoPagamento);
            }
        }

        internal static ConfigParam REAPPlanoCaixa
        {
            get
            {
                return GetAll1(Key.REAPPlanoCaixa);
            }
        }

        internal static ConfigParam FaturaDocumentosEmAberto
        {
            get
            {
                return GetAll1(Key.FaturaDocumentosEmAberto);
            }
        }


        #endregion



        /// <summary>
        /// Gives the base machinery a ConfigParamList bound to this entry's Database.
        /// </summary>
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ConfigParamList(Database);
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public override string DisplayName   
        {
          get { return ""; }
        }

        #region ----Save/Insert/Update/Delete----


        /// <summary>
        /// Writes only when chave equals the fixed literal that Save passes. In that case it sets
        /// the flag that CalcularHash reports and returns whether the base Insert returned a
        /// positive number. Any other string returns true without touching the database or the
        /// flag.
        /// </summary>
        public bool Insert(string chave)
        {
            if ("muqak8wR7wrEbust" != chave)
            {
                
                return true;
            }
            _updatehash = true;
            return Insert() > 0;
        }
        
        /// <summary>
        /// Exposes the same flag that CalcularHash returns. It starts false, and none of the
        /// methods here set it back.
        /// </summary>
        public bool UpdateHash
        {
            get
            {
                return _updatehash;
            }
        }

        /// <summary>
        /// Kept per instance and copied as it stands by Clone.
        /// </summary>
        bool _updatehash = false;
        /// <summary>
        /// Same gate as Insert(string). With the literal, the result is the base Update's; with
        /// anything else it returns true without writing.
        /// </summary>
        public bool Update(string chave)
        {
            if ("muqak8wR7wrEbust" != chave)
            {
                
                return true;
            }
            _updatehash = true;
            return Update();
        }

        /// <summary>
        /// Same gate again. Only the literal reaches the base Delete and sets the flag.
        /// </summary>
        public bool Delete(string chave)
        {
            if ("muqak8wR7wrEbust" != chave)
            {
                
                return true;
            }
            _updatehash = true;
            return Delete();
        }

        /// <summary>
        /// Reports true once this instance has gone through a gated Insert, Update or Delete with
        /// the literal. A freshly constructed entry, such as a lookup miss, reports false.
        /// </summary>
        public override bool CalcularHash()
        {
            return _updatehash;
        }
        #endregion
    }
}
