/*
 * Records canteen access attempts: which user, which canteen, whether access was valid, when and
 * why. The static Write builds and inserts one record in a single call. The related Utilizador is
 * loaded lazily from refutilizador and cached until that reference changes. UtilizadorNome and
 * UtilizadorProcesso give empty strings when no user can be found. The list type locates entries
 * by ID and copies them into an untyped list for binding.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Logs
{
    public class AcessoRefeitorio : logAcessoRefeitorio
    {
        /// <summary>
        /// Cache for the Utilizador property. It is filled on first read and cleared by the
        /// refutilizador setter.
        /// </summary>
        private Utilizador _Utilizador;
        public Errors Error;
        //constructor
        public AcessoRefeitorio(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
        }

        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        /// <summary>
        /// Loads by the current refutilizador only when the cache is empty. A null result is not
        /// cached, so each later read queries again.
        /// </summary>
        private Utilizador GetUtilizador()
        {
            if (_Utilizador != null)
                return _Utilizador;
            else
            {
                _Utilizador = Utilizador.Select(Database, refutilizador);
                return _Utilizador;
            }
        }

        /// <summary>
        /// Stores UtilizadorID, not ID, as the reference, with 0 for null. The override below then
        /// drops the cache, so the object passed in is not kept.
        /// </summary>
        private void SetUtilizador(Utilizador value)
        {
            if (value == null)
                refutilizador = 0;
            else
                refutilizador = value.UtilizadorID;
        }

        /// <summary>
        /// Clearing the cache on every assignment keeps Utilizador in step with the stored
        /// reference, including assignments made inside Write.
        /// </summary>
        public override long refutilizador
        {
            get
            {
                return base.refutilizador;
            }
            set
            {
                base.refutilizador = value;
                _Utilizador = null;
            }
        }

        /// <summary>
        /// Reads Utilizador twice. When no user is found each read may query again, and the result
        /// is an empty string.
        /// </summary>
        public string UtilizadorNome
        {
            get
            {
                if (Utilizador == null) return "";
                else return Utilizador.Nome;
            }
        }

        /// <summary>
        /// Converts Processo with ToString, giving an empty string only when there is no user.
        /// </summary>
        public string UtilizadorProcesso
        {
            get
            {
                if (Utilizador == null) return "";
                else return Utilizador.Processo.ToString();
            }
        }


        public AcessoRefeitorio Clone()
        {
            return (AcessoRefeitorio)MemberwiseClone();
        }

        public bool Equals(AcessoRefeitorio AcessoRefeitorio)
        {
            if (AcessoRefeitorio == null) return false;
            return AcessoRefeitorio.ID == this.ID;
        }

        //errors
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

        public override bool CanUpdate()//novo
        {
            Error = Errors.none;

            return NoError;
        }

        public override bool CanDelete()//apagar
        {
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// Convenience overload that writes to the application-wide database.
        /// </summary>
        public static void Write(long utilizadorid, long refeitorioid, bool acessovalido, DateTime data, string motivo)
        {
            Write(Sige3AppBase.Database, utilizadorid, refeitorioid, acessovalido, data, motivo);
        }

        /// <summary>
        /// The caller supplies the timestamp, so data records when the access happened rather than
        /// when it was inserted; Insert stores the row right away.
        /// </summary>
        public static void Write(Sige3Database db, long utilizadorid, long refeitorioid, bool acessovalido, DateTime data, string motivo)
        {
            AcessoRefeitorio a = new AcessoRefeitorio(db);

            a.refutilizador = utilizadorid;
            a.refRefeitorio = refeitorioid;
            a.AcessoValido = acessovalido;
            a.data = data;
            a.Motivo = motivo;

            a.Insert();
        }

        //lists
        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoRefeitorioList(this.Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        public enum Errors
        {
            none = 0,
        }
    }


    public class AcessoRefeitorioList : logAcessoRefeitorioList<AcessoRefeitorio>
    {
        public AcessoRefeitorioList(Sige3Database db)
            : base(db)
        {
        }

        public List<Object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Returns a fresh copy on each access, so changes to it do not affect this list.
        /// </summary>
        private List<Object> GetAsGeneric()
        {
            List<Object> ret = new List<Object>();

            for (int i = 0; i < this.Count; i++)
                ret.Add(this[i]);

            return ret;
        }

        public AcessoRefeitorioList Clone()
        {
            return (AcessoRefeitorioList)MemberwiseClone();
        }

        public bool Contains(AcessoRefeitorio item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Stops at the first matching ID and returns -1 when there is none; IndexOf and Contains
        /// build on it, so they match by ID, not by reference.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ret = -1;

            for (int i = 0; i < Count && ret == -1; i++)
                if (this[i].ID == ID) ret = i;

            return ret;
        }

        public int IndexOf(AcessoRefeitorio item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        protected override AcessoRefeitorio CreateItem(Sige3Database database)
        {
            return new AcessoRefeitorio(database);
        }
    }
}
