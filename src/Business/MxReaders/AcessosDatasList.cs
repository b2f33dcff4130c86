/*
 * Holds the access periods stored for one user at one reader in the current school year, as loaded
 * by SelectByUtilizadorMxReader with Sige3AppBase.AnoLectivoID. SelectByUserTerminal returns them
 * unfiltered. SelectByUserTerminalValid either builds a one-entry list in memory for one licence
 * and user-type case, or prunes the loaded periods against a given date. GetDataInicio and
 * GetDataFim fold a list into one start and one end date, using fixed years 2000 and 2100 as
 * bounds when no period sets one.
 */
using System;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.MxReaders
{
    public class AcessosDatasList : QuabeLor.Data.Sige3.tblAcessosDatasList<AcessosDatas>, QuabeLor.Data.IWebCustomList
    {
        public AcessosDatasList()
            : base(QuabeLor.Sige3.Business.Sige3AppBase.Database)
        {
        }


        protected override AcessosDatas CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new AcessosDatas();
        }

        public static AcessosDatasList SelectByUserTerminal(long userid, long readerid) {

            AcessosDatasList datas = new AcessosDatasList();
            datas.SelectByUtilizadorMxReader(userid, readerid, Sige3AppBase.AnoLectivoID);

            return datas;
        }

        public static AcessosDatasList SelectByUserTerminalValid(long userid, long readerid,DateTime data)
        {

            // The stored periods are bypassed only when the licence SYSID matches this value and
            // the user's custom type is 702; a missing user or Custom falls through to the normal
            // query.
            if (QuabeLor.Business.Licences.Licenca.SYSID == "UNISASUL") {
                Utilizadores.Utilizador u = Utilizadores.Utilizador.GetByID(userid);
                if (u != null && u.Custom != null && u.Custom.refcustomTipoUtente == 702L) {

                    // Vamos forçar o acesso a loja

                    MxReaders.AcessosDatasList l = new MxReaders.AcessosDatasList();
                    // The single entry is built in memory and never inserted, and no reader id is
                    // set on it; UtilizaValidade false matches how the loop below keeps loaded
                    // entries that have no date limits.
                    MxReaders.AcessosDatas d = new MxReaders.AcessosDatas();
                    d.refAcessoRegra = 0;
                    d.refUtilizador = userid;
                    d.UtilizaValidade = false;
                    d.ValidadeFimActiva = false;
                    d.ValidadeInicio=DateTime.Now;
                    d.ValidadeFim = DateTime.Now.AddYears(1);
                    l.Add(d);
                    return l;
                }
            }
            

            AcessosDatasList datas = new AcessosDatasList();
            datas.SelectByUtilizadorMxReader(userid, readerid, Sige3AppBase.AnoLectivoID);

            // Walks backwards so RemoveAt never shifts an item not yet visited: with three items,
            // removing index 2 leaves indices 0 and 1 in place. Entries with UtilizaValidade false
            // are always kept.
            for (int i = datas.Count-1; i >=0; i--) {
               
                    if (datas[i].UtilizaValidade)
                    {

                        // Drops the period when MioCompare.Dates returns -1 for (start,
                        // date); the end check runs only if the start check kept it.
                        if (QuabeLor.MioCompare.Dates(datas[i].ValidadeInicio, data) == -1)
                        {
                            datas.RemoveAt(i);
                        }
                        else
                            if (datas[i].ValidadeFimActiva && QuabeLor.MioCompare.Dates(data, datas[i].ValidadeFim) == -1)
                            {
                                datas.RemoveAt(i);
                            }
                    }
                   
                
            }


            return datas;
        }

        /// <summary>
        /// Starts at 2100-01-01 and takes each date-limited start for which
        /// MioCompare.Dates(result, start) returns -1. If nothing replaced it, the year is still
        /// 2100 and 2000-01-01 is returned instead; any result that itself falls in 2100 is mapped
        /// the same way.
        /// </summary>
        public DateTime GetDataInicio() {
            DateTime result = new DateTime(2100, 1, 1);

            for (int i = 0; i < this.Count; i++) {
                if (this[i].UtilizaValidade) {
                    if (QuabeLor.MioCompare.Dates(result, this[i].ValidadeInicio) == -1)
                        result = this[i].ValidadeInicio;
                }
            }

            if (result.Year == 2100)
                return new DateTime(2000, 1, 1);
            else
                return result;
        }

        /// <summary>
        /// Mirrors GetDataInicio: it starts at 2000-01-01 and considers only periods with both
        /// UtilizaValidade and ValidadeFimActiva. It replaces the result when MioCompare.Dates(end,
        /// result) returns -1, and a result left in year 2000 becomes 2100-01-01.
        /// </summary>
        public DateTime GetDataFim() {
            DateTime result = new DateTime(2000, 1, 1);

            for (int i = 0; i < this.Count; i++) {
                if (this[i].UtilizaValidade && this[i].ValidadeFimActiva) {
                    if (QuabeLor.MioCompare.Dates(this[i].ValidadeFim, result) == -1)
                        result = this[i].ValidadeFim;
                }
            }

            if (result.Year == 2000)
                return new DateTime(2100, 1, 1);
            else
                return result;
        }
    }
}
