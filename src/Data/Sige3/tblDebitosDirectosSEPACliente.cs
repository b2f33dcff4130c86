/*
 * Holds one row that pairs the values refDDSepa and refTerceiro with an amount, plus ID, a deleted
 * flag and the audit columns UPD, USR and PC. It follows the same pattern as
 * tblDebitosDirectosSEPA: it is abstract, derives from DBEntityBase<Sige3Database>, and overrides
 * the hooks for the insert and update parameters, for reading a row, and for the written column
 * names and types. The six names, six types and six shared parameter values must stay aligned by
 * position.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosSEPACliente : DBEntityBase<Sige3Database>
    {
        long _ID = 0;

        Deleteds _deleted = default(Deleteds);

        DateTime _UPD = new DateTime(1800,1,1);

        long _USR = 0;

        long _PC = 0;

        /// <summary>
        /// This value is stored and written as given, with no check on it; it defaults to zero.
        /// </summary>
        long _refDDSepa = 0;

        long _refTerceiro = 0;

        decimal _TotalValor = 0;
        public tblDebitosDirectosSEPACliente(Sige3Database Database)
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
        public virtual long refDDSepa
        {
            get { return _refDDSepa; }
            set { _refDDSepa = value; }

        }
        public virtual long refTerceiro
        {
            get { return _refTerceiro; }
            set { _refTerceiro = value; }

        }
        public virtual decimal TotalValor
        {
            get { return _TotalValor; }
            set { _TotalValor = value; }

        }
        /// <summary>
        /// PC and USR are taken from Database at write time, not from _PC and _USR, and UPD is not
        /// written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refDDSepa);
            Parameters.Add(_refTerceiro);
            Parameters.Add(_TotalValor);
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// ID is appended after the six values shared with the insert, so it stays last.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refDDSepa);
            Parameters.Add(_refTerceiro);
            Parameters.Add(_TotalValor);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        /// <summary>
        /// Reads eight columns by position, with ID at index 1, UPD at index 6 and the rest sorted
        /// by name. The query must return them in this order, and the method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refDDSepa = dr.GetInt64(3);
            _refTerceiro = dr.GetInt64(4);
            _TotalValor = dr.GetDecimal(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
            return true;
        }
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refDDSepa");
            propriedades.Add("refTerceiro");
            propriedades.Add("TotalValor");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Matches FillProperties by index: the int is deleted, PC, refDDSepa and refTerceiro are
        /// long, TotalValor is decimal and USR is long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(long));
        }

    }

}
