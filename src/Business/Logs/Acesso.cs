/*
 * Records access events: user, card, local, terminal, reader, access type, date and time. The
 * related local and user are loaded on first read and cached. Setting refLocal or refUtilizador
 * clears the matching cache, so the next read reloads it. Write builds a row from raw values, and
 * Save fills one from a user, their card and a bus. Validation never fails, because the only error
 * value is none. Acesso_List finds items by LogID.
 */
using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Autocarros;

namespace QuabeLor.Business.Logs
{
    public class Acesso : logAcesso
    {
        /// <summary>
        /// Caches for the related local and user. They are cleared whenever the matching ref id
        /// changes.
        /// </summary>
        AcessoLocal _local;
        Utilizador _Utilizador;

        public Errors Error;

        public Acesso(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            Hora = MioTime.Now;
            Data = MioTime.Now;
            PC = 0;
            refLocal = 0;
        }


        public AcessoLocal Local
        {
            get { return GetLocal(); }
            set { SetLocal(value); }
        }
        /// <summary>
        /// A lookup that returns null is not cached, so each later read queries again.
        /// </summary>
        AcessoLocal GetLocal()
        {
            if (_local != null)
                return _local;
            _local = AcessoLocal.GetByID(Database, refLocal);
            return _local;
        }
        /// <summary>
        /// Only the id is stored, and the refLocal setter clears the cache. The next Local read
        /// therefore reloads the row instead of returning the object passed in.
        /// </summary>
        void SetLocal(AcessoLocal value)
        {
            if (value == null)
                refLocal = 0;
            else
                refLocal = value.ID;
        }
        /// <summary>
        /// Clearing _local here prevents a stale local being returned after its id changes.
        /// </summary>
        public override long refLocal
        {
            get
            {
                return base.refLocal;
            }
            set
            {
                base.refLocal = value;
                _local = null;
            }
        }


        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }
        /// <summary>
        /// Follows the same lazy pattern as GetLocal. A missing user is queried again on each read.
        /// </summary>
        Utilizador GetUtilizador()
        {
            if (_Utilizador != null)
                return _Utilizador;
            _Utilizador = Utilizador.Select(Database, refUtilizador);
            return _Utilizador;
        }
        void SetUtilizador(Utilizador value)
        {
            if (value == null)
                refUtilizador = 0;
            else
                refUtilizador = value.UtilizadorID;
        }
        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                _Utilizador = null;
            }
        }

        /// <summary>
        /// An empty string stands in for a missing user.
        /// </summary>
        public string UtilizadorNome
        {
            get
            {
                if (Utilizador == null)
                    return "";
                else
                    return Utilizador.Nome;
            }
        }

        public string UtilizadorProcesso
        {
            get
            {
                if (Utilizador == null)
                    return "";
                else
                    return Utilizador.Processo.ToString();
            }
        }

        /// <summary>
        /// This is a shallow copy, so the cached local and user are shared.
        /// </summary>
        public Acesso Clone()
        {
            return (Acesso)MemberwiseClone();
        }
        public bool Equals(Acesso acesso)
        {
            if (acesso == null)
                return false;
            return acesso.LogID == LogID;
        }

        public enum Errors
        {
            none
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
                    break;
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

        /// <summary>
        /// Always passes, because Errors has no value other than none.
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


        /// <summary>
        /// Writes to the application's shared database.
        /// </summary>
        public static void Write(long local, int tipo, long ut, DateTime data, DateTime hora, string serial, long cartao, long terminal, string leitor)
        {
            Write(Sige3AppBase.Database, local, tipo, ut, data, hora, serial, cartao, terminal, leitor);
        }
        /// <summary>
        /// The ids are stored as given and not checked. deleted, UPD and PC keep their constructor
        /// defaults, and the id from Insert is discarded.
        /// </summary>
        public static void Write(Sige3Database db, long local, int tipo, long ut, DateTime data, DateTime hora, string serial, long cartao, long terminal, string leitor)
        {
            Acesso acesso = new Acesso(db);
            acesso.refLocal = local;
            acesso.TipoAcesso = tipo;
            acesso.refUtilizador = ut;
            acesso.Data = data;
            acesso.Hora = hora;
            acesso.CartaoSerial = serial;
            acesso.refCartao = cartao;
            acesso.refTerminal = terminal;
            acesso.Leitor = leitor;
            acesso.Insert();
        }

        /// <summary>
        /// ut, ut.Cartao and autocarro must be non-null. Terminal and local are cleared to 0, and
        /// the bus designation is stored as the reader. Returns the new row id.
        /// </summary>
        internal long Save(Utilizador ut, BusAutocarro autocarro, QuabeLor.Types.Enums2.AccessTypes tipo, QuabeLor.Types.Enums2.AccessValidation av)
        {
            TipoAcesso = (int)tipo;
            refUtilizador = ut.UtilizadorID;
            refTerminal = 0;
            refLocal = 0;
            refCartao = ut.Cartao.CartaoID;
            Leitor = autocarro.Designacao;
            Hora = MioTime.Now;
            Data = MioTime.Now;
            CartaoSerial = ut.Cartao.Serial;
            deleted=Deleteds.NotDeleted;            
            ValidacaoAcesso=(int)av;
            return Insert();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new Acesso_List(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }

    public class Acesso_List : logAcessoList<Acesso>
    {
        public Acesso_List(Sige3Database db)
            : base(db)
        {
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        List<object> GetAsGeneric()
        {
            List<object> retobj = new List<object>();
            for (int c = 0; c < Count; c++)
                retobj.Add(this[c]);
            return retobj;
        }

        public Acesso_List Clone()
        {
            return (Acesso_List)MemberwiseClone();
        }
        public bool Contains(Acesso item)
        {
            return IndexOf(item) != -1;
        }
        /// <summary>
        /// Loads the rows whose refUtilizador equals UID, through the base select.
        /// </summary>
        public void SelectByUtilizadorID(long UID)
        {
            SelectByrefUtilizador(UID);
        }

        /// <summary>
        /// A linear scan that returns the first index with the LogID, or -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int retindex = -1;
            for (int c = 0; c < Count && retindex == -1; c++)
                if (this[c].LogID == ID)
                    retindex = c;
            return retindex;
        }
        /// <summary>
        /// Items match by LogID, not by reference.
        /// </summary>
        public int IndexOf(Acesso item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.LogID);
        }

        protected override Acesso CreateItem(Sige3Database database)
        {
            return new Acesso(database);
        }
    }
}
