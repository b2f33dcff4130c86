/*
 * Holds one access record for a user and fills it from the current row of a MioDB reader by column
 * position. The Sige3Database passed to the constructor is kept and later used by GetUtilizador to
 * fetch the related Utilizador through RefUtilizadorID. TransferRow overwrites all nine fields in
 * one call, and the properties then let callers read or change each value.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System;
using System.Text;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorAcesso1
    {
        /// <summary>
        /// Set only by the constructor and has no setter; GetUtilizador depends on it, so a null
        /// passed in here is handed on to Utilizador.GetByID unchanged.
        /// </summary>
        private Sige3Database _database;

        private long _UtilizadorAcessoID;
        private long _refUtilizadorID;
        private int _InOut;
        private DateTime _DataHora;
        private string _Local;
        private string _Motivo;
        private string _Obs;
        private string _Nome;
        private int _Icon;

        public Sige3Database Database
        {
            get
            {
                return _database;
            }
        }

        public UtilizadorAcesso1(Sige3Database db)
        {
            _database = db;
        }

        public Utilizador GetUtilizador()
        {
            // Uses the RefUtilizadorID current at the time of the call, so changing that property
            // changes which user comes back; no result is kept on this object.
            return Utilizador.GetByID(Database, RefUtilizadorID);
        }

        public void TransferRow(MioDB db)
        {
            // Columns are read by ordinal 0 to 8, so the query feeding this reader must select
            // them in exactly this order and with these types; a column inserted at position 4,
            // for example, would land in _Local and shift every later value by one.
            _UtilizadorAcessoID = db.GetLong(0);
            _refUtilizadorID = db.GetLong(1);
            _InOut = db.GetInt(2);
            _DataHora = db.GetDateTime(3);
            _Local = db.GetString(4);
            _Motivo = db.GetString(5);
            _Obs = db.GetString(6);
            _Nome = db.GetString(7);
            _Icon = db.GetInt(8);

        }

        public long UtilizadorAcessoID
        {
            get
            {
                return _UtilizadorAcessoID;
            }
            set
            {
                _UtilizadorAcessoID = value;
            }
        }

        public long RefUtilizadorID
        {
            get
            {
                return _refUtilizadorID;
            }
            set
            {
                _refUtilizadorID = value;
            }
        }

        public int InOut
        {
            get
            {
                return _InOut;
            }
            set
            {
                _InOut = value;
            }
        }

        public DateTime DataHora
        {
            get
            {
                return _DataHora;
            }
            set
            {
                _DataHora = value;
            }
        }

        public string Local
        {
            get
            {
                return _Local;
            }
            set
            {
                _Local = value;
            }
        }

        public string Motivo
        {
            get
            {
                return _Motivo;
            }
            set
            {
                _Motivo = value;
            }
        }

        public string Obs
        {
            get
            {
                return _Obs;
            }
            set
            {
                _Obs = value;
            }
        }

        public string Nome
        {
            get
            {
                return _Nome;
            }
            set
            {
                _Nome = value;
            }
        }

        public int Icon
        {
            get
            {
                return _Icon;
            }
            set
            {
                _Icon = value;
            }
        }
    }
}
