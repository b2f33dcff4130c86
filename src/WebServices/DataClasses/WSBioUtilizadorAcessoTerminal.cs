/*
 * Wraps BUtilizadorAcessoTerminal entities for the web service, with the usual two-way conversions
 * and lookups. It also offers two removal operations that resolve a location by external ID and
 * then call PropertiesProvider. RemoveTodos makes a single call for the whole location. Remove
 * calls once per user ID and collects the IDs that failed into a comma-separated error. Both treat
 * a null or DBNull return from the provider as a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Biometria;
using QuabeLor.Forms;
using System.Windows.Forms;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Strings;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSBioUtilizadorAcessoTerminal : SIGEWebService.EntityWrapper<BUtilizadorAcessoTerminal>
    {
        public WSBioUtilizadorAcessoTerminal()
        {
            Entity = new BUtilizadorAcessoTerminal(Sige3AppBase.Database);
        }

        public WSBioUtilizadorAcessoTerminal(BUtilizadorAcessoTerminal iten)
            :
            base(iten)
        {
        }

        public static List<WSBioUtilizadorAcessoTerminal> Convert(List<BUtilizadorAcessoTerminal> lista)
        {
            return Convert<WSBioUtilizadorAcessoTerminal>(lista);
        }

        public static implicit operator WSBioUtilizadorAcessoTerminal(BUtilizadorAcessoTerminal item)
        {
            if (item == null) return null;

            return new WSBioUtilizadorAcessoTerminal(item);
        }

        public static implicit operator BUtilizadorAcessoTerminal(WSBioUtilizadorAcessoTerminal item)
        {
            if (item == null) return null;

            return item.Entity;
        }

        public static WSBioUtilizadorAcessoTerminal GetByID(long ID)
        {
            BUtilizadorAcessoTerminal linha = new BUtilizadorAcessoTerminal(Sige3AppBase.Database);
            linha.Select(ID);
            return linha;
        }

        public DateTime DataRegisto
        {
            get { return Entity.UPD; }

            set { Entity.UPD = value; }
        }

        public static List<WSBioUtilizadorAcessoTerminal> GetAll()
        {
            return Convert(BUtilizadorAcessoTerminalList.GetAll());
        }

        public static Result RemoveTodos(string Local)
        {
            AcessoLocal local = AcessoLocal.GetByExternalID(Local);
            // An unknown location returns an error before the provider is called.
            if (local == null) return Result.Error(MioResources.LocalInvalido);

            object indice = Sige3AppBase.Database.PropertiesProvider.BioRemoveAllUserLocal(local.ID);
            if (indice == null || indice == DBNull.Value)
            {
                return Result.Error(MioResources.NaoFoiPossivelRemoverUtilizadores);
            }
            else
            {
                return Result.NewOk();
            }


        }

        /// <summary>
        /// Example: ["A", "", "B"] where B's removal returns null. "" is skipped without counting
        /// as an error, A is removed, and the result is an error ending in ": B". Removals that
        /// succeeded are not undone when a later one fails.
        /// </summary>
        public static Result Remove(string Local, List<string> Utilizadores)
        {
            AcessoLocal local = AcessoLocal.GetByExternalID(Local);
            if (local == null) return Result.Error(MioResources.LocalInvalido);

            string erros = "";
            for (int i = 0; i < Utilizadores.Count; i++)
            {
                if (!string.IsNullOrEmpty(Utilizadores[i]))
                {
                    object indice = Sige3AppBase.Database.PropertiesProvider.BioRemoveUserLocal(local.ID, Utilizadores[i]);
                    if (indice == null || indice == DBNull.Value)
                    {
                        // Puts a comma only between failed IDs, for example "A,B", never before
                        // the first.
                        if (!string.IsNullOrEmpty(erros)) erros += ",";
                        erros += Utilizadores[i];
                    }
                }
            }

            // Returns Ok only when no non-empty ID failed.
            if (!string.IsNullOrEmpty(erros)) return Result.Error(MioResources.ExistiramErrosRemoverUtilizadores + ": " + erros);

            return Result.NewOk();

        }
    }
}
