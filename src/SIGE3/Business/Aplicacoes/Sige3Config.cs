/*
 * Configuration for the SIGE3 applications that keeps no security or parameter list of its own.
 * Every load and save override is empty, CreateParameters returns null and NeedAppConfig is true.
 * The parameterless constructor binds it to Sige3AppBase.Instance.
 */
using System.Collections.Generic;

using QuabeLor.Strings;
using QuabeLor.Applications;
using System.Windows.Forms;
using QuabeLor.Copyright;
using QuabeLor.Applications.Configs;
using Microsoft.Win32;

namespace QuabeLor.Sige3.Business.Aplicacoes
{
    public class Sige3Config : MioConfigBase
    {
        public Sige3Config()
            : this(Sige3AppBase.Instance)
        {
        }
        protected internal Sige3Config(Sige3AppBase app)
            : base(app)
        {
        }

        /// <summary>
        /// Private pass-through to the inherited Params.
        /// </summary>
        ParameterClass Params { get { return base.Params; } }

        protected override void LoadSecurityList(List<MioAppSecurity> Parameters)
        {
        }

        protected override void Security_SaveProperty(string Key, string Value)
        {
        }

        public override ParameterClass CreateParameters()
        {
            return null;
        }

        protected override void LoadParameterList(List<MioAppParam> Parameters)
        {
        }

        protected override void Parameters_SaveProperty(string Key, string Value)
        {
        }

        public override bool NeedAppConfig
        {
            get { return true; }
        }

    }
}
