/*
 * Keeps one row per day with a minute count (tempo) and turns those counts into hours:minutes
 * text. GetTempoTrabalho finds the row for a given date and shows its worked time next to a
 * balance against an expected time. GetTotal adds up the minutes of every row through
 * GetTotalMinutos and formats the sum.
 */
using System;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioDiasList : tblRelogioDiasList<RelogioDias>
    {
        public RelogioDiasList() : base(QuabeLor.Sige3.Business.Sige3AppBase.Database) { }

        protected override RelogioDias CreateItem(Sige3Database database)
        {
            return new RelogioDias();
        }

        public string GetTempoTrabalho(double hd, DateTime data)
        {
            // The expected time is turned into text and split at a comma into hours and minutes.
            // The part after the comma is taken as a literal minute count, so "8,3" gives 8 hours
            // 3 minutes. If there is no comma the minutes stay 0, and a part that fails to parse
            // counts as 0.
            string[] splitHoraJustifica = MioConv.ToStr(hd).Split(',');
            int horasJustifica = 0;
            if (splitHoraJustifica.Length > 0)
                int.TryParse(splitHoraJustifica[0], out horasJustifica);

            int minutosJustifica = 0;
            if (splitHoraJustifica.Length > 1)
                int.TryParse(splitHoraJustifica[1], out minutosJustifica);

            foreach (RelogioDias item in this)
            {
                // Only the first row whose date matches is used, and any later rows for the same
                // day are ignored.
                if (MioCompare.Dates(item.data, data) == 0) 
                {
                    int horasResult = item.tempo / 60;
                    int minutosResult = item.tempo - (horasResult * 60);

                    int totalHoras = item.tempo - ((horasJustifica * 60) + minutosJustifica);
                    // Integer division truncates toward zero. For example, tempo 330 against an
                    // expected 7,0 gives 330-420 = -90, so horasSaldo is -1 and minutosSaldo is
                    // 90-60 = 30, printed as -01:30.
                    int horasSaldo = (totalHoras / 60);
                    // Minutes are written as a positive number while the sign is written once before
                    // the hours, so -30 minutes prints as -00:30.
                    int minutosSaldo = Math.Abs(totalHoras) - Math.Abs((horasSaldo * 60));

                    return MioResources.Total_Dia + ": " + horasResult.ToString("00") + ":" + minutosResult.ToString("00")
                        + " " + MioResources.Saldo + ": " + (totalHoras < 0 ? "-" : "") + Math.Abs(horasSaldo).ToString("00") + ":" + minutosSaldo.ToString("00");
                }
            }

            // When no row matches the date, worked time is shown as 00:00 and the whole expected
            // time is shown as a negative balance.
            return MioResources.Total_Dia + ": 00:00 " + MioResources.Saldo + ": -" + horasJustifica.ToString("00") + ":" + minutosJustifica.ToString("00");
        }

        public int GetTotalMinutos()
        {
            int minutos = 0;
            for (int i = 0; i < Count; i++)
            {
                minutos += this[i].tempo;
            }

            return minutos;            
        }

        public string GetTotal()
        {           
            int minutos = GetTotalMinutos();
            
            // The sum is split by integer division: 135 minutes gives 02:15. The "00" format pads
            // to at least two digits, so totals of 100 hours or more print all their digits.
            int horas = minutos / 60;
            int minutosresult = minutos - (horas * 60);
                        
            return horas.ToString("00") + ":" + minutosresult.ToString("00");
        }
    }
}
