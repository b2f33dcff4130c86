/*
 * Defines the request types sent to the SIGA service and builds a user-info request from a local
 * `Utilizador`.
 */
using System;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Applications;
using QuabeLor.Business;
using QuabeLor.Business.Config;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Utilizadores;
using Newtonsoft.Json;


namespace QuabeLor.WebServices.SIGA
{
    public class SIGAUser
    {
        public Int64 IdUserSIGA { set; get; }
    }

    public class UserInfoRequest
    {
        public String UniqueId { set; get; } = "";
        public String UserName { set; get; } = "";
        public String DocNumber { set; get; } = "";
        public String ParentName { set; get; } = "";
        public String MotherName { set; get; } = "";
        public Int32? IdProjectSIGA { set; get; }
        public Boolean IsStudent { set; get; } = false;
        public Int32 NIF { set; get; } = 0;
        public Int32 MisiCode { set; get; } = 0;
        public Int32 Platform { set; get; } = 0; // 1 - Interno , 2 - Externo, 3 - mDDAI
        public Int32 ProcessNumber { set; get; } = 0;


        /// <summary>
        /// `Platform` is 1 when `Codigo` is non-empty and equals `ExternalID`, 2 when only
        /// `ExternalID` is non-empty, and otherwise 3. For example, `Codigo` "abc" with
        /// `ExternalID` "abc" gives 1, and `Codigo` "abc" with `ExternalID` "xyz" gives 2.
        /// `Codigo`, `ExternalID`, `Establecimento` and `Filiacao` are dereferenced, so each must
        /// be non-null. `Processo` is cast from long to int.
        /// </summary>
        public static UserInfoRequest GetFromUtilizador(Utilizador utilizador)
        {
            int Plataforma = 3;
            if (utilizador.Codigo.Length > 0 && utilizador.Codigo == utilizador.ExternalID)
                Plataforma = 1;
            else if (utilizador.ExternalID.Length > 0)
                Plataforma = 2;

            UserInfoRequest uinfo = new UserInfoRequest()
            {
                DocNumber = utilizador.BI ?? "",
                IsStudent = utilizador.IsAluno,
                NIF = MioConv.StrToInt(utilizador.NContribuinte),
                MisiCode = utilizador.Establecimento.IDMISI,
                MotherName = utilizador.Filiacao.Mae ?? "",
                ParentName = utilizador.Filiacao.Pai ?? "",
                Platform = Plataforma,
                ProcessNumber = (int)utilizador.Processo,
                UserName = utilizador.Nome
            };

            // `IdProjectSIGA` stays null unless a positive project ID is configured.
            if ( MioApplication.SIGE.Params.Integracoes.SIGAProjetoID>0)
                uinfo.IdProjectSIGA = MioApplication.SIGE.Params.Integracoes.SIGAProjetoID;

            return uinfo;
        }

    }

}
