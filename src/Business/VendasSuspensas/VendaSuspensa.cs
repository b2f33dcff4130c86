/*
 * A suspended sale with its lines, its owning Utilizador and a state stored as an integer. Lines
 * are loaded lazily with paid ones removed. Close settles the lines against a document and marks
 * the sale Fechada once no unpaid lines remain. The cached Utilizador is dropped whenever
 * refUtilizador changes, so it always follows the stored reference.
 */
using System;
using System.Linq;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.VendasSuspensas
{
    public class VendaSuspensa : tblVendaSuspensa
    {
        private VendaSuspensaLinhaList _Linhas;

        /// <summary>
        /// New objects start not deleted, stamped with the current time, and with zero user and PC.
        /// </summary>
        public VendaSuspensa( Sige3Database db ) : base( db )
		{
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Loaded by the current ID on first access, so ID must be set before the first read. Lines
        /// already paid are removed in memory. The result stays cached until ClearLinhas.
        /// </summary>
        public VendaSuspensaLinhaList Linhas
        {
            get 
            {
                if (_Linhas != null) return _Linhas;

                _Linhas = new VendaSuspensaLinhaList(Sige3AppBase.Database);
                _Linhas.SelectRowByVendaSuspensa(ID);
                _Linhas.RemovePagas();

                return _Linhas; 
            }
        }
        /// <summary>
        /// Forces the next Linhas read to go back to the database.
        /// </summary>
        public void ClearLinhas()
        {
            _Linhas = null;
        }

        /// <summary>
        /// Typed view of the same integer column that EstadoAsInt exposes raw.
        /// </summary>
        public VendaSuspensaEstados Estado
        {
            get
            {
                return (VendaSuspensaEstados)base.Estado;
            }
            set
            {
                base.Estado = (int)value;
            }
        }

        public int EstadoAsInt
        {
            get
            {
                return base.Estado;
            }
            set
            {
                base.Estado = value;
            }
        }

        /// <summary>
        /// Looked up by refUtilizador on first read and cached. Setting null stores 0. The setter
        /// goes through the refUtilizador override, which drops the cache.
        /// </summary>
        Utilizador _Utilizador;
        public Utilizador Utilizador
        {
            get 
            {
                if (_Utilizador == null)
                    _Utilizador = Utilizador.Select(Database, refUtilizador);
                return _Utilizador; 
            }
            set
            {
                if (value == null)
                    refUtilizador = 0;
                else
                    refUtilizador = value.UtilizadorID;
            }
        }
        /// <summary>
        /// Empty string when no Utilizador is found.
        /// </summary>
        public string UtilizadorNome
        {
            get
            {
                if (Utilizador == null)
                    return "";
                else
                    return Utilizador.NomeCompleto;
            }
        }
        public string UtilizadorCardNumber
        {
            get
            {
                if (Utilizador == null)
                    return "";
                else
                    return Utilizador.CardNumberAsStr;
            }
        }
        /// <summary>
        /// Clearing _Utilizador here keeps the cached user in step with the reference.
        /// </summary>
        public override Int64 refUtilizador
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
        /// Shallow copy. The clone shares the cached lines list and Utilizador object with the
        /// original.
        /// </summary>
        public VendaSuspensa Clone()
        {
            return (VendaSuspensa)MemberwiseClone();
        }
        /// <summary>
        /// Equality is by ID only.
        /// </summary>
        public bool Equals(VendaSuspensa VendaSuspensa)
        {
            if (VendaSuspensa == null)
                return false;
            return (VendaSuspensa.ID == ID);
        }

        public enum Errors
        {
            none,
            UtilizadorNull,
        }

        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            Errors err;
            switch ((err = error))
            {
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            return (NoError);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return (NoError);
        }

        public static VendaSuspensa GetByID(Sige3Database db, Int64 ID)
        {
            VendaSuspensa VendaSuspensa = new VendaSuspensa(db);
            if (!VendaSuspensa.Select(ID))
                return null;
            return VendaSuspensa;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new VendaSuspensaList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }

        /// <summary>
        /// If closing the lines fails it returns false and leaves Estado untouched. ClearLinhas
        /// must run before the Count check so the lines are re-read after closing. For example,
        /// with 3 lines all paid by doc, the reload finds 0, so Estado becomes Fechada and the row
        /// is updated. With 1 line still unpaid, the sale stays open and the method returns true.
        /// </summary>
        internal bool Close(Documento doc)
        {
            bool re = Linhas.Close(doc);
            if (!re)
                return false;

            ClearLinhas();

            if (Linhas.Count == 0)
            {
                Estado = VendaSuspensaEstados.Fechada;
                if (!Update())
                    return false;
            }
            
            return true;
        }
    }
}
