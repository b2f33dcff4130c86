/*
 * Holds one database row with a date, a transaction count, a total amount and three file strings,
 * plus ID, a deleted flag and the audit columns UPD, USR and PC. The class is abstract and derives
 * from DBEntityBase<Sige3Database>. It overrides the hooks that build the insert and update
 * parameter lists, load the fields from a reader, and name the written columns with their types.
 * FillProperties, FillTypes and both FillParameters methods must list the same nine columns in the
 * same order, and the update list adds ID at the end.
 */
using System;
using System.Text;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosSEPA : DBEntityBase<Sige3Database>
    {
        long _ID = 0;

        Deleteds _deleted = default(Deleteds);

        /// <summary>
        /// UPD is read back from the row but is never added to the insert or update parameters, so
        /// setting it here does not change what these methods write.
        /// </summary>
        DateTime _UPD = new DateTime(1800,1,1);

        long _USR = 0;

        long _PC = 0;

        /// <summary>
        /// Starts at the same fixed default as _UPD. The write methods pass it through
        /// GetValidDateTime instead of sending it raw.
        /// </summary>
        DateTime _Data = new DateTime(1800,1,1);

        int _NTransacoes = 0;

        decimal _TotalValor = 0;

        string _Ficheiro = "";

        string _FicheiroID = "";

        string _FicheiroRetorno = "";
        public tblDebitosDirectosSEPA(Sige3Database Database)
            : base(Database)
        {
        }

        public override long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        public override Deleteds deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }

        }
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }

        }
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }

        }
        public virtual DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }

        }
        public virtual int NTransacoes
        {
            get { return _NTransacoes; }
            set { _NTransacoes = value; }

        }
        public virtual decimal TotalValor
        {
            get { return _TotalValor; }
            set { _TotalValor = value; }

        }
        public virtual string Ficheiro
        {
            get { return _Ficheiro; }
            set { _Ficheiro = value; }

        }
        public virtual string FicheiroID
        {
            get { return _FicheiroID; }
            set { _FicheiroID = value; }

        }
        public virtual string FicheiroRetorno
        {
            get { return _FicheiroRetorno; }
            set { _FicheiroRetorno = value; }

        }
        /// <summary>
        /// Values follow the order of FillProperties and FillTypes slot by slot. PC and USR come
        /// from Database.GetPC() and Database.GetUSR() at write time, so the _PC and _USR values
        /// held on this object are not what gets written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            // The Deleteds value is added as is, and FillTypes declares int for this slot.
            Parameters.Add(deleted);
            Parameters.Add(_Ficheiro);
            Parameters.Add(_FicheiroID);
            Parameters.Add(_FicheiroRetorno);
            Parameters.Add(_NTransacoes);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_TotalValor);
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// Sends the same nine values as the insert, in the same order, and then appends ID as a
        /// tenth value; keep ID last when adding columns.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add(deleted);
            Parameters.Add(_Ficheiro);
            Parameters.Add(_FicheiroID);
            Parameters.Add(_FicheiroRetorno);
            Parameters.Add(_NTransacoes);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_TotalValor);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        /// <summary>
        /// Reads eleven columns by position in a different order from the writes. ID sits at index
        /// 5 and UPD at index 9, among the other columns sorted by name, so the query feeding this
        /// reader must return exactly that order. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            // The stored int is cast directly to Deleteds with no range check.
            _deleted = (Deleteds)dr.GetInt32(1);
            _Ficheiro = dr.GetString(2);
            _FicheiroID = dr.GetString(3);
            _FicheiroRetorno = dr.GetString(4);
            _ID = dr.GetInt64(5);
            _NTransacoes = dr.GetInt32(6);
            _PC = dr.GetInt64(7);
            _TotalValor = dr.GetDecimal(8);
            _UPD = dr.GetDateTime(9);
            _USR = dr.GetInt64(10);
            return true;
        }
        /// <summary>
        /// Nine names in parameter order, with ID and UPD left out.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Ficheiro");
            propriedades.Add("FicheiroID");
            propriedades.Add("FicheiroRetorno");
            propriedades.Add("NTransacoes");
            propriedades.Add("PC");
            propriedades.Add("TotalValor");
            propriedades.Add("USR");
        }

        /// <summary>
        /// One type for each name in FillProperties, matched by index: deleted and NTransacoes are
        /// int, and PC and USR are long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(long));
        }

    }

}
