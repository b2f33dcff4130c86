using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using QuabeLor;
using QuabeLor.ActivityLogs;
using QuabeLor.Applications;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace BusinessLayer.ViewModels
{
    /// <summary>
    /// Writes the information-access log (tblRegistoAcessoInformacao). A failure to log is
    /// written to the application log and never stops the caller.
    /// </summary>
    public static class RegistoAcessoInformacaoHelper
    {
        /// <summary>
        /// Logs an operation (crud: "Create", "Update", "Delete") on a table, with a free text.
        /// </summary>
        public static void Log(string detalhe, string crud, string tabela)
        {
            Registar(0, detalhe, crud, tabela);
        }

        /// <summary>
        /// Logs a user created (origem null or not yet saved) or changed; the text lists the
        /// personal-data properties ([PersonalInfo]) that were set or changed.
        /// </summary>
        public static void LogCreateOrUpdate(Utilizador origem, Utilizador ut)
        {
            if (ut == null) return;
            bool novo = origem == null || origem.ID == 0;
            var campos = new List<string>();
            foreach (string nome in PersonalInfoAttribute.GetProperties<Utilizador>())
            {
                var prop = GetPropriedade(nome);
                if (prop == null) continue;
                object depois = prop.GetValue(ut, null);
                if (novo || !Equals(prop.GetValue(origem, null), depois)) campos.Add(nome);
            }
            Registar(ut.ID, string.Join(", ", campos), novo ? "Create" : "Update", "tblUtilizador");
        }

        /// <summary>
        /// The most derived public property of that name (a property that hides a base one wins).
        /// </summary>
        private static PropertyInfo GetPropriedade(string nome)
        {
            for (Type t = typeof(Utilizador); t != null; t = t.BaseType)
            {
                var p = t.GetProperty(nome, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null) return p;
            }
            return null;
        }

        private static void Registar(long utilizadorID, string detalhe, string crud, string tabela)
        {
            try
            {
                var r = new RegistoAcessoInformacao(Sige3AppBase.Database);
                r.refUtilizador = utilizadorID;
                r.ObjetoVisualizado = utilizadorID;
                r.Crud = crud;
                r.Tabela = tabela;
                r.Detalhe = detalhe;
                r.Data = MioTime.Now;
                r.Host = Environment.MachineName;
                r.IP = MioApplication.PostoPC != null ? MioApplication.PostoPC.IP : "";
                r.Insert();
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("RegistoAcessoInformacaoHelper | " + ex.Message, EventLogEntryType.Error);
            }
        }
    }
}
