/*
 * Models one block of an AvencaPeriodicidade. A block has a period (IniMes/IniDia to
 * FimMes/FimDia) and a Fact window (FactIniMes/FactIniDia to FactFimMes/FactFimDia), and it loads
 * its parent lazily by refAvencaPeriodicidade. When a start month is after its end month, the
 * block runs into the next year; Multiplicador, GetFim, GetDiasUteisList, IsInFacturar and
 * DataValida each handle that case. GetDiasUteisList turns the period into concrete dates, trims
 * the end to the UtilizadorAvenca's active end date, and hands them with its Week to
 * DiasUteisList2. CanUpdate maps the numeric codes from DataValida onto Errors for ErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications;
using QuabeLor.BusinessLayer;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Utilizadores.Avencas.Periodicidade
{
    public class AvencaPeriodicidadeBloco : tblAvencaPeriodicidadeBloco
    {
        //-------------------------------------------------\
        //--  Ref
        //-------------------------------------------------/
        private AvencaPeriodicidade _avencaPeriodicidade;

        //-------------------------------------------------\
        //--  enum Errors
        //-------------------------------------------------/
        public enum Errors { none, NomeNull, IniMesInvalid, FimMesInvalid, IniDiaInvalid, FimDiaInvalid, FactIniMesInvalid, FactFimMesInvalid, FactIniDiaInvalid, FactFimDiaInvalid, IMaiorFDia, IMaiorFMes, FactIMaiorFDia, FactIMaiorFMes }

        //-------------------------------------------------\
        //--  Error
        //-------------------------------------------------/
        public Errors Error;

        //-------------------------------------------------\
        //--  Construtor
        //-------------------------------------------------/
        public AvencaPeriodicidadeBloco(Sige3Database db)
            : base(db)
        {
            // Day and month 0 fail DataValida (month 0 yields code 1), so a new block can't pass
            // CanUpdate until they are set. The empty Nome is caught even earlier.
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refAvencaPeriodicidade = 0;
            Nome = "";
            FactIniDia = 0;
            FactIniMes = 0;
            FactFimDia = 0;
            FactFimMes = 0;
            IniDia = 0;
            IniMes = 0;
            FimDia = 0;
            FimMes = 0;
        }

        //-------------------------------------------------\
        //--  Public
        //-------------------------------------------------/
        public AvencaPeriodicidade AvencaPeriodicidade
        {
            get { return GetAvencaPeriodicidade(); }
            set { SetAvencaPeriodicidade(value); }
        }
        private AvencaPeriodicidade GetAvencaPeriodicidade()
        {
            // Returns the cached value if there is one; otherwise a fresh instance is loaded by
            // refAvencaPeriodicidade.
            if (_avencaPeriodicidade != null) return _avencaPeriodicidade;
            _avencaPeriodicidade = new AvencaPeriodicidade(Database);
            // A failed Select leaves the cache null, so the property returns null and the next
            // read queries the database again.
            if (!_avencaPeriodicidade.Select(refAvencaPeriodicidade)) _avencaPeriodicidade = null;
            return _avencaPeriodicidade;
        }
        private void SetAvencaPeriodicidade(AvencaPeriodicidade value)
        {
            // Only the ID is stored, with 0 for null. The refAvencaPeriodicidade setter then drops
            // the cache, so the next read loads by that ID instead of returning value.
            if (value == null) refAvencaPeriodicidade = 0;
            else refAvencaPeriodicidade = value.AvencaPeriodicidadeID;
        }

        public override long refAvencaPeriodicidade
        {
            get
            {
                return base.refAvencaPeriodicidade;
            }
            set
            {
                base.refAvencaPeriodicidade = value;
                // Invalidating the cache here keeps it matched to the stored reference, whichever
                // path changed the ID.
                _avencaPeriodicidade = null;
            }
        }

        public string AvencaPeriodicidadeNome
        {
            get { return GetAvencaPeriodicidadeNome(); }
        }
        private string GetAvencaPeriodicidadeNome()
        {
            // When the lookup fails, the name is empty rather than null.
            if (AvencaPeriodicidade == null) return "";
            return AvencaPeriodicidade.Nome;
        }

        public int Multiplicador
        {
            get { return GetMultiplicador(); }
        }
        private int GetMultiplicador()
        {
            if (IniMes > FimMes)
            {
                // A wrapping period counts the months up to December plus those from January. For
                // example, IniMes 11 and FimMes 2 gives (12-11)+2+1 = 4.
                return (12 - IniMes) + FimMes + 1;
            }
            // A same-year period counts inclusively: IniMes 3 and FimMes 5 gives 3, and equal
            // months give 1.
            return FimMes - IniMes + 1;
        }

        public AvencaPeriodicidadeBloco Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares the cached
            // AvencaPeriodicidade with the original.
            return (AvencaPeriodicidadeBloco)MemberwiseClone();
        }

        public bool Equals(AvencaPeriodicidadeBloco apb)
        {
            if (apb == null) return false;
            // Matches by ID only; null gives false.
            return apb.AvencaPeriodicidadeBlocoID == AvencaPeriodicidadeBlocoID;
        }

        public bool IsInFacturar(DateTime data)
        {
            // The Fact window is built in the year of data, with its end moved to the next year
            // when FactIniMes > FactFimMes. For example, data in 2024 with 11/1 to 2/28 gives
            // 2024-11-01 to 2025-02-28.
            int yInicio = data.Year;
            int yFim = data.Year;
            if (FactIniMes > FactFimMes)
            {
                yFim++;
            }
            // new DateTime throws ArgumentOutOfRangeException for a day or month of 0 or a day
            // past the end of the month. The Fact fields must therefore be valid for these years;
            // FactFimDia 29 in February fails when the end year is not a leap year.
            DateTime dtInicio = new DateTime(yInicio, FactIniMes, FactIniDia);
            DateTime dtFim = new DateTime(yFim, FactFimMes, FactFimDia);
            // data is rejected when either MioCompare.Dates result is negative; it is inside the
            // window only when both checks pass.
            if (MioCompare.Dates(data, dtFim) < 0) return false;
            if (MioCompare.Dates(dtInicio, data) < 0) return false;
            return true;
        }

        public DateTime GetInicio(DateTime data)
        {
            int yInicio = data.Year;
            int MInicio = IniMes;
            // A block starting in January belongs to the next year when data falls after May. For
            // example, IniMes 1, IniDia 0 and data 2024-09-10 give 2025-01-01.
            if (MInicio == 1 && data.Month > 5) yInicio++;
            int DInicio = IniDia;
            // Day 0 means the first of the month.
            if (DInicio == 0) DInicio = 1;
            return new DateTime(yInicio, MInicio, DInicio);
        }
        public DateTime GetFim(DateTime data)
        {
            int y = data.Year;
            // A wrapping period ends in the following year.
            if (IniMes > FimMes)
            {
                y = y + 1;
            }
            int M = FimMes;
            int D = FimDia;
            // FimDia 0 is first built as day 1 and widened below to the last day of the month.
            if (D == 0)
            {
                D = 1;
            }
            // Feb 29 is clamped to 28 when y is not a leap year, because new DateTime would throw
            // otherwise.
            if (M == 2 && !DateTime.IsLeapYear(y))
            {
                if (D == 29) D = 28;
            }
            DateTime dt = new DateTime(y, M, D);
            // Takes the first of the next month and steps back one day. For example, FimMes 2 and
            // FimDia 0 in 2025 goes 2025-02-01, then 2025-03-01, then 2025-02-28.
            if (FimDia == 0)
            {
                dt = dt.AddMonths(1);
                dt = dt.AddDays(-1);
            }
            // Applies the same after-May shift as GetInicio so the end stays paired with the
            // shifted start. AddYears turns Feb 29 into Feb 28 when the target year is not a leap
            // year.
            if (IniMes == 1)
            {
                if (data.Month > 5)
                {
                    dt = dt.AddYears(1);
                }
            }
            return dt;
        }

        public int GetDiasUteis(Utilizador ut, UtilizadorAvenca avenca, DateTime data)
        {
            // Returns the count of the DiasUteisList2 that GetDiasUteisList builds for the same
            // arguments.
            DiasUteisList2 du = GetDiasUteisList(ut, avenca, data);
            return du.Count;
        }

        public DiasUteisList2 GetDiasUteisList(Utilizador ut, UtilizadorAvenca avenca, DateTime data)
        {
            // ut and avenca are dereferenced for this log line, so neither may be null.
            MioApplicationBase.Log("Utilizador:" + ut.Nome + ", Avença:" + avenca.refAvencaPeriodicidade.ToString() + ", Data:" + data.ToShortDateString());
            //-------------------------------------------------\
            //--  Inicio
            //-------------------------------------------------/
            int yInicio = data.Year;
            // The start is worked out as in GetInicio, including the January shift after May and
            // day 0 becoming 1.
            int MInicio = IniMes;
            if (MInicio == 1 && data.Month > 5) yInicio++;
            int DInicio = IniDia;
            if (DInicio == 0) DInicio = 1;
            MioApplicationBase.Log("Inicio: " + yInicio.ToString() + "-" + MInicio.ToString() + "-" + DInicio.ToString());
            DateTime dtInicio = new DateTime(yInicio, MInicio, DInicio);
            //-------------------------------------------------\
            //--  Fim
            //-------------------------------------------------/
            int yFim = yInicio;
            // The end year was taken from yInicio, so any January shift carries over; it moves one
            // more year below when the period wraps.
            int MFim = FimMes;
            int DFim = FimDia;
            // Day 0 is built as 1 and widened to the end of the month after construction, as in
            // GetFim.
            if (DFim == 0)
            {
                DFim = 1;
            }
            if (IniMes > FimMes)
            {
                yFim++;
            }
            MioApplicationBase.Log("fim: " + yFim.ToString() + "-" + MFim.ToString() + "-" + DFim.ToString());
            DateTime dtFim = new DateTime(yFim, MFim, DFim);
            if (FimDia == 0)
            {
                dtFim = dtFim.AddMonths(1);
                dtFim = dtFim.AddDays(-1);
            }
            // An active avenca end date earlier than the block end cuts the count short. For
            // example, a block end of 2025-06-30 with Fim 2025-03-15 ends on 2025-03-15.
            if (avenca.FimActive)
            {
                if (avenca.Fim < dtFim) dtFim = avenca.Fim;
            }
            // The start, the possibly trimmed end, the avenca's Week and the user all go to
            // DiasUteisList2.GetList, which builds the returned list.
            return DiasUteisList2.GetList(dtInicio, dtFim, avenca.Week, ut);
        }

		//-------------------------------------------------\
		//--  Erros
		//--  Error do tipo Errors pode ser utilizado na construção de
		//--  mensagens de erro a utilizar na interface.
		//-------------------------------------------------/
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            // Fact errors get the Processamento prefix and the others get the Periodo prefix; none
            // and any value without a case give an empty string.
            switch (error)
            {

                case Errors.NomeNull:
					return MioResources.O_nome_nao_pode_ser_vazio;
				
                case Errors.FactFimDiaInvalid:
                    return MioResources.Processamento + " - " + MioResources.Fim_o_dia_nao_e_valido_para_esse_mes;
				
                case Errors.FactFimMesInvalid:
                    return MioResources.Processamento + " - " + MioResources.MesFimInvalido;
				
                case Errors.FactIniDiaInvalid:
                    return MioResources.Processamento + " - " + MioResources.Inicio_o_dia_nao_e_valido_para_esse_mes;
				
                case Errors.FactIniMesInvalid:
                    return MioResources.Processamento + " - " + MioResources.MesInicioInvalido;
				
                case Errors.FimDiaInvalid:
                    return MioResources.Periodo + " - " + MioResources.Fim_o_dia_nao_e_valido_para_esse_mes;
				
                case Errors.FimMesInvalid:
                    return MioResources.Periodo + " - " + MioResources.MesFimInvalido;
				
                case Errors.IniDiaInvalid:
                    return MioResources.Periodo + " - " + MioResources.Inicio_o_dia_nao_e_valido_para_esse_mes;
				
                case Errors.IniMesInvalid:
                    return MioResources.Periodo + " - " + MioResources.MesInicioInvalido;
				
                case Errors.IMaiorFDia:
                    return MioResources.Periodo + " - " + MioResources.o_dia_de_inicio_nao_pode_ser_maior_que_o_dia_de_fim;
				
                case Errors.IMaiorFMes:
                    return MioResources.Periodo + " - " + MioResources.o_mes_de_inicio_nao_pode_ser_maior_que_o_mes_de_fim;
				
                case Errors.FactIMaiorFDia:
                    return MioResources.Processamento + " - " + MioResources.o_dia_de_inicio_nao_pode_ser_maior_que_o_dia_de_fim;
				
                case Errors.FactIMaiorFMes:
                    return MioResources.Processamento + " - " + MioResources.o_mes_de_inicio_nao_pode_ser_maior_que_o_mes_de_fim;
				
			}
            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.none ? true : false; }
        }
        public override bool CanUpdate()
        {
            // Error is reset first so an earlier failure doesn't linger; the name is checked
            // before any dates.
            Error = Errors.none;
            if (NoError && Nome.Length == 0) Error = Errors.NomeNull;
            // Codes from DataValida map one to one onto Errors, and any other code falls to the
            // default and leaves Error as none. For example, IniMes 13 gives code 1, which becomes
            // IniMesInvalid.
            if (NoError && DataValida() > 0)
            {
                switch (DataValida())
                {
                    case 1:
                        Error = Errors.IniMesInvalid;
                        break;
                    case 2:
                        Error = Errors.FimMesInvalid;
                        break;
                    case 3:
                        Error = Errors.FactIniMesInvalid;
                        break;
                    case 4:
                        Error = Errors.FactFimMesInvalid;
                        break;
                    case 5:
                        Error = Errors.IniDiaInvalid;
                        break;
                    case 6:
                        Error = Errors.FimDiaInvalid;
                        break;
                    case 7:
                        Error = Errors.FactIniDiaInvalid;
                        break;
                    case 8:
                        Error = Errors.FactFimDiaInvalid;
                        break;
                    case 9:
                        Error = Errors.IMaiorFMes;
                        break;
                    case 10:
                        Error = Errors.IMaiorFDia;
                        break;
                    case 11:
                        Error = Errors.FactIMaiorFMes;
                        break;
                    case 12:
                        Error = Errors.FactIMaiorFDia;
                        break;
                    default:
                        Error = Errors.none;
                        break;
                }
            }
            return NoError;
        }

        public override bool CanDelete()
        {
            // No checks are made, so this class never blocks a delete.
            Error = Errors.none;
            return NoError;
        }


        public override IDBEntityListBase GetListInstance()
        {
            return new AvencaPeriodicidadeBlocoList(Database);
        }

		//-------------------------------------------------\
		//-- DisplayName
		//-------------------------------------------------/
        public override string DisplayName
        {
            get { return Nome; }
        }

        private bool DiaValido(int dia, int mes, int ano)
        {
            // Zero and negative days are invalid. The upper bound comes from DaysInMonth for the
            // given month and year: 29 for February 2024 and 28 for February 2025.
            if (dia <= 0) return false;
            return (dia <= DateTime.DaysInMonth(ano, mes));
        }

        private bool MesValido(int mes)
        {
            // Only months 1 to 12 are accepted.
            if ((mes > 12) || (mes <= 0))
            {
                return false;
            }
            return true;
        }

        public int DataValida()
        {
            // Months are checked first because DaysInMonth in DiaValido throws for months outside
            // 1 to 12. The first failure is returned in this order: months give codes 1 to 4, days
            // give 5 to 8, and day order within a single month gives 10 and 12.
            if (!MesValido(IniMes)) return 1;
            if (!MesValido(FimMes)) return 2;
            if (!MesValido(FactIniMes)) return 3;
            if (!MesValido(FactFimMes)) return 4;
            // Days are checked against the current year, so a day of 29 in February passes only
            // when the year checked is a leap year.
            int y = DateTime.Now.Year;
            if (!DiaValido(IniDia, IniMes, y)) return 5;
            y = DateTime.Now.Year;
            // When the period wraps, the end day is checked in the next year, matching the end
            // year used by GetFim.
            if (IniMes > FimMes) y = y + 1;
            if (!DiaValido(FimDia, FimMes, y)) return 6;
            if (!DiaValido(FactIniDia, FactIniMes, DateTime.Now.Year)) return 7;
            y = DateTime.Now.Year;
            if (IniMes > FimMes) y = y + 1;
            if (!DiaValido(FactFimDia, FactFimMes, y)) return 8;
            // Day order is compared only when both months are the same. IniMes = FimMes = 3 with
            // IniDia 20 and FimDia 10 returns 10, while different months allow any day order.
            if (IniDia > FimDia && IniMes == FimMes) return 10;
            if (FactIniDia > FactFimDia && FactIniMes == FactFimMes) return 12;
            return 0;

        }

        internal List<string> GetNomeMeses()
        {
            List<string> lsm = new List<string>();
            // Lists months from IniMes to FimMes, continuing from January when the block wraps
            // the year.
            for (int k = 0; k < Multiplicador; k++)
            {
                // For IniMes 11 with Multiplicador 4, k = 0 to 3 gives months 11, 12, 1 and 2.
                int i = (IniMes - 1 + k) % 12 + 1;
                lsm.Add(MioConv.MonthToStr(i));
            }
            return lsm;
        }
    }
}
