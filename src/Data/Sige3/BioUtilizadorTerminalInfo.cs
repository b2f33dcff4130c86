/*
 * Maps one row linking a user reference to a terminal reference onto the Sige3 data layer. The row
 * also carries a validity window, card, finger and face counts, a rules string and a sent value.
 * The entity half supplies positional values for insert and update, reads a row by column ordinal,
 * and names each written property with its CLR type. All four of those lists follow one shared
 * alphabetical column order, so a new column has to be added at the same position in each. The
 * generic list half loads sets of these entities by calling named stored procedures with user
 * and/or terminal references.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract, so only a derived type can be created. It keeps the row's state in plain backing
    /// fields and overrides the DBEntityBase hooks that build parameters and read rows.
    /// </summary>
    [Serializable()]
    public abstract class BioUtilizadorTerminalInfo : DBEntityBase<Sige3Database>
    {
        public BioUtilizadorTerminalInfo(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// ID starts at 0 and is never sent on insert. It is only read from column 3 and appended
        /// last on update, so a new object keeps ID 0 until a row is read into it.
        /// </summary>
        private long _ID = 0;
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private Deleteds _deleted;
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        /// <summary>
        /// Date fields default to 1 January 1800, not DateTime.MinValue. UPD is read from the row
        /// but this class never writes it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }

        /// <summary>
        /// USR and PC hold what was read from the row. Inserts and updates send Database.GetUSR()
        /// and Database.GetPC() instead, so setting these properties does not change what is saved.
        /// </summary>
        private long _USR = 0;
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        private long _PC = 0;
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        /// <summary>
        /// Reference fields default to 0 and go through SetReference when written. Reads store the
        /// raw Int64 from the row.
        /// </summary>
        private long _refUtilizador = 0;
        public virtual long refUtilizador
        {
            get { return _refUtilizador; }
            set { _refUtilizador = value; }
        }

        private long _refTerminal = 0;
        public virtual long refTerminal
        {
            get { return _refTerminal; }
            set { _refTerminal = value; }
        }

        private DateTime _ValidadeInicio = new DateTime(1800, 1, 1);
        public virtual DateTime ValidadeInicio
        {
            get { return _ValidadeInicio; }
            set { _ValidadeInicio = value; }
        }

        private DateTime _ValidadeFim = new DateTime(1800, 1, 1);
        public virtual DateTime ValidadeFim
        {
            get { return _ValidadeFim; }
            set { _ValidadeFim = value; }
        }

        private int _NumCartoes = 0;
        public virtual int NumCartoes
        {
            get { return _NumCartoes; }
            set { _NumCartoes = value; }
        }

        private int _NumDedos = 0;
        public virtual int NumDedos
        {
            get { return _NumDedos; }
            set { _NumDedos = value; }
        }

        private int _NumCaras = 0;
        public virtual int NumCaras
        {
            get { return _NumCaras; }
            set { _NumCaras = value; }
        }

        private string _Regras = "";
        public virtual string Regras
        {
            get { return _Regras; }
            set { _Regras = value; }
        }

        private string _IDTerminal = "";
        public virtual string IDTerminal
        {
            get { return _IDTerminal; }
            set { _IDTerminal = value; }
        }

        /// <summary>
        /// Enviado is an int, not a bool, and is written and read as Int32 at column 1.
        /// </summary>
        private int _Enviado = 0;
        public virtual int Enviado
        {
            get { return _Enviado; }
            set { _Enviado = value; }
        }

        private string _Obs = "";
        public virtual string Obs
        {
            get { return _Obs; }
            set { _Obs = value; }
        }

        /// <summary>
        /// Defaults to false; stored as Boolean and read from column 2.
        /// </summary>
        private bool _GrupoAcessoValido = false;
        public virtual bool GrupoAcessoValido
        {
            get { return _GrupoAcessoValido; }
            set { _GrupoAcessoValido = value; }
        }

        /// <summary>
        /// Builds the 15 insert values, without ID or UPD, in the same alphabetical order as
        /// FillProperties and FillTypes. Nothing here matches values to names, so swapping two adds
        /// of the same type would silently put data in the wrong columns.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Enviado);
            Parameters.Add(_GrupoAcessoValido);
            Parameters.Add(_IDTerminal);
            Parameters.Add(_NumCaras);
            Parameters.Add(_NumCartoes);
            Parameters.Add(_NumDedos);
            Parameters.Add(_Obs);
            // PC comes from the database object rather than _PC, and USR four lines below is
            // handled the same way.
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refTerminal));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_Regras);
            Parameters.Add(Database.GetUSR());
            // Both dates pass through GetValidDateTime. ValidadeFim comes before ValidadeInicio
            // because the order is alphabetical, not chronological.
            Parameters.Add(GetValidDateTime(_ValidadeFim));
            Parameters.Add(GetValidDateTime(_ValidadeInicio));
        }
        /// <summary>
        /// Sends the same 15 values in the same order as the insert, plus ID as a 16th and last
        /// value.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Enviado);
            Parameters.Add(_GrupoAcessoValido);
            Parameters.Add(_IDTerminal);
            Parameters.Add(_NumCaras);
            Parameters.Add(_NumCartoes);
            Parameters.Add(_NumDedos);
            Parameters.Add(_Obs);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refTerminal));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_Regras);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(GetValidDateTime(_ValidadeFim));
            Parameters.Add(GetValidDateTime(_ValidadeInicio));
            Parameters.Add(ID);
        }
        /// <summary>
        /// Reads 17 columns by ordinal: the 15 written fields plus ID at 3 and UPD at 13, all in
        /// alphabetical slots. With this order, for example, column 4 fills IDTerminal and column
        /// 12 fills Regras, so a result set ordered differently would fill the wrong fields.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
         _deleted = (Deleteds)dr.GetInt32(0);
         _Enviado = dr.GetInt32(1);
         _GrupoAcessoValido = dr.GetBoolean(2);
         _ID = dr.GetInt64(3);
         _IDTerminal = dr.GetString(4);
         _NumCaras = dr.GetInt32(5);
         _NumCartoes = dr.GetInt32(6);
         _NumDedos = dr.GetInt32(7);
         _Obs = dr.GetString(8);
         _PC = dr.GetInt64(9);
         _refTerminal = dr.GetInt64(10);
         _refUtilizador = dr.GetInt64(11);
         _Regras = dr.GetString(12);
         _UPD = dr.GetDateTime(13);
         _USR = dr.GetInt64(14);
         _ValidadeFim = dr.GetDateTime(15);
         _ValidadeInicio = dr.GetDateTime(16);

         // Always returns true; no path here reports a failed read.
         return true;
        }
        /// <summary>
        /// Lists the 15 written properties in the same order as the parameter lists, leaving out ID
        /// and UPD.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Enviado");
            propriedades.Add("GrupoAcessoValido");
            propriedades.Add("IDTerminal");
            propriedades.Add("NumCaras");
            propriedades.Add("NumCartoes");
            propriedades.Add("NumDedos");
            propriedades.Add("Obs");
            propriedades.Add("PC");
            propriedades.Add("refTerminal");
            propriedades.Add("refUtilizador");
            propriedades.Add("Regras");
            propriedades.Add("USR");
            propriedades.Add("ValidadeFim");
            propriedades.Add("ValidadeInicio");
        }
        /// <summary>
        /// Gives one CLR type per name in FillProperties, matched by position. deleted is Int32
        /// because it is written as (int)deleted, and the two DateTime entries pair with
        /// ValidadeFim and ValidadeInicio.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(System.Boolean));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
        }
    }

    /// <summary>
    /// Generic list over any BioUtilizadorTerminalInfo subtype. Each Select method passes a stored
    /// procedure name and its arguments to LoadFromSP and returns nothing.
    /// </summary>
    [Serializable()]
    public abstract class BioUtilizadorTerminalInfoList<T> : DBEntityListBase<T, Sige3Database> where T : BioUtilizadorTerminalInfo
    {
        public BioUtilizadorTerminalInfoList(Sige3Database Database)
            : base(Database)
        {
        }

        public void SelectByrefUtilizador(long refUtilizador)
        {
            LoadFromSP("BioUtilizadorTerminalInfo_SelectByrefUtilizador", refUtilizador);
        }

        public void SelectByrefTerminal(long refTerminal)
        {
            LoadFromSP("BioUtilizadorTerminalInfo_SelectByrefTerminal", refTerminal);
        }

        public void SelectByTerminalGrupoAcessoValido(long refTerminal)
        {
            LoadFromSP("BioUtilizadorTerminalInfo_clist_SelectByTerminalGrupoAcessoValido", refTerminal);
        }

        /// <summary>
        /// Takes the same single terminal argument as SelectByTerminalGrupoAcessoValido. Only the
        /// procedure name differs, so any difference in results comes from the procedure, not from
        /// this C#.
        /// </summary>
        public void SelectByTerminalGrupoAcessoValidoNaoTransferido(long refTerminal)
        {
            LoadFromSP("BioUtilizadorTerminalInfo_clist_SelectByTerminalGrupoAcessoValidoNaoTransferido", refTerminal);
        }

        /// <summary>
        /// Arguments go positionally as refUtilizador then refTerminal. Swapping the two longs
        /// would still compile but would query the wrong pair.
        /// </summary>
        public void SelectByUtilizadorTerminal(long refUtilizador, long refTerminal)
        {
            LoadFromSP("BioUtilizadorTerminalInfo_clist_SelectByUtilizadorTerminal", refUtilizador, refTerminal);
        }
    }
}
