/*
 * Represents one authorised exit for a user, stored through the tblUtilizadorSaidaAutorizada base,
 * as either a single day with an hour range (Por_Hora) or a date range (Por_Data). The linked
 * Utilizador is loaded lazily from refUtilizador, and the cache is dropped whenever that key
 * changes. CanUpdate keeps the first failing rule in Error, and ErrorMsg turns it into a resource
 * string. CanAcessOut tests a moment against the chosen window.
 */
using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using System.ComponentModel;
using QuabeLor.Types;
using System.Runtime.CompilerServices;
using QuabeLor.Strings;
using QuabeLor.Utils;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;

namespace QuabeLor.Business.Utilizadores.SaidasAutorizadas
{
    public class UtilizadorSaidaAutorizada : tblUtilizadorSaidaAutorizada
    {
        /// <summary>
        /// Cache for the Utilizador loaded from refUtilizador; null means it has not been loaded
        /// yet or the load failed.
        /// </summary>
        Utilizador _utilizador;
        public enum Errors { none, UtilizadorNull, TipoNull };
        /// <summary>
        /// Set by CanUpdate and CanDelete; NoError and the parameterless ErrorMsg read it.
        /// </summary>
        public Errors Error;
        /// <summary>
        /// Every date and time field starts at MioTime.Now and Tipo at Seleccionar, so a new record
        /// fails CanUpdate until a type and a user are chosen.
        /// </summary>
        public UtilizadorSaidaAutorizada(Sige3Database db)
            : base(db)
        {
            deleted         = 0;
            UPD             = MioTime.Now;
            USR             = 0;
            PC              = 0;
            refUtilizador   = 0;
            Data            = MioTime.Now;
            HoraInicio      = MioTime.Now;
            HoraFim         = MioTime.Now;
            Obs             = "";
            Tipo            = SaidaAutorizadaTipos.Seleccionar;
            DataInicio      = MioTime.Now;
            DataFim         = MioTime.Now;
        }

        #region PROPRIEDADES
        public string UtilizadorNome
        {
            // Gives an empty string when no user is linked or the user cannot be loaded.
            get { return Utilizador != null ? Utilizador.NomeCompleto : "";}
        }
        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value);}
        }
        void SetUtilizador( Utilizador value )
        {
            // Null clears the link by storing key 0; otherwise only the ID is kept. The
            // refUtilizador override then drops the cache, so the next read reloads from the
            // database instead of reusing value.
            if (value == null)
                refUtilizador = 0;
            else
                refUtilizador = value.UtilizadorID;
        }     
        Utilizador GetUtilizador()
        {
            // A successful load is reused, but a failed one leaves the cache null, so each later
            // read queries again.
            if (_utilizador != null)
                return _utilizador;

            _utilizador = new Utilizador(Database);
            if (!_utilizador.Select(refUtilizador))
                _utilizador = null;

            return _utilizador;
        }
        /// <summary>
        /// Overridden so that every change of key, including the ones in the constructor and in
        /// SetUtilizador, invalidates _utilizador.
        /// </summary>
        public override long refUtilizador
        {
            get { return base.refUtilizador; }
            set
            {
                base.refUtilizador = value;
                _utilizador = null;
            }
        }
        public string InfoDataHora
        {
            get { return GetInfoDataHora(); }
        }
        string GetInfoDataHora()
        {
            // Only Por_Data shows the DataInicio–DataFim range; Por_Hora and every other value,
            // Seleccionar included, show Data followed by HoraInicio–HoraFim.
            switch (Tipo)
            {
                case SaidaAutorizadaTipos.Por_Data:
                    return MioConv.DateToStr(DataInicio, "") + " - " + MioConv.DateToStr(DataFim, "");
                case SaidaAutorizadaTipos.Por_Hora:
                default:
                    return MioConv.DateToStr(Data, "") + "  " + MioConv.TimeToStr(HoraInicio) + " - " + MioConv.TimeToStr(HoraFim);
            }
        }
        public SaidaAutorizadaTipos Tipo
        {
            // The base stores the type as an int, and this property casts it both ways.
            get { return (SaidaAutorizadaTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }
        public string TipoAsStr
        {
            get
            {
                // Stored value 0 maps to hours, and every other value maps to days.
                if (TipoAsInt == 0)
                    return MioResources.Horas;

                return MioResources.Dias;
            }
        }
        #endregion

        public UtilizadorSaidaAutorizada Clone()
        {
            // Shallow copy, so the clone shares the cached Utilizador and other references with
            // the original.
            return (UtilizadorSaidaAutorizada)MemberwiseClone();
        }
        public bool Equals( UtilizadorSaidaAutorizada obj )
        {
            if (obj == null)
                return false;

            // Records are equal when their IDs match; no other field is compared.
            return (obj.UtilizadorSaidaAutorizadaID == UtilizadorSaidaAutorizadaID);
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.TipoNull:
                    return MioResources.Tem_de_escolher_um_tipo;
                case Errors.UtilizadorNull:
                    return MioResources.Tem_de_escolher_um_utilizador;
            }
            return "";
        }
        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }
        public override bool CanUpdate()
        {
            // Error is reset first, and each check runs only while NoError holds, so only the
            // first failing rule is kept. For example, a record with no type and no user reports
            // TipoNull.
            Error = Errors.none;
            if (NoError && Tipo == SaidaAutorizadaTipos.Seleccionar)
                Error = Errors.TipoNull;

            // Reading Utilizador triggers a database load when the cache is empty.
            if (NoError && Utilizador == null)
                Error = Errors.UtilizadorNull;
            
            return NoError;
        }
        public override bool CanDelete()
        {
            // Deletion has no conditions; Error is only cleared.
            Error = Errors.none;
            return NoError;
        }
        public bool CanAcessOut(DateTime data)
        {
            // For Por_Hora, data must fall on the same day as Data and its time must lie within
            // HoraInicio..HoraFim. For Por_Data, it must lie in the DataInicio–DataFim period.
            // Seleccionar or any other type gives false.
            switch (Tipo)
            {
                case SaidaAutorizadaTipos.Por_Hora:
                    return (MioCompare.Dates(data, Data) == 0 && MioCompare.TimeHMIn(data, HoraInicio, HoraFim));
                case SaidaAutorizadaTipos.Por_Data:
                    return (new DatePeriod(DataInicio, DataFim).IsIn(data));
            }
            return false;
        }
        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorSaidaAutorizadaList(Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
