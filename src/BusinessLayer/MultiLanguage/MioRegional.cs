/*
 * Provides the current date and the full names of weekdays and months. Texts come from the
 * operator's regional language settings when FormTranslate.LangRegional is set, and from the
 * built-in MioResources strings otherwise. The choice is made again on every call, so it follows
 * the current operator's language.
 */
using System;

using System.Windows.Forms;
using QuabeLor.Business;
using QuabeLor.Strings;
using QuabeLor.Forms.Data;

namespace QuabeLor.BusinessLayer.MultiLanguage
{
    public class MioRegional
    {
        public static DateTime Today
        {
            // A regional setting only decides the source: without one this is the local machine
            // date, with one the date part of the application's Now.
            get { if (FormTranslate.LangRegional == null) return DateTime.Today; else return QuabeLor.Sige3.Business.Sige3AppBase.Now.Date; }
        }

        /// <summary>
        /// Short weekday name: the first three characters of DiaDaSemanaExtenso's result, so a name
        /// of three or fewer characters is returned whole. Uses the same numbering and fallback as
        /// that method.
        /// </summary>
        public static string DiaDaSemanaExtenso3(int i)
        {
            string ret = DiaDaSemanaExtenso(i);
            if (ret.Length > 3) ret = ret.Substring(0, 3);
            return ret;
        }

        /// <summary>
        /// Values 1 through 6 have their own cases; any other value, including 0, 7 or a negative
        /// number, falls to the default entry (Domingo or DateTxtDom). Since (int)DayOfWeek.Sunday
        /// is 0, a DayOfWeek cast lands on the default for Sunday.
        /// </summary>
        public static string DiaDaSemanaExtenso(int i)
        {
            if (FormTranslate.LangRegional == null)
            {
                switch (i)
                {
                    case 1: return MioResources.Segunda_Feira;
                    case 2: return MioResources.Terca_Feira;
                    case 3: return MioResources.Quarta_Feira;
                    case 4: return MioResources.Quinta_Feira;
                    case 5: return MioResources.Sexta_Feira;
                    case 6: return MioResources.Sabado;
                    default: return MioResources.Domingo;
                }
            }
            // Regional branch: the same mapping, but each text comes from the language's DateTxt
            // fields.
            switch (i)
            {
                case 1: return FormTranslate.LangRegional.DateTxtSeg;
                case 2: return FormTranslate.LangRegional.DateTxtTer;
                case 3: return FormTranslate.LangRegional.DateTxtQua;
                case 4: return FormTranslate.LangRegional.DateTxtQui;
                case 5: return FormTranslate.LangRegional.DateTxtSex;
                case 6: return FormTranslate.LangRegional.DateTxtSab;
                default: return FormTranslate.LangRegional.DateTxtDom;
            }
        }

        /// <summary>
        /// Uses only dt.Month; the day, time and kind are ignored.
        /// </summary>
        public static string MesExtenso(DateTime dt)
        {
            if (FormTranslate.LangRegional == null)
            {
                // DateTime.Month is always 1 to 12, so the default branch is reached only for 12.
                switch (dt.Month)
                {
                    case 1: return MioResources.Janeiro;
                    case 2: return MioResources.Fevereiro;
                    case 3: return MioResources.Marco;
                    case 4: return MioResources.Abril;
                    case 5: return MioResources.Maio;
                    case 6: return MioResources.Junho;
                    case 7: return MioResources.Julho;
                    case 8: return MioResources.Agosto;
                    case 9: return MioResources.Setembro;
                    case 10: return MioResources.Outubro;
                    case 11: return MioResources.Novembro;
                    default: return MioResources.Dezembro;

                }
            }

            // Same month mapping, read from the regional language's DateTxt fields.
            switch (dt.Month)
            {
                case 1: return FormTranslate.LangRegional.DateTxtJan;
                case 2: return FormTranslate.LangRegional.DateTxtFev;
                case 3: return FormTranslate.LangRegional.DateTxtMar;
                case 4: return FormTranslate.LangRegional.DateTxtAbr;
                case 5: return FormTranslate.LangRegional.DateTxtMai;
                case 6: return FormTranslate.LangRegional.DateTxtJun;
                case 7: return FormTranslate.LangRegional.DateTxtJul;
                case 8: return FormTranslate.LangRegional.DateTxtAgo;
                case 9: return FormTranslate.LangRegional.DateTxtSet;
                case 10: return FormTranslate.LangRegional.DateTxtOut;
                case 11: return FormTranslate.LangRegional.DateTxtNov;
                default: return FormTranslate.LangRegional.DateTxtDez;
            }


        }

    }
}
