/*
 * Entity and list classes for balance rows per plan account. Saldoplano holds a balance (saldo)
 * for refPlano, and SaldoplanoLocal holds a pending value with a reason (motivo) kept in the local
 * database. Both constructors mark new rows not deleted, stamp UPD with the current time and set
 * USR and PC to 0. SaldoplanoLocal.Transferir pushes its value through
 * Sige3RemotingCliente.TransferirSaldo and, on success, marks the row deleted and saves it. The
 * lists add lookup by ID and an object-typed copy of their items.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Remoting.Saldos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Remoting.Saldos
{
    public class Saldoplano : destSaldo
    {

        /// <summary>
        /// Only none is ever assigned in this class, so NoError stays true after CanUpdate or
        /// CanDelete.
        /// </summary>
        public Errors Error;

        public enum Errors
        {
            none,
            Tiponull,
            DescricaoNull,
        }

        /// <summary>
        /// Defaults given to every new instance, including those created by CreateItem when a list
        /// loads rows.
        /// </summary>
        public Saldoplano(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Asks the database provider to store valor for contaid and reports success when it
        /// returns anything other than null or DBNull. It uses the application-wide database, not
        /// this instance's, and changes none of this instance's fields.
        /// </summary>
        public bool SetSaldoDestribuido(long contaid, decimal valor)
        {
            object rvalor = Sige3AppBase.Database.PropertiesProvider.SetSaldoDestribuido(contaid, valor);
            if (rvalor == null || rvalor == DBNull.Value) return false;
            return true;
        }

        /// <summary>
        /// Shallow copy: reference-type fields are shared with the original.
        /// </summary>
        public Saldoplano Clone()
        {
            return (Saldoplano)MemberwiseClone();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Has no specific messages, so every error code yields an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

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

        public override IDBEntityListBase GetListInstance()
        {
            return new SaldoplanoList(Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Inserts this instance as the balance of contaid only when SelectByConta finds no row for
        /// it. Returns false when one exists, otherwise whether Insert returned a positive value;
        /// refPlano and saldo are assigned only in the inserting branch.
        /// </summary>
        internal bool InsertIfNotExists(long contaid, decimal valor)
        {
            var lista = new SaldoplanoList(Sige3AppBase.Database);
            lista.SelectByConta(contaid);
            if (lista.Count == 0)
            {
                refPlano = contaid;
                saldo = valor;
                return Insert() > 0;
            }
            return false;
        }
    }

    public class SaldoplanoList : destSaldoList<Saldoplano>
    {
        public SaldoplanoList(Sige3Database db)
            : base(db)
        {
        }

        protected override Saldoplano CreateItem(Sige3Database database)
        {
            return new Saldoplano(database);
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, holding the same item references.
        /// </summary>
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            var temp = new List<object>();
            for (int i = 0; i < Count; i++)
                temp.Add(this[i]);
            return temp;
        }

        /// <summary>
        /// Matches by ID rather than by reference, so another instance of the same row is found;
        /// null gives -1.
        /// </summary>
        public int IndexOf(Saldoplano Saldoplano)
        {
            if (Saldoplano == null) return -1;
            return IndexOfID(Saldoplano.ID);
        }

        /// <summary>
        /// Linear scan that stops at the first match, so with duplicate IDs the lowest index wins;
        /// -1 when absent.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int rvalor = -1;
            for (int i = 0; i < Count && rvalor == -1; i++)
            {
                if (this[i].ID == ID) rvalor = i;
            }
            return rvalor;
        }

        internal void SelectByConta(long contaid)
        {
            SelectRowByConta(contaid);
        }
    }


    public class SaldoplanoLocal : destSaldoLocal
    {

        public Errors Error;

        public enum Errors
        {
            none,
            Tiponull,
            DescricaoNull,
        }

        public SaldoplanoLocal(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public SaldoplanoLocal Clone()
        {
            return (SaldoplanoLocal)MemberwiseClone();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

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

        public override IDBEntityListBase GetListInstance()
        {
            return new SaldoplanoLocalList(Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Does nothing while disconnected. After a successful remote set the row is marked Deleted
        /// and saved, so it is kept rather than removed; when the remote call fails or returns
        /// false, the row is left as it was.
        /// </summary>
        public void Transferir()
        {
            if (Sige3RemotingCliente.IsConnected)
            {
                if (Sige3RemotingCliente.TransferirSaldo(this.refplano, this.valor))
                {
                    deleted = Deleteds.Deleted;
                    Update();
                }
            }
        }
    }

    public class SaldoplanoLocalList : destSaldoLocalList<SaldoplanoLocal>
    {
        public SaldoplanoLocalList(Sige3Database db)
            : base(db)
        {
        }

        protected override SaldoplanoLocal CreateItem(Sige3Database database)
        {
            return new SaldoplanoLocal(database);
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            var temp = new List<object>();
            for (int i = 0; i < Count; i++)
                temp.Add(this[i]);
            return temp;
        }

        /// <summary>
        /// Same ID-based lookup as SaldoplanoList: null gives -1, and the first matching ID wins.
        /// </summary>
        public int IndexOf(SaldoplanoLocal SaldoplanoLocal)
        {
            if (SaldoplanoLocal == null) return -1;
            return IndexOfID(SaldoplanoLocal.ID);
        }

        public int IndexOfID(long ID)
        {
            int rvalor = -1;
            for (int i = 0; i < Count && rvalor == -1; i++)
            {
                if (this[i].ID == ID) rvalor = i;
            }
            return rvalor;
        }
    }
}
