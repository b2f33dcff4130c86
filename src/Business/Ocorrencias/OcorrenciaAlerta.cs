/*
 * Keeps one alert record per user that counts that user's OcorrenciaSemCartao sightings and
 * switches the record to Alerta when a count threshold is met. Registar receives the user and the
 * access just recorded and loads the user's record through OcorrenciaAlertaList.GetByUtilizador.
 * It updates the consecutive and interleaved counters by comparing the access before the new one
 * with the user's latest OcorrenciaSemCartao, then saves the record. CheckValid reads the same
 * record and answers whether the user is currently free of a blocking alert.
 */
using System;

using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Ocorrencias
{
    public class OcorrenciaAlerta : tblOcorrenciaAlerta
    {

    #region Enum

        public enum Errors
        {
            none = 0,
            NomeNull
        }

    #endregion

    #region constructores

        public OcorrenciaAlerta(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;

            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
    #endregion

    #region Campos

        // Campo interno que armazena o último erro
        public Errors Error;

        Utilizador _ut;

    #endregion


        #region Propriedades
        /// <summary>
        /// Typed view of base.Estado. EstadoAsInt exposes the same stored int without the cast.
        /// </summary>
        public OcorrenciaAlertaEstados Estado
        {
            get
            {
                return (OcorrenciaAlertaEstados)base.Estado;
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

        public Utilizador Utilizador
        {
            get
            {
                if (_ut != null)
                    return _ut;

                // A null lookup is not cached, so UtilizadorNome and UtilizadorProcesso repeat the
                // query while no user is found.
                _ut = Utilizador.GetByID(refutilizador);

                return _ut;
            }
        }

        public string UtilizadorNome
        {
            get 
            { 
                if(Utilizador==null)return "";
                return Utilizador.Nome;
            }
        }

        public string UtilizadorProcesso
        {
            get
            {
                if (Utilizador == null) return "";
                return Utilizador.Processo.ToString();
            }
        }


        public string DataAsStr
        {
            get
            {
                return MioConv.DateToStr(DataEstado, "");
            }
        }

    #endregion

    #region Métodos

        /// <summary>
        /// Cria uma cópia desta instância de OcorrenciaAlerta
        /// </summary>
        /// <returns></returns>
        public OcorrenciaAlerta Clone()
        {
            return (OcorrenciaAlerta)this.MemberwiseClone();
        }

        public bool Equals(OcorrenciaAlerta item)
        {
            if (item == null)
                return false;

            return item.ID == this.ID;
        }

        /// <summary>
        /// Devolve a mensagem de último erro em forma de string
        /// </summary>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Devolve a mensagem de último erro em forma de string
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }

        }

        /// <summary>
        /// Indica se a última operação foi bem sucedida.
        /// </summary>
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Indica se a OcorrenciaAlerta pode ser actualizada, com base nas validações comuns.
        /// </summary>
        public override bool CanUpdate()
        {
            // reset do erro
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// Indica se a OcorrenciaAlerta pode ser apagada
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        #region métodos estáticos

        public static OcorrenciaAlerta GetByID(Sige3Database db, long ID)
        {
            OcorrenciaAlerta item = new OcorrenciaAlerta(db);
            if (!item.Select(ID)) return null;

            return item;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new OcorrenciaAlertaList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        #endregion

        #endregion

        internal static void Registar(Utilizador ut, UtilizadorAcesso ua)
        {
            UtilizadorAcessoList accessos = new UtilizadorAcessoList(Sige3AppBase.Database);
            // Loads the user's recent accesses so that the one before ua can be found.
            accessos.SelectRowByUtilizadorLast10(ut.UtilizadorID);

            OcorrenciaSemCartao osctemp = OcorrenciaSemCartaoList.GetLast(Sige3AppBase.Database, ut.UtilizadorID);

            UtilizadorAcesso lastUA = null;

            OcorrenciaAlerta oa = OcorrenciaAlertaList.GetByUtilizador(ut.UtilizadorID);

            // For a record already in Alerta, the method either returns early without saving or
            // resets the record to Normal with both counters at 1. In that branch the current
            // sighting does not advance either counter.
            if (oa.Estado == OcorrenciaAlertaEstados.Alerta)
            {
                // The exit is taken when the first argument to MioCompare.Dates is earlier
                // than the second. The meaning of -1 is not shown here.
                if (MioCompare.Dates(oa.DataEstado.AddMonths(1), Sige3AppBase.Now) == -1) return;
                oa.Estado = OcorrenciaAlertaEstados.Normal;
                oa.OcorrenciasInterpoladas = 1;
                oa.OcorrenciasSeguidas = 1;
            }
            else
            {
                // Takes the first loaded access whose ID differs from ua, so the access being
                // registered is skipped.
                for (int i = 0; i < accessos.Count; i++)
                {
                    if (accessos[i].ID != ua.ID)
                    {
                        lastUA = accessos[i];
                        break;
                    }
                }

                // Without an earlier access or an earlier OcorrenciaSemCartao there is nothing to
                // compare against, so both counters restart at 1.
                if (lastUA == null || osctemp == null)
                {
                    oa.OcorrenciasInterpoladas = 1;
                    oa.OcorrenciasSeguidas = 1;
                }
                else
                {
                    // If the previous access was itself a card-less sighting, the consecutive
                    // counter goes up. Otherwise the run is broken, this sighting starts a new one,
                    // and the interleaved counter goes up.
                    if (lastUA.ID == osctemp.refUtilizadorAcesso)
                    {
                        oa.OcorrenciasSeguidas += 1;
                    }
                    else
                    {
                        oa.OcorrenciasSeguidas = 1;
                        oa.OcorrenciasInterpoladas += 1;
                    }
                }
            }
            // The user link is set on every path, so the saved record always points at ut.
            oa.refutilizador = ut.UtilizadorID;
            // The thresholds use equality. OcorrenciasSeguidas going from 2 to 3, or
            // OcorrenciasInterpoladas going from 4 to 5, starts an Alerta dated now. The reset
            // branch above leaves both counters at 1, so it cannot trigger this.
            if (oa.OcorrenciasInterpoladas == 5 || oa.OcorrenciasSeguidas == 3)
            {
                oa.DataEstado = Sige3AppBase.Now;
                oa.Estado = OcorrenciaAlertaEstados.Alerta;
            }
            // Reached on every path except the early return, so counters and state are saved each
            // time a sighting is registered.
            oa.Update();
        }

        internal static bool CheckValid(Utilizador ut)
        {
            OcorrenciaAlerta oa = OcorrenciaAlertaList.GetByUtilizador(ut.UtilizadorID);
            // A missing record or a Normal state counts as valid. Otherwise the same date
            // comparison as Registar's early exit is used, returning false exactly where Registar
            // would leave the alert unchanged.
            if (oa == null) return true;
            if (oa.Estado == OcorrenciaAlertaEstados.Normal) return true;
            if (MioCompare.Dates(oa.DataEstado.AddMonths(1), Sige3AppBase.Now) == -1) return false;
            return true;
        }
    }
}
